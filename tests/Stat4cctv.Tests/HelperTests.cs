/*
 * Exercises the program's static helpers against a freshly reset test database. It covers private
 * messages between operators, the closing-date guard and its log entries, what the helpers return
 * when the server cannot be reached, and filling lists, combo boxes and grids from the seeded
 * rows. The constructor resets the schema and the program's static state before every test, so
 * each test starts from the seed in Db. Tests that need controls run through WithControls, which
 * gives them a shown form on Ui.Run's STA thread.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace Stat4cctv.Tests
{
    public class HelperTests
    {
        public HelperTests()
        {
            // xUnit creates a new instance for each test, so this reset runs before every test and
            // restores both the seed rows and the Global fields a previous test may have changed.
            Db.Reset();
        }

        /// <summary>
        /// Runs the body with a grid, a check list and a combo box on a shown form.
        /// </summary>
        private static void WithControls(Action<DataGridView, CheckedListBox, ComboBox> body)
        {
            Ui.Run(() =>
            {
                using (Form form = new Form())
                {
                    // With AllowUserToAddRows off, the grid holds only data rows, so the Single
                    // and Empty assertions below are not thrown off by the extra new-row line.
                    DataGridView grid = new DataGridView { AllowUserToAddRows = false };
                    CheckedListBox lista = new CheckedListBox();
                    ComboBox combo = new ComboBox();
                    form.Controls.AddRange(new Control[] { grid, lista, combo });
                    // The form is shown before the body runs so the controls are created and
                    // parented before the helpers fill them.
                    form.Show();
                    body(grid, lista, combo);
                }
            });
        }

        [Fact]
        public void H1_PrivateMessagesBetweenOperators()
        {
            // Operator 1 sends one message to operator 2, one to itself, one to a login with no
            // operator, and one empty message.
            Global.logged_user_id = 1;
            Message.sendMessage(2, "Cześć Jan");
            Message.sendMessage(1, "Notatka dla siebie");
            // The string recipient goes to another overload; the total of 3 rows below shows that
            // it stores nothing.
            Message.sendMessage("nikt", "Do nikogo");
            // Only the empty message raises a message box, so only this call runs under Ui.Run,
            // which records the box's text.
            Ui.Run(() => Message.sendMessage(2, ""));
            Assert.Equal(new[] { "Treść wiadomości jest pusta!" }, Ui.Messages);
            // A message to another operator is stored twice, once owned by the sender and once by
            // the recipient. A note to oneself is stored once, so 2 + 1 = 3 rows.
            Assert.Equal(1, Db.Count("from wiadomosc_prywatna where tresc = 'Cześć Jan' and id_wlasciciela = 1"));
            Assert.Equal(1, Db.Count("from wiadomosc_prywatna where tresc = 'Cześć Jan' and id_wlasciciela = 2"));
            Assert.Equal(1, Db.Count("from wiadomosc_prywatna where tresc = 'Notatka dla siebie'"));
            Assert.Equal(3, Db.Count("from wiadomosc_prywatna"));

            // Switching to the recipient, who now owns one unread copy.
            Global.logged_user_id = 2;
            Assert.True(Message.AreThereNewMessages());
            WithControls((grid, lista, combo) =>
            {
                Message.FillDSNoweWiadomosciOdebrane(ref grid);
                Assert.Equal("Administrator", grid.Rows.Cast<DataGridViewRow>().Single().Cells["nadawca"].Value);
                // Operator 2 sent nothing, so the sent view is empty.
                Message.FillDSWiadomosciWyslane(ref grid);
                Assert.Empty(grid.Rows.Cast<DataGridViewRow>());
                // After marking, the same row moves to the received view, whose odbiorca column
                // shows operator 2's name.
                Message.setMessagesAsRead();
                Message.FillDSWiadomosciOdebrane(ref grid);
                Assert.Equal("Jan Kowalski", grid.Rows.Cast<DataGridViewRow>().Single().Cells["odbiorca"].Value);
                // Deleting removes only operator 2's copy. The last assertion expects the sender's
                // copy to remain, marked with przeczytana = 1.
                Message.DeleteMessage(grid.Rows[0].Cells["id"].Value);
            });
            Assert.False(Message.AreThereNewMessages());
            Assert.Equal(0, Db.Count("from wiadomosc_prywatna where id_wlasciciela = 2"));
            Assert.Equal(1, Db.Count("from wiadomosc_prywatna where tresc = 'Cześć Jan' and id_wlasciciela = 1 and przeczytana = 1"));
        }

        [Fact]
        public void H2_ClosingDateGuardsRecordsAndLogsAttempts()
        {
            Global.logged_user_id = 1;
            // Sets the closing date kept in info. Entries dated before it are refused.
            Db.Exec("update info set data = '2026-01-01 00:00:00' where klucz = 'data_zamkniecia'");

            // A date after the closing date passes, and the ref argument is left unchanged.
            DateTime data = new DateTime(2026, 2, 1);
            Assert.True(Global.czyCzasZawieraSieWDacieZamkniecia(ref data, -1));
            Assert.Equal(new DateTime(2026, 2, 1), data);
            // An earlier date fails and is moved up to the closing date through the ref parameter.
            // With id -1, the attempt is logged as adding an entry.
            data = new DateTime(2025, 12, 1, 8, 0, 0);
            Assert.False(Global.czyCzasZawieraSieWDacieZamkniecia(ref data, -1));
            Assert.Equal(new DateTime(2026, 1, 1), data);
            // A date equal to the closing date also fails, so the boundary counts as closed. A
            // non-negative id logs a modify-or-delete attempt naming that id.
            data = new DateTime(2026, 1, 1);
            Assert.False(Global.czyCzasZawieraSieWDacieZamkniecia(ref data, 5));

            // Exactly two log lines are expected, because the passing check writes nothing to
            // rejestr.
            Assert.Equal(1, Db.Count("from rejestr where operator = 1 and tresc = 'Próba dodania wpisu z datą (2025-12-01 08:00:00), starszą od daty zamknięcia (2026-01-01 00:00:00)'"));
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Próba modyfikacji bądź usunięcia wpisu o id równym #5 z datą (2026-01-01 00:00:00), starszą od daty zamknięcia (2026-01-01 00:00:00)'"));
            Assert.Equal(2, Db.Count("from rejestr where tresc like 'Próba %'"));
        }

        [Fact]
        public void H3_HelpersReadNothingWhenTheDatabaseCannotBeReached()
        {
            ((NpgsqlConnection)typeof(engineSQL).GetField("dbConnection", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))?.Close();
            // The cached static connection was closed just above, so the program must reconnect
            // using this string, which points at a port where no database server is expected.
            engineSQL.connectionString = "Server=127.0.0.1;Port=1;UserId=postgres;Password=;Database=stat4cctv_test";

            // Reading settings must fail without changing bvms, and the closing date falls back to
            // the default checked below.
            Global.bvms = true;
            Global.loadUstawienia();
            Assert.True(Global.bvms);
            Assert.Equal(new DateTime(1900, 1, 1), Global.get_Data_Zamkniecia());
            WithControls((grid, lista, combo) =>
            {
                // Both overloads, for CheckedListBox and for ListBox, must leave their list empty
                // rather than throw.
                CKomuZgloszono.FillKomuZgloszonoListBox(ref lista);
                ListBox komu = new ListBox();
                CKomuZgloszono.FillKomuZgloszonoListBox(ref komu);
                Assert.Empty(lista.Items);
                Assert.Empty(komu.Items);
            });
        }

        [Fact]
        public void H3_FormFillingHelpers()
        {
            // Hides operator 2, the second komu_zgloszono and the second typ_awarii. It also adds
            // one visible and one hidden wiadomosc, so each filler's handling of ukryty can be
            // counted.
            Db.Exec("update operator set ukryty = 1 where id = 2; update komu_zgloszono set ukryty = 1 where id = 2; update typ_awarii set ukryty = 1 where id = 2");
            Db.Exec("insert into wiadomosc (autor, tresc) values (1, 'Zmiana o 18'); insert into wiadomosc (autor, tresc, ukryty) values (1, 'Stara', 1)");
            WithControls((grid, lista, combo) =>
            {
                // Only the three visible cameras appear, because camera 9 is hidden in the seed.
                Global.FillKameryCheckList(ref lista);
                Assert.Equal(new[] { "1 - Brama", "2 - Parking", "3 - Rynek" }, lista.Items.Cast<CKamera>().Select(k => k.ToString()));
                // Checks the cameras linked to zgloszenie 1, which the seed links to cameras 3 and
                // 2.
                Global.SelectKameryCheckBox(1, ref lista);
                Assert.Equal(new[] { 2, 3 }, lista.CheckedItems.Cast<CKamera>().Select(k => k.numer));
                // The Tag names the camera to select. The combo receives only the two checked
                // cameras.
                combo.Tag = "3";
                Global.FillComboboxKameryFromCheckedListBox(ref combo, ref lista);
                Assert.Equal(2, combo.Items.Count);
                Assert.Equal("3 - Rynek", combo.Text);

                // The two calls differ in method and flag. The counts of 1 and 2 show that the
                // first leaves the hidden operator 2 out and the second keeps it.
                Global.FillOperatorzyBox(ref combo, false);
                Assert.Equal(1, combo.Items.Count);
                Global.FillOperatorzyZNazwaBox(ref combo, true);
                Assert.Equal(2, combo.Items.Count);
                Global.SelectOperatorzyBox(2, ref combo);
                Assert.Equal("Jan Kowalski", combo.Text);
                // With false, only the visible komu_zgloszono is listed.
                Global.FillKomuZgloszonoBox(ref combo, false);
                Assert.Equal(1, combo.Items.Count);
                Global.FillCoZgloszonoBox(ref combo, true);
                Global.SelectCoZgloszonoBox(2, ref combo);
                Assert.Equal("Wandalizm", combo.Text);
                // FillTypAwariiBox takes no flag and lists only the visible failure type.
                Global.FillTypAwariiBox(ref combo);
                Assert.Equal(1, combo.Items.Count);
                // Detaches the data source left by the earlier fillers before the colour list is
                // loaded.
                combo.DataSource = null;
                // With true, three colours are listed with their meanings. With false, the count
                // is four, one more.
                Global.FillKoloryBox(ref combo, true);
                Assert.Equal(new[] { "Pilne", "W toku", "Załatwione" }, combo.Items.Cast<Kolor>().Select(k => k.znaczenie));
                Global.FillKoloryBox(ref combo, false);
                Assert.Equal(4, combo.Items.Count);

                // Only the visible wiadomosc reaches the grid, with its author's name.
                Global.fillInfoBox(ref grid);
                Assert.Equal("Zmiana o 18", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Treść wadomości"].Value);
                Assert.Equal("Administrator", grid.Rows[0].Cells["autor"].Value);
                // Lists the comments of zgloszenie 1, which is the single seeded comment; its osm
                // column shows the author's login.
                Global.fillKomentarzeBox(1, ref grid);
                Assert.Equal("admin", grid.Rows.Cast<DataGridViewRow>().Single().Cells["osm"].Value);
                // get_grid_unique_id returns the index of the row whose id cell matches the
                // string, or -1 when no row matches.
                Assert.Equal(0, Global.get_grid_unique_id(ref grid, "id", "1"));
                Assert.Equal(-1, Global.get_grid_unique_id(ref grid, "id", "99"));
            });
        }
    }
}
