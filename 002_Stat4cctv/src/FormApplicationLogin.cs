/*
 * Shows the login dialog and, once credentials are accepted, prepares the session state held in
 * Global. On load it resets the database connection to the default and reads the server's LDAP
 * flag through get_ldap(); when that flag is true, it runs the login handler at once without a
 * click. The login handler validates the user through engineSQL, then reconnects, writes a log
 * entry, loads settings and sets Global.is_admin. That admin flag comes either from the current
 * Windows account SID in LDAP mode or from the typed login and password. Both handlers catch only
 * NpgsqlException, and the form closes itself only after a successful login.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.Security.Cryptography;
using System.Windows.Forms;
using Npgsql;


namespace Stat4cctv
{
    public partial class FormApplicationLogin : Form
    {
        public FormApplicationLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Bound to the Zaloguj button and, as the form's AcceptButton, to Enter; the Load handler
        /// also calls it directly in LDAP mode. Each attempt first resets engineSQL to the default
        /// connection.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // ustaw połączenie z bazą na domyślne
            engineSQL.set_default_conn();

            // The connection check receives the password as the lowercase MD5 hex of the typed
            // text, computed with the shared Security.MD5Hash instance, not the plain text.
            try
            {
                // sprawdzam czy można połączyć z domyślnym 
                if (engineSQL.check_set_new_connection_string(login.Text, Security.GetMd5Hash(Security.MD5Hash, haslo.Text)))
                {
                    engineSQL.Reconnect();

                    // dodajemy do logow informajce
                    Global.add_log(Global.logged_user_id, "Logowanie użytkownika " + Global.logged_user_login);

                    // ładujemy ustawienia serwera
                    Global.loadUstawienia();

                    // sprawdzenie uprawnień administratora
                    if (Global.ldap)
                    {
                        // In LDAP mode the current Windows account's SID is first written to this
                        // operator's row, with quotes doubled so they stay inside the SQL literal;
                        // isLoggedAdmin then finds the operator by that same SID. If the update
                        // fails, an error box is shown and is_admin keeps its previous value.
                        if (!engineSQL.sql_query("update operator set sid = '" + UserPrincipal.Current.Sid.ToString().Replace("'", "''") + "' where id = " + Global.logged_user_id + ";"))
                            MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else
                        {
                            if (Security.isLoggedAdmin(UserPrincipal.Current.Sid.ToString()) != -1)
                                Global.is_admin = true;
                            else
                                Global.is_admin = false;
                        }
                    }
                    else
                    {
                        // Without LDAP the admin check hashes the plain typed password again and
                        // compares it with operator.haslo; any result other than -1 means admin.
                        if (Security.isLoggingAsAdminCorrect(login.Text, haslo.Text) != -1)
                            Global.is_admin = true;
                        else
                            Global.is_admin = false;

                    }

                    Global.resetOstatniaAktywnosc();

                    // Cleared just before Close, so a close by any other route leaves the flag as
                    // it was.
                    Global.user_want_exit = false;

                    this.Close();
                }
                else
                {
                    // A failed check in LDAP mode, including the automatic attempt from Load with
                    // empty fields, asks for credentials and turns ldap off. The next attempt then
                    // takes the login-and-password branch for the admin check.
                    if (Global.ldap)
                    {
                        MessageBox.Show("Wprowadź login i hasło w celu powiązania konta z domeną. \n\n" +
                            "Ponowne logowanie do aplikacji będzie się odbywało automatycznie, \n" +
                            "zależnie od zalogowanego użytkownika w domenie systemu Windows.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.haslo.Text = "";

                        Global.ldap = false;
                    }
                    else
                    {
                        MessageBox.Show("Nieprawidłowy login lub hasło!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Only the password field is cleared; the typed login stays for the next
                        // attempt.
                        this.haslo.Text = "";
                    }
                }

            }
            catch (NpgsqlException ex)
            {
                // Only database errors are reported here; any other exception leaves the handler.
                MessageBox.Show(ex.Message);
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Global.openConfigFile();
        }

        /// <summary>
        /// Database errors during loading are swallowed, so the form stays open for manual login.
        /// </summary>
        private void FormApplicationLogin_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "Stat4cctv - Logowanie";

                engineSQL.set_default_conn();
                // When a global config exists, the Konf. button that opens the config file is
                // hidden.
                if (Global.is_global_config_exists)
                    button2.Visible = false;

                // If get_ldap() returns several rows the last one wins; with no rows Global.ldap
                // keeps its earlier value.
                using (var dr = engineSQL.sql_readDR("select get_ldap();"))
                {
                    if (dr != null)
                    {
                        if (dr.HasRows)
                        {
                            while (dr.Read())
                            {
                                Global.ldap = dr.GetBoolean(0);
                            }
                        }
                    }
                    else
                        MessageBox.Show("Nie poprawnie skonfigurowane połączenie do bazy danych. \nKliknij przycisk 'Konf' i ustaw połączenie.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // The reader is closed before the LDAP test, so the automatic login call runs
                    // after this query has finished.
                    if (dr != null)
                        dr.Close();

                    // tutaj sprawdzanie czy jest ldap, wtedy zaraz wykona się logowanie
                    if (Global.ldap) 
                        button1_Click(button1, EventArgs.Empty);
                }
            }
            catch (NpgsqlException)
            {
            }
        }

        /// <summary>
        /// Tabbing into or clicking the login box selects its whole text, so typing replaces the
        /// previous login.
        /// </summary>
        private void login_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void login_MouseClick(object sender, MouseEventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void FormApplicationLogin_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
