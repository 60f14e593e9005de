/*
 * Global holds the session state that every form shares, and the helpers that move data between
 * PostgreSQL and WinForms controls. Queries go through engineSQL.sql_readDR or sql_readDS, and the
 * results are bound to ComboBox, CheckedListBox or DataGridView controls passed in by the caller.
 * loadUstawienia fills the static feature flags from the info table, and the identity-check pair
 * compares ostatniaAktywnosc with czasPotwerdzeniaTozsamosci. Key, config and fallback log files
 * live under the roaming application data folder for ClickOnce installs, and next to the
 * executable otherwise. Kolor is the item type for the colour combo box, which shows each item's
 * znaczenie text.
 */
using System;
using System.Data;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Deployment;
using System.Deployment.Application;
using Npgsql;
using System.Security.Cryptography;

namespace Stat4cctv
{
    /// <summary>
    /// Every member is static, so all forms read and write one shared copy of this state for the
    /// life of the process.
    /// </summary>
    public static class Global
    {
        /// <summary>
        /// get_Version does not read this constant; it reports the assembly or deployment version
        /// instead.
        /// </summary>
        public const string wersja = "4.1";
        public static bool user_want_exit = true;
        /// <summary>
        /// Starts at -1, which add_log treats as no operator, so entries logged before sign-in are
        /// written without an operator column.
        /// </summary>
        public static int logged_user_id  = -1;
        public static string logged_user_login = "";
        public static bool is_admin = false;

        /// <summary>
        /// getLicencja maps 0, 1 and 2 to level names; -1 and any other value report an
        /// unregistered licence.
        /// </summary>
        public static int licencja = -1;
        public static string bvmsLogin = "";
        public static string bvmsPassword = "";

        public static bool koniecznosc_zmiany_hasla = false;

        public static bool superAdmin = false;
        public static int password_min_length = 4;
        public static bool debug_mode = false;
        public static bool bvms = false;

        public static bool TagiWindowVisible = false;
        /// <summary>
        /// The form is created when the static class is first touched, so every use of fTagi
        /// reaches that one instance rather than a fresh form.
        /// </summary>
        public static FormTagi fTagi = new FormTagi();
        public static int ilosc_odroczen_restartu = 0;

        /// <summary>
        /// check_if_restart_needed compares the stored restart date with this value; left unset, it
        /// is DateTime.MinValue, so any stored restart date counts as newer.
        /// </summary>
        public static DateTime data_wlaczenia_stat4cctv;

        /// <summary>
        /// This flag and the three login, password and server strings below are set by
        /// loadUstawienia from rows of the info table.
        /// </summary>
        public static bool tagiBvms = false;
        public static string tagiBvmsLogin = "";
        public static string tagiBvmsHaslo = "";
        public static string tagiBvmsServer = "";

        /// <summary>
        /// Switched on or off by loadUstawienia only when the info row for "ldap" holds exactly "1"
        /// or "0".
        /// </summary>
        public static bool ldap = false;

        #region potwierdzeniaTozsamosciBlokada

        /// <summary>
        /// Activity counter that sprawdzCzySprawdzicTozsamosc compares with
        /// czasPotwerdzeniaTozsamosci; resetOstatniaAktywnosc puts it back to 0 after each
        /// confirmation.
        /// </summary>
        public static int ostatniaAktywnosc = 0;
        /// <summary>
        /// Threshold for the identity prompt; 0 turns the prompt off. The default of 60 is
        /// overwritten when the info table holds a block_time row.
        /// </summary>
        public static int czasPotwerdzeniaTozsamosci = 60;

        #endregion

