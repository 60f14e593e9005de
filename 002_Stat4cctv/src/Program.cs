/*
 * Entry point of the admin client: it checks registration, then Uruchom runs the login dialog, the
 * database version check, an admin-only gate and an optional BVMS login, in that order, before
 * starting a one-minute timer and the admin window. Each failed step shows a message and returns,
 * which ends the program. The timer ticks on the UI thread and drives the minute counter and the
 * restart check.
 */
using System;
using System.Windows.Forms;

namespace Stat4cctv
{
    static class Program
    {
        /// <summary>
        /// Held in a static field so the timer lives as long as the admin window runs.
        /// </summary>
        private static Timer zegar;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!Security.sprawdzCzyZarejestrowane())
            {
                MessageBox.Show("Ta kopia programu Stat4cctv nie jest zarejestrowana (licencja: " + Global.getLicencja() + ").\n\n" +
                    "Wpisz imię i nazwisko oraz klucz w dwóch wierszach pliku klucz.txt obok programu:\n" + Application.StartupPath,
                    "Rejestracja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Uruchom();
        }

        /// <summary>
        /// Logowanie, sprawdzenie bazy i okno administracyjne; wywoływane po sprawdzeniu licencji.
        /// </summary>
        public static void Uruchom()
        {
            // The start time is recorded before login.
            Global.data_wlaczenia_stat4cctv = DateTime.Now;

            using (FormApplicationLogin logowanie = new FormApplicationLogin())
                logowanie.ShowDialog();
            // The login dialog ends the program here when Global.user_want_exit is set.
            if (Global.user_want_exit)
                return;

            if (!engineSQL.sprawdz_wersje_bazy())
            {
                MessageBox.Show("Nieprawidłowa wersja bazy danych! Wymagana wersja: " + Global.wersja, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (!Global.is_admin)
            {
                MessageBox.Show("Ta część programu jest dostępna tylko dla administratorów.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // FormBvmsLogin copies its login and password into Global.bvmsLogin and
            // Global.bvmsPassword only when its button is pressed.
            if (Global.bvms)
                using (FormBvmsLogin logowanieBvms = new FormBvmsLogin())
                    logowanieBvms.ShowDialog();

            zegar = new Timer();
            // 60000 ms is one minute, so each tick adds one minute to Global.ostatniaAktywnosc.
            zegar.Interval = 60000;
            zegar.Tick += new EventHandler(zegar_Tick);
            zegar.Start();

            // The timer is started first but ticks only once this message loop runs.
            Application.Run(new FormAdmin());
        }

        /// <summary>
        /// Co minutę: licznik minut do ponownego potwierdzenia tożsamości i wymuszony restart.
        /// </summary>
        public static void zegar_Tick(object sender, EventArgs e)
        {
            Global.ostatniaAktywnosc++;
            // Application.Restart relaunches the program, which runs the registration and login
            // steps again.
            if (Global.check_if_restart_needed())
                Application.Restart();
        }
    }
}
