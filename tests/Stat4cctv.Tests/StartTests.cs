/*
 * Checks the program's start-up path against the test database: licence key checks, the login
 * window and its outcomes, and domain login by the Windows account's SID. It also covers the
 * identity re-confirmation timer, forced restarts and the database version check. Most tests run
 * Program.Uruchom inside Ui.Run and drive its windows with step functions that poll until the
 * wanted window or message appears. The constructor resets the database and static state before
 * each test.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Stat4cctv.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            Db.Reset();
        }

        [Fact]
        public void P1_WithoutAValidKeyTheCopyIsUnregistered()
        {
            // klucz.txt beside the program holds a name and a key on two lines. A missing file, a
            // key that does not match and a file with only the name all leave the copy
            // unregistered.
            string klucz = Path.Combine(Application.StartupPath, "klucz.txt");
            File.Delete(klucz);
            Assert.False(Security.sprawdzCzyZarejestrowane());

            File.WriteAllText(klucz, "Jan Kowalski\r\nAAAAA-BBBBB-CCCCC-DDDDD");
            Assert.False(Security.sprawdzCzyZarejestrowane());
            // After a failed check the licence value is -1, which getLicencja reports as
            // unregistered.
            Assert.Equal(-1, Global.licencja);
            Assert.Equal("Niezarejestrowana", Global.getLicencja());

            File.WriteAllText(klucz, "Jan Kowalski");
            Assert.False(Security.sprawdzCzyZarejestrowane());
            // Deleted again so the key file does not carry over into other tests.
            File.Delete(klucz);
        }

        [Fact]
        public void P2_LoginOpensTheAdministrationWindow()
        {
            // The steps run in order: a wrong password, a wait for its error box, the right
            // password, and then closing the administration window so that Uruchom returns.
            Ui.Run(Program.Uruchom,
                () => Ui.Login("admin", "zle"),
                () => Ui.Messages.Contains("Nieprawidłowy login lub hasło!"),
                () => Ui.Login("admin", "1234"),
                () => Ui.Close<FormAdmin>());

            Assert.False(Global.user_want_exit);
            Assert.Equal(1, Global.logged_user_id);
            Assert.Equal("admin", Global.logged_user_login);
            Assert.True(Global.is_admin);
            Assert.True(Global.superAdmin);
            Assert.Equal(Db.ConnectionString, engineSQL.connectionString);
            // A successful login writes one rejestr entry naming the login.
            Assert.Equal(1, Db.Count("from rejestr where operator = 1 and tresc = 'Logowanie użytkownika admin'"));
        }

        [Fact]
        public void P2_OperatorWithoutAdminRightsIsNotLetIn()
        {
            // The non-admin operator's credentials are accepted, since the logged user id is set.
            // The program then turns the operator away with a message and ends, so no closing step
            // is needed.
            Ui.Run(Program.Uruchom, () => Ui.Login("jan", "1234"));

            Assert.Equal(2, Global.logged_user_id);
            Assert.False(Global.is_admin);
            Assert.Contains("Ta część programu jest dostępna tylko dla administratorów.", Ui.Messages);
        }

        [Fact]
        public void P2_ClosingTheLoginWindowEndsTheProgram()
        {
            // Closing the login window without logging in leaves user_want_exit true and no user
            // logged in.
            Ui.Run(Program.Uruchom, () => Ui.Close<FormApplicationLogin>());

            Assert.True(Global.user_want_exit);
            Assert.Equal(-1, Global.logged_user_id);
        }

        [Fact]
        public void P3_DomainLoginLinksTheSidThenLogsInByItself()
        {
            // With ldap on and no SID stored, the program first asks for a login to link the
            // account, so the first step waits for that message box.
            Db.Exec("update info set wartosc = '1' where klucz = 'ldap'");

            Ui.Run(Program.Uruchom,
                () => Ui.Messages.Any(m => m.StartsWith("Wprowadź login i hasło w celu powiązania konta z domeną.")),
                () => Ui.Login("admin", "1234"),
                () => Ui.Close<FormAdmin>());
            // The link stores the current Windows user's SID on operator 1.
            Assert.Equal(UserPrincipal.Current.Sid.ToString(), Db.Scalar("select sid from operator where id = 1"));

            // Operator 1 and the info rows survive a reset without the seed. With the SID stored
            // beforehand, the program logs in with no login window and no message boxes.
            Db.Reset(false);
            Db.Exec("update info set wartosc = '1' where klucz = 'ldap'");
            Db.Exec("update operator set sid = @p0 where id = 1", UserPrincipal.Current.Sid.ToString());
            Ui.Run(Program.Uruchom, () => Ui.Close<FormAdmin>());
            Assert.Equal(1, Global.logged_user_id);
            Assert.True(Global.is_admin);
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void P5_ChangesAskForThePasswordOnceTheTimeHasPassed()
        {
            // This call runs outside Ui.Run, so with a confirmation time of 0 it must not open the
            // password window, whatever the idle counter holds.
            Global.czasPotwerdzeniaTozsamosci = 0;
            Global.ostatniaAktywnosc = 500;
            Global.sprawdzCzySprawdzicTozsamosc();

            Global.czasPotwerdzeniaTozsamosci = 2;
            Global.ostatniaAktywnosc = 0;
            // Each zegar_Tick call adds one to the idle counter, here from 0 to 1.
            Program.zegar_Tick(null, EventArgs.Empty);
            Assert.Equal(1, Global.ostatniaAktywnosc);
            Ui.Admin("Edycja kamer", f =>
            {
                // At 1 of 2 the time has not passed, so the check leaves the counter alone. The
                // next tick brings the counter to 2, and the button's change then asks for the
                // password.
                Global.sprawdzCzySprawdzicTozsamosc();
                Assert.Equal(1, Global.ostatniaAktywnosc);
                Program.zegar_Tick(null, EventArgs.Empty);
                Ui.Get<Button>(f, "buttonDodajKamere").PerformClick();
            },
                () => Confirm("zle"),
                () => Ui.Messages.Contains("Nieprawidłowe hasło!") && Ui.Open<ConfirmPassword>() != null,
                () => Confirm("1234"));

            // Once the right password is given, the idle counter returns to 0 and the confirmation
            // window is gone.
            Assert.Equal(0, Global.ostatniaAktywnosc);
            Assert.Null(Ui.Open<ConfirmPassword>());
        }

        /// <summary>
        /// Returns false until the confirmation window is shown, so the step is retried, as with
        /// Ui.Login.
        /// </summary>
        private static bool Confirm(string haslo)
        {
            ConfirmPassword form = Ui.Open<ConfirmPassword>();
            if (form == null)
                return false;
            Ui.Get<TextBox>(form, "haslo").Text = haslo;
            Ui.Click(Ui.Get<Button>(form, "button1"));
            return true;
        }

        [Fact]
        public void P6_ForcedRestartCatchesInstancesStartedBeforeIt()
        {
            // An instance started five minutes ago needs no restart until an administrator
            // requests one.
            Global.data_wlaczenia_stat4cctv = DateTime.Now.AddMinutes(-5);
            Assert.False(Global.check_if_restart_needed());

            Ui.Admin("Ustawienia", f =>
            {
                // The button records a restart moment that falls between the two start times
                // tested. Instances started before it must restart, and one started after it does
                // not.
                Ui.Get<Button>(f, "button29").PerformClick();
                Assert.StartsWith("Wymuszenie restartu zalogowanym przed datą: ", Ui.Get<Label>(f, "data_restartu").Text);
            });

            Assert.True(Global.check_if_restart_needed());
            Global.data_wlaczenia_stat4cctv = DateTime.Now.AddMinutes(5);
            Assert.False(Global.check_if_restart_needed());
        }

        [Fact]
        public void P7_WrongDatabaseVersionEndsTheProgram()
        {
            // The schema's version matches the required one. After wersja in info is changed, the
            // same check fails, and the program shows the version message naming the required
            // version.
            Assert.True(engineSQL.sprawdz_wersje_bazy());
            Db.Exec("update info set wartosc = '4.0' where klucz = 'wersja'");

            Ui.Run(Program.Uruchom, () => Ui.Login("admin", "1234"));

            Assert.Contains("Nieprawidłowa wersja bazy danych! Wymagana wersja: 4.1", Ui.Messages);
            Assert.False(engineSQL.sprawdz_wersje_bazy());
        }
    }
}