        #region getLicencja()
        /// <summary>
        /// Funkcja zwraca tekstową wartość poziomu licencji
        /// </summary>
        /// <returns>Zwraca zmienną typu string z poziomem licencji</returns>
        public static string getLicencja()
        {
            // Plain mapping by value, e.g. licencja = 1 returns "ROZSZERZONA"; there is no range
            // check, so 3 falls through to the unregistered text.
            if (licencja == 0)
                return "PODSTAWOWA";
            else if (licencja == 1)
                return "ROZSZERZONA";
            else if (licencja == 2)
                return "ZAAWANSOWANA";
            else
                return "Niezarejestrowana";
        }
        #endregion
        #region openKluczFile()
        /// <summary>
        /// Funkcja otwiera plik klucz.txt, lub tworzy go jeżeli nie istnieje
        /// </summary>
        public static void openKluczFile()
        {
            string filepath = "";
            #region Zmiany dla .NET 4.0
            // For a ClickOnce install the file goes in a Stat4cctv subfolder of the user's roaming
            // application data, which is created first so the write below cannot fail on a missing
            // folder.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Stat4cctv"))
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Stat4cctv");

                filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Stat4cctv\\klucz.txt";
            }
            else
            {
                filepath = Application.StartupPath + "\\klucz.txt";
            }
            #endregion
            // An empty file is created when none exists, so the shell always has a file to open.
            if (!File.Exists(filepath))
            {
                File.WriteAllText(filepath, "");
            }

            // Process.Start with a file path makes the shell open it in whatever program is
            // registered for .txt files; this method does not wait for that program to close.
            System.Diagnostics.Process.Start(filepath);
        }
        #endregion

        #region openConfigFile()
        /// <summary>
        /// Funkcja otwiera plik config.txt, lub tworzy go jeżeli nie istnieje
        /// </summary>
        public static void openConfigFile()
        {
            string filepath = "";
            // Template connection string with bracketed placeholders for the user to replace; it
            // is written only when the file is missing, so an existing config is never
            // overwritten.
            string tresc = "Server=[servername];Port=5432;UserId=[user];Password=[password];Database=[databasename]";
            #region Zmiany dla .NET 4.0

            // Same location rule as openKluczFile: a roaming application data subfolder for
            // network deployments, the executable's folder otherwise.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                if(!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "\\Stat4cctv"))
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "\\Stat4cctv");

                filepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "\\Stat4cctv\\config.txt";
            }
            else
            {
                filepath = Application.StartupPath + "\\config.txt";
            }
            #endregion
            if (!File.Exists(filepath))
            {
                File.WriteAllText(filepath, tresc);
            }

            System.Diagnostics.Process.Start(filepath);
        }
        #endregion

        #region get_Version()
        /// <summary>
        /// Funkcja pobierająca wersję aplikacji na podstawie serwera hostującego.
        /// </summary>
        /// <returns>wersja aplikacji</returns>
        public static string get_Version()
        {
            // The assembly's product version is the fallback when the program was not installed
            // through ClickOnce.
            string wersjaAplikacji = Application.ProductVersion;

            if (ApplicationDeployment.IsNetworkDeployed)
            {
                // A ClickOnce install reports the deployment version instead, which changes with
                // each published update.
                wersjaAplikacji = ApplicationDeployment.CurrentDeployment.CurrentVersion.ToString();
            }
            return wersjaAplikacji;
        }

        #endregion

        #region potwierdzenie tozsamosci

        #region sprawdzCzySprawdzicTozsamosc()
        /// <summary>
        /// Prompts only when the check is enabled (threshold not 0) and the counter has reached the
        /// threshold. With the default 60, a counter of 59 does nothing and 60 opens the dialog.
        /// </summary>
        public static void sprawdzCzySprawdzicTozsamosc()
        {
            if (czasPotwerdzeniaTozsamosci != 0 && !(ostatniaAktywnosc < czasPotwerdzeniaTozsamosci))
            {
                ConfirmPassword cp = new ConfirmPassword();
                // ShowDialog blocks until the user closes the dialog. The counter is then reset
                // whatever the dialog result was, so the next prompt comes only after a further
                // full interval.
                cp.ShowDialog();
                cp.Dispose();
                resetOstatniaAktywnosc();
            }
        }
        #endregion
        #region loadUstawienia
        /// <summary>
        ///  Pobiera ustawienia Statystyk.
        /// </summary>
        public static void loadUstawienia()
        {
            // Reads every key/value row of info and updates the matching static field. The on/off
            // flags change only for the exact values "1" or "0", so any other value keeps the
            // previous setting. When a key appears more than once, the last row read wins.
            using (NpgsqlDataReader dr = engineSQL.sql_readDR("select klucz, wartosc from info"))
            {
                // A null reader is handled by skipping all updates, leaving every field at its
                // current value.
                if (dr != null)
                    if (dr.HasRows)
                        while (dr.Read())
                        {
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "bvms" && dr.GetString(dr.GetOrdinal("wartosc")) == "1")
                                bvms = true;
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "bvms" && dr.GetString(dr.GetOrdinal("wartosc")) == "0")
                                bvms = false;
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "tagiBvms" && dr.GetString(dr.GetOrdinal("wartosc")) == "1")
                                tagiBvms = true;
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "tagiBvms" && dr.GetString(dr.GetOrdinal("wartosc")) == "0")
                                tagiBvms = false;
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "tagiBvmsLogin")
                                tagiBvmsLogin = dr.GetString(dr.GetOrdinal("wartosc"));
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "tagiBvmsHaslo")
                                tagiBvmsHaslo = dr.GetString(dr.GetOrdinal("wartosc"));
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "tagiBvmsServer")
                                tagiBvmsServer = dr.GetString(dr.GetOrdinal("wartosc"));

                            if (dr.GetString(dr.GetOrdinal("klucz")) == "ldap" && dr.GetString(dr.GetOrdinal("wartosc")) == "1")
                                ldap = true;
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "ldap" && dr.GetString(dr.GetOrdinal("wartosc")) == "0")
                                ldap = false;

                            // int.Parse throws on non-numeric text. The using block still disposes
                            // the reader, but the rows after it are not applied.
                            if (dr.GetString(dr.GetOrdinal("klucz")) == "block_time")
                                Global.czasPotwerdzeniaTozsamosci = int.Parse(dr.GetString(dr.GetOrdinal("wartosc")));
                        }
                // The reader is closed explicitly and also disposed by the surrounding using.
                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        #region resetOstatniaAktywnosc()

        /// <summary>
        /// Called after each identity confirmation, so the prompt threshold is measured from that
        /// point.
        /// </summary>
        public static void resetOstatniaAktywnosc()
        {
            ostatniaAktywnosc = 0;
        }

        #endregion

        #endregion

        #region czyCzasZawieraSieWDacieZamkniecia()

        /// <summary>
        /// Returns true only when the date is strictly after the closing date; a date equal to it
        /// is rejected. An id of -1 marks a new entry and any other id an existing one, which only
        /// changes the wording of the register entry.
        /// </summary>
        public static bool czyCzasZawieraSieWDacieZamkniecia(ref DateTime data_interwencji, int id_interwencji)
        {
            DateTime data_zamkniecia = get_Data_Zamkniecia();
            // Example: closing date 2020-01-31 00:00:00 and entry 2020-01-30 12:00 gives false, is
            // logged, and the caller's variable is set to 2020-01-31 00:00:00.
            bool czyCzasZawieraSie = data_interwencji > data_zamkniecia;

            // The register entry is attributed to the signed-in user and records both dates to the
            // second.
            if (id_interwencji != -1 && !czyCzasZawieraSie)
                add_log(logged_user_id, "Próba modyfikacji bądź usunięcia wpisu o id równym #" + id_interwencji +" z datą (" +data_interwencji.ToString("yyyy-MM-dd HH:mm:ss") + "), starszą od daty zamknięcia (" + data_zamkniecia.ToString("yyyy-MM-dd HH:mm:ss") + ")");
            else if(id_interwencji == -1 && !czyCzasZawieraSie)
                add_log(logged_user_id, "Próba dodania wpisu z datą (" + data_interwencji.ToString("yyyy-MM-dd HH:mm:ss") + "), starszą od daty zamknięcia (" + data_zamkniecia.ToString("yyyy-MM-dd HH:mm:ss") + ")");
            // When the check fails, the date is overwritten with the closing date, so callers
            // receive the closing date back through the ref parameter.
            if (!czyCzasZawieraSie)
                data_interwencji = data_zamkniecia;
            // Callers should test the return value rather than re-compare the date, because on
            // failure the date now equals the closing date.
            return czyCzasZawieraSie;
        }

        #endregion

        #region get_Data_Zamkniecia()

        /// <summary>
        /// Reads the single closing-date row from info. Returning inside the using still disposes
        /// the reader.
        /// </summary>
        public static DateTime get_Data_Zamkniecia()
        {
            using (NpgsqlDataReader dr = engineSQL.sql_readDR("select data from info where klucz = 'data_zamkniecia' limit 1"))
            {
                if (dr != null)
                    if (dr.HasRows)
                        while (dr.Read())
                        {
                            // Returns on the first row read, so the limit 1 and this early return
                            // together give one value.
                            return dr.GetDateTime(dr.GetOrdinal("data"));
                        }

                if (dr != null)
                    dr.Close();

                // With no row, or no reader, the fallback 1900-01-01 lets practically any entry
                // date pass czyCzasZawieraSieWDacieZamkniecia.
                return DateTime.Parse("1900-01-01 00:00:00");
            }
        }

        #endregion

        #region check_if_restart_needed()
        /// <summary>
        /// Returns true when the restart date stored in info is at or after this program's start
        /// time. A missing row or a database error both give false.
        /// </summary>
        public static bool check_if_restart_needed()
        {
            // Initial value only; it is overwritten by each row read and used only when at least
            // one row exists.
            DateTime dbLastRestart = DateTime.Now;
            try
            {
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    cmd.CommandText = "select data from info where klucz = @klucz;";
                    // The key is passed as a typed parameter rather than spliced into the SQL
                    // text.
                    cmd.Parameters.Add("@klucz", NpgsqlTypes.NpgsqlDbType.Varchar).Value = "data_restartu";
                    using (NpgsqlDataReader dr = engineSQL.sql_readDR(cmd))
                    {
                        if (dr.HasRows)
                        {
                            // If several rows share the key, the last one read is the date
                            // compared.
                            while (dr.Read())
                            {
                                dbLastRestart = dr.GetDateTime(dr.GetOrdinal("data"));
                            }
                            dr.Close();
                            // Example: program started 08:00 and restart date set to 09:00 returns
                            // true; a restart date of 07:00 returns false.
                            if (dbLastRestart >= Global.data_wlaczenia_stat4cctv)
                                return true;
                            else
                                return false;
                        }
                        return false;
                    }
                }
            }
            catch (NpgsqlException ex)
            {
                // Only NpgsqlException is caught here; the message is shown and the method falls
                // through to return false.
                MessageBox.Show(ex.Message);
            }
            return false;
        }

        #endregion

        #region set_Data_Zamkniecia()

        /// <summary>
        /// Writes the closing date to the second; milliseconds are dropped by the format. It is an
        /// UPDATE only, so without an existing data_zamkniecia row nothing is stored and no error
        /// is raised.
        /// </summary>
        public static void set_Data_Zamkniecia(DateTime data)
        {
            try
            {
                engineSQL.sql_query("update info set data = '" + data.ToString("yyyy-MM-dd HH:mm:ss") + "' where klucz = 'data_zamkniecia';");
            }
            catch (NpgsqlException)
            {
                // Only database errors reach this message; other exception types propagate to the
                // caller.
                MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region add_log()
        /// <summary>
        /// Adds a row to rejestr with the current local time. The description text goes in as a
        /// parameter, and the operator id is written only when it is not -1.
        /// </summary>
        public static void add_log(int osm_id, string opis)
        {
            try
            {
                #region new postgre
                using (NpgsqlCommand cmd = new NpgsqlCommand())
                {
                    // For -1 the operator column is left out of the insert, so the row gets the
                    // column's default.
                    if (osm_id == -1)
                        cmd.CommandText = "insert into rejestr (data, tresc) values ('" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', @paramOpis );";
                    else
                        cmd.CommandText = "insert into rejestr (data, operator, tresc) values ('" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', " + osm_id.ToString() + ", @paramOpis);";
                    cmd.Parameters.Add("@paramOpis", NpgsqlTypes.NpgsqlDbType.Varchar).Value = opis;
                    // engineSQL.sql_query executes the prepared command; any exception it raises
                    // sends the entry to the local file instead.
                    engineSQL.sql_query(cmd);
                }
                #endregion
            }
            catch (Exception)
            {
                // Fallback path: the same location rule as the key and config files, with the
                // folder created when missing.
                string wynik = "";
            #region Zmiany dla .NET 4.0
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "\\Stat4cctv\\"))
                        Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)+ "\\Stat4cctv\\");

                    wynik = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Stat4cctv\\log.txt";
                }
                else
                {
                    wynik = Application.StartupPath + "\\log.txt";
                }
            #endregion
                // The local entry holds only the time and the description; the operator id is not
                // recorded.
                File.AppendAllText(wynik, System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ", " + opis);
            }
        }

        #endregion

        #region SelectKameryBox()
        /// <summary>
        /// Selects by value, matching against the id column that FillKameryBox sets as ValueMember.
        /// </summary>
        public static void SelectKameryBox(object selectItem, ref ComboBox CBox)
        {
            CBox.SelectedValue = selectItem;
        }
        #endregion
        #region SelectKameryCheckBox()
        /// <summary>
        /// Clears every check mark first, then checks each list item whose camera id is linked to
        /// the report, so the result reflects only the database links.
        /// </summary>
        public static void SelectKameryCheckBox(object zdarzenie_ID, ref CheckedListBox CBox)
        {
            // Convert.ToInt64 forces the report id to a number before it is placed in the SQL
            // text; a value that cannot be converted throws here.
            using (NpgsqlDataReader dr = engineSQL.sql_readDR("select zk.id_kamery as id_kamery from zgloszenia_kamery zk where zk.id_zgloszenia = " + Convert.ToInt64(zdarzenie_ID).ToString()))
            {
                for (int i = 0; i < CBox.Items.Count; i++)
                    CBox.SetItemChecked(i, false);
                if (dr != null)
                    if (dr.HasRows)
                        while (dr.Read())
                        {
                            // For each linked camera id, every item is scanned. Each item must be
                            // a CKamera, as FillKameryCheckList adds them, because a failed cast
                            // gives null and the id read throws.
                            for (int i = 0; i < CBox.Items.Count; i++)
                                if (((CBox.Items[i] as CKamera).id == dr.GetInt32(dr.GetOrdinal("id_kamery"))))
                                    CBox.SetItemChecked(i, true);
                        }

                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        #region FillKameryCheckList()
        /// <summary>
        /// Rebuilds the list from scratch with one CKamera per visible camera, ordered by number.
        /// This is the item type SelectKameryCheckBox and FillComboboxKameryFromCheckedListBox rely
        /// on.
        /// </summary>
        public static void FillKameryCheckList(ref CheckedListBox CBox)
        {
            CBox.Items.Clear();

            // Rows with ukryty other than 0 are left out.
            using (NpgsqlDataReader dr = engineSQL.sql_readDR("select id, lokalizacja, nr from kamera where ukryty = 0 order by nr"))
            {
                if (dr != null)
                    if (dr.HasRows)
                        while (dr.Read())
                        {
                            CBox.Items.Add(new CKamera(
                                dr.GetInt32(dr.GetOrdinal("id")),
                                dr.GetString(dr.GetOrdinal("lokalizacja")),
                                dr.GetInt32(dr.GetOrdinal("nr"))
                                ));
                        }

                if (dr != null)
                    dr.Close();
            }
        }
        #endregion

        #region fillKomentarzeBox()
        /// <summary>
        /// Loads all comments of one report in date order. The left outer join keeps comments that
        /// have no recipient entry, with an empty recipient cell, while the joins to operator and
        /// report drop comments without a matching row.
        /// </summary>
        public static void fillKomentarzeBox(object zdarzenie_ID, ref DataGridView DG)
        {
            string sql =    "select " +
	                            "k.id as id, " +
	                            "k.data_wprowadzenia as Data, " +
                                "komu.nazwa as \"Przekazanie informacji\", " +
	                            "o.id as OsmId, " +
	                            "o.login as Osm, " +
	                            "k.opis as Opis " +
                            "from " +
	                            "komentarz k " +
                                "left outer join komu_zgloszono komu on k.id_komu_zgloszono = komu.id, " +
	                            "zgloszenie z, " +
	                            "operator o " +
                            "where " +
	                            "o.id = k.id_operatora and " +
	                            "k.id_zgloszenia = z.id and " +
	                            "z.id = ";

            // The report id is converted to Int64 before being appended to the query text.
            sql += Convert.ToInt64(zdarzenie_ID).ToString() + " order by Data;";
            DataSet ds = engineSQL.sql_readDS(sql);
            if (ds != null)
            {
                // PostgreSQL folds unquoted aliases to lower case, so the columns arrive as id,
                // data, osmid and osm. Only the quoted alias keeps its exact text, which is why it
                // is looked up with spaces and capitals.
                DG.DataSource = ds.Tables[0];
                DG.Columns["id"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                DG.Columns["id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DG.Columns["id"].Width = 30;
                DG.Columns["data"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                DG.Columns["data"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DG.Columns["data"].DefaultCellStyle.Format = "dd.MM.yyyy (HH:mm)";
                // The operator id stays in the bound table for callers to read, but is hidden from
                // view.
                DG.Columns["osmid"].Visible = false;
                DG.Columns["osm"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DG.Columns["osm"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                DG.Columns["Przekazanie informacji"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DG.Columns["Przekazanie informacji"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;

                // Rows are sorted oldest first, so scrolling to the last row brings the newest
                // comment into view; the guard avoids setting the index on an empty grid.
                if (DG.Rows.Count > 0)
                    DG.FirstDisplayedScrollingRowIndex = DG.Rows.Count - 1;
            }
            else
                MessageBox.Show("Nie udało się odczytać komentarzy!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region FillKameryBox()
        /// <summary>
        /// Binds visible cameras with display text built in SQL as number, dash and location; e.g.
        /// nr 12 at location X shows "12 - X", and the value is the camera id.
        /// </summary>
        public static void FillKameryBox(ref ComboBox CBox)
        {
            DataSet ds = engineSQL.sql_readDS("select id, (nr || ' - ' || lokalizacja) as nazwa_kamery from kamera where ukryty = 0 order by nr");
            if (ds != null)
            {
                // DisplayMember and ValueMember are set before DataSource so the binding uses them
                // as soon as the table is attached.
                CBox.DisplayMember = "nazwa_kamery";
                CBox.ValueMember = "id";
                CBox.DataSource = ds.Tables[0];
            }
            else
                MessageBox.Show("Nie udało się odczytać kamer!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        #region fillInfoBox()
        /// <summary>
        /// Lists visible messages newest first, joined to operator for the author name.
        /// </summary>
        public static void fillInfoBox(ref DataGridView DG)
        {
            string sql = "select w.data as Data, o.nazwa as Autor, w.tresc as \"Treść wadomości\" from wiadomosc w, operator o where w.autor = o.id and w.ukryty = 0 order by data desc;";
            DataSet ds = engineSQL.sql_readDS(sql);
            if (ds != null)
            {
                DG.DataSource = ds.Tables[0];
                DG.Columns["data"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                DG.Columns["data"].Width = 130;
                DG.Columns["data"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DG.Columns["data"].DefaultCellStyle.Format = "dd.MM.yyyy (HH:mm)";
                DG.Columns["autor"].Width = 110;
                DG.Columns["autor"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            else
                MessageBox.Show("Nie udało sie odczytać wiadomości!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }
        #endregion

        #region FillKoloryBox ()
        /// <summary>
        /// Funkcja do wypełnienia CBox danymi pochodzącymi z tabeli kolory
        /// </summary>
        /// <param name="CBox"> wypełniany ComboBox</param>
        /// <param name="bezSystemowych">czy mają się pokazać kolory systemowe (w trybie użytkownika na false)</param>
        public static void FillKoloryBox(ref ComboBox CBox, bool bezSystemowych)
        {
            // Unlike the DataSource-bound boxes, this one holds Kolor objects directly; each is
            // shown through Kolor.ToString, which returns its znaczenie text.
            CBox.Items.Clear();
            // With bezSystemowych true, rows whose znaczenie is empty are excluded; with false,
            // the query has no filter.
            using (NpgsqlDataReader dr = engineSQL.sql_readDR("select id, r, g, b, znaczenie from kolor " + (bezSystemowych ? " where znaczenie NOT LIKE '' " : " ") + ";"))
            {
                if (dr.HasRows)
                    while (dr.Read())
                    {
                        CBox.Items.Add(new Kolor(
                            dr.GetInt32(dr.GetOrdinal("id")),
                            dr.GetInt32(dr.GetOrdinal("r")),
                            dr.GetInt32(dr.GetOrdinal("g")),
                            dr.GetInt32(dr.GetOrdinal("b")),
                            dr.GetString(dr.GetOrdinal("znaczenie"))
                            ));
                    }

                dr.Close();
            }
        }
        #endregion
        #region FillTypAwariiBox
        /// <summary>
        /// There is no ORDER BY, so the list follows whatever row order the database returns.
        /// </summary>
        public static void FillTypAwariiBox(ref ComboBox CBox)
        {
            DataSet ds = engineSQL.sql_readDS("select id, nazwa from typ_awarii where ukryty = 0");
            if (ds != null)
            {
                CBox.DisplayMember = "nazwa";
                CBox.ValueMember = "id";
                CBox.DataSource = ds.Tables[0];
            }
            else
                MessageBox.Show("Nie udało sie odczytać typów awarii!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        #region SelectTypAwariiBox
        /// <summary>
        /// Selects by value against the id column bound by FillTypAwariiBox.
        /// </summary>
        public static void SelectTypAwariiBox(object selectItem, ref ComboBox CBox)
        {
            CBox.SelectedValue = selectItem;
        }
        #endregion


        #region SelectOperatorzyBox
        /// <summary>
        /// Selects by value against the id column bound by FillOperatorzyBox or
        /// FillOperatorzyZNazwaBox.
        /// </summary>
        public static void SelectOperatorzyBox(object selectItem, ref ComboBox CBox)
        {
            CBox.SelectedValue = selectItem;
        }
        #endregion
        #region SelectOperatorzyLabel
        /// <summary>
        /// Writes the value's text into the label; a null value throws when ToString is called.
        /// </summary>
        public static void SelectOperatorzyLabel(object selectItem, ref Label CLabel)
        {
            CLabel.Text = selectItem.ToString();
        }
        #endregion
        #region FillOperatorzyBox
        /// <summary>
        /// pokaz_ukrytych true includes hidden operators; either way they are ordered by nr and
        /// shown by login.
        /// </summary>
        public static void FillOperatorzyBox(ref ComboBox CBox, bool pokaz_ukrytych)
        {
            DataSet ds = null;
            if (!pokaz_ukrytych)
                ds = engineSQL.sql_readDS("select id, login from operator where ukryty = 0 order by nr");
            else
                ds = engineSQL.sql_readDS("select id, login from operator order by nr");

            if (ds != null)
            {
                CBox.DisplayMember = "login";
                CBox.ValueMember = "id";
                CBox.DataSource = ds.Tables[0];
            }
            else
                MessageBox.Show("Nie udało sie odczytać operatorów!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
        #region FillOperatorzyZNazwaBox
        /// <summary>
        /// Same rows and order as FillOperatorzyBox, but shown by nazwa instead of login.
        /// </summary>
        public static void FillOperatorzyZNazwaBox(ref ComboBox CBox, bool pokaz_ukrytych)
        {
            DataSet ds = null;
            if (!pokaz_ukrytych)
                ds = engineSQL.sql_readDS("select id, nazwa from operator where ukryty = 0 order by nr");
            else
                ds = engineSQL.sql_readDS("select id, nazwa from operator order by nr");

            if (ds != null)
            {
                CBox.DisplayMember = "nazwa";
                CBox.ValueMember = "id";
                CBox.DataSource = ds.Tables[0];
            }
            else
                MessageBox.Show("Nie udało sie odczytać nazw operatorów!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region SelectCoZgloszonoBox
        /// <summary>
        /// Selects by value against the id column bound by FillCoZgloszonoBox.
        /// </summary>
        public static void SelectCoZgloszonoBox(object selectItem, ref ComboBox CBox)
        {
            CBox.SelectedValue = selectItem;
        }
        #endregion
        #region FillCoZgloszonoBox
        /// <summary>
        /// Entries are ordered by kolejnosc ascending; pokaz_ukryte true also includes hidden ones.
        /// </summary>
        public static void FillCoZgloszonoBox(ref ComboBox CBox, bool pokaz_ukryte)
        {
            DataSet ds;
            if(!pokaz_ukryte)
                ds = engineSQL.sql_readDS("select id, nazwa from co_zgloszono where ukryty = 0 order by kolejnosc asc;");
            else
                ds = engineSQL.sql_readDS("select id, nazwa from co_zgloszono order by kolejnosc asc;");
           if (ds != null)
            {
                CBox.DisplayMember = "nazwa";
                CBox.ValueMember = "id";
                CBox.DataSource = ds.Tables[0];
            }
            else
                MessageBox.Show("Nie udało sie odczytać CoZgłoszono!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion


        #region SelectKomuZgloszonoBox

        /// <summary>
        /// Selects by value against the id column bound by FillKomuZgloszonoBox.
        /// </summary>
        public static void SelectKomuZgloszonoBox(object selectItem, ref ComboBox CBox)
        {
            CBox.SelectedValue = selectItem;
        }

        #endregion

        #region FillComboboxKameryFromCheckedListBox()
        /// <summary>
        /// Narrows a camera combo box to the cameras currently checked in the list, then restores
        /// the selection stored in the combo box's Tag.
        /// </summary>
        public static void FillComboboxKameryFromCheckedListBox(ref ComboBox CBox, ref CheckedListBox CLBox)
        {
            DataSet ds = new DataSet();
            // Columns.Add with only a name creates string columns, so both id and nazwa hold text.
            ds.Tables.Add().Columns.Add("id");
            ds.Tables[0].Columns.Add("nazwa");
            
            foreach (CKamera kamera in CLBox.CheckedItems)
            {
                // Example: id 7, number 3, location "Hall" gives the row {"7", "3 - Hall"}, the
                // same display format FillKameryBox builds in SQL.
                String[] wiersz = { kamera.id.ToString(), kamera.numer.ToString() + " - " + kamera.lokalizacja };
                ds.Tables[0].Rows.Add(wiersz);
            }
            // The binding runs once per list item, each time to the same table, so the end state
            // equals a single binding. With an empty list, the combo box is not rebound and keeps
            // its previous data source.
            foreach (CKamera kamera in CLBox.Items)
            {
                CBox.DisplayMember = "nazwa";
                CBox.ValueMember = "id";
                CBox.DataSource = ds.Tables[0];
            }
            // Tag carries the value the caller wants selected; if no checked camera matches it, no
            // camera is selected.
            CBox.SelectedValue = CBox.Tag;
        }
        #endregion

        #region FillKomuZgloszonoBox
        /// <summary>
        /// Entries are ordered by kolejnosc ascending; pokaz_ukryte true also includes hidden ones.
        /// </summary>
        public static void FillKomuZgloszonoBox(ref ComboBox CBox, bool pokaz_ukryte)
        {
            DataSet ds;
            if (!pokaz_ukryte)
                ds = engineSQL.sql_readDS("select id, nazwa from komu_zgloszono where ukryty = 0 order by kolejnosc asc;");
            else
                ds = engineSQL.sql_readDS("select id, nazwa from komu_zgloszono order by kolejnosc asc;");
            if (ds != null)
            {
                CBox.DisplayMember = "nazwa";
                CBox.ValueMember = "id";
                CBox.DataSource = ds.Tables[0];
            }
            else
                MessageBox.Show("Nie udało sie odczytać KomuZgłoszono!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region get_grid_unique_id()
        /// <summary>
        /// Linear scan returning the index of the first row whose cell text equals search_value
        /// exactly, case-sensitive, or -1 when none matches. A cell holding null throws on
        /// ToString.
        /// </summary>
        public static int get_grid_unique_id(ref DataGridView grid, string column, string search_value)
        {
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (search_value == grid.Rows[i].Cells[column].Value.ToString())
                    return i;
            }
            return -1;
        }

        #endregion

        #region plik lisencji
        public static bool is_global_config_exists = false;
        #endregion

        #region plik rejestracji
        public static bool is_global_registration_exists = false;
        #endregion
    }
}
