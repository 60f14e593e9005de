/*
 * Modal password re-check for the logged-in operator: the button validates the typed text against
 * Global.logged_user_id and closes the form only on success, while the closing handler cancels any
 * user close until then.
 */
using System;
using System.Windows.Forms;

namespace Stat4cctv
{
    /// <summary>
    /// Ponowne potwierdzenie tożsamości zalogowanego operatora jego hasłem. Okno zamyka się tylko
    /// po podaniu prawidłowego hasła.
    /// </summary>
    public partial class ConfirmPassword : Form
    {
        private bool potwierdzono = false;

        public ConfirmPassword()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A result of -1 means the password was rejected; any other value is accepted.
            if (Security.isLoggingForChangePasswordCorrect(Global.logged_user_id, haslo.Text) != -1)
            {
                // The flag must be set before Close, or FormClosing would cancel it.
                potwierdzono = true;
                this.Close();
            }
            else
            {
                MessageBox.Show("Nieprawidłowe hasło!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.haslo.Text = "";
            }
        }

        private void ConfirmPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only UserClosing is blocked; closes for other reasons still go through.
            if (!potwierdzono && e.CloseReason == CloseReason.UserClosing)
                e.Cancel = true;
        }
    }
}
