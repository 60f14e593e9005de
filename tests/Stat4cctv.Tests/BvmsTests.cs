using System;
using System.Linq;
using System.Windows.Forms;
using Enterprise.Tests;
using Xunit;

namespace Stat4cctv.Tests
{
    /// <summary>
    /// The parts that talk to the VMS desktop client, which Stat4cctv looks for at localhost:5394.
    /// </summary>
    public class BvmsTests : IClassFixture<BvmsTests.Client>
    {
        public class Client : IDisposable
        {
            public readonly StandIn StandIn = new StandIn(5394);

            public void Dispose()
            {
                StandIn.Dispose();
            }
        }

        private readonly StandIn vms;

        public BvmsTests(Client client)
        {
            vms = client.StandIn;
            Db.Reset();
        }

        [Fact]
        public void P4_A1_VmsLoginThenDoubleClickPlaysTheMainCameraAtTheReportTime()
        {
            // Turns on the stored bvms setting before the program starts.
            Db.Exec("update info set wartosc = '1' where klucz = 'bvms'");
            DateTime czas = (DateTime)Db.Scalar("select data_zdarzenia from zgloszenie where id = 1");

            Ui.Run(Program.Uruchom,
                () => Ui.Login("admin", "1234"),
                () =>
                {
                    // Each step returns false while its form is not open yet.
                    FormBvmsLogin form = Ui.Open<FormBvmsLogin>();
                    if (form == null)
                        return false;
                    Ui.Get<TextBox>(form, "login").Text = "operator";
                    Ui.Get<TextBox>(form, "haslo").Text = "haslo123";
                    Ui.Click(Ui.Get<Button>(form, "button1"));
                    return true;
                },
                () =>
                {
                    FormAdmin form = Ui.Open<FormAdmin>();
                    if (form == null)
                        return false;
                    DataGridView grid = Ui.Get<DataGridView>(form, "grid");
                    grid.Rows[0].Selected = true;
                    Ui.Call(form, "grid_CellMouseDoubleClick", grid, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                    Assert.Equal("--> Data: " + czas, Ui.Get<ListBox>(form, "consoleWindow").Items.Cast<string>().Last());
                    return true;
                },
                () => Ui.Close<FormAdmin>());

            Assert.Equal("operator", Global.bvmsLogin);
            Assert.Equal("haslo123", Global.bvmsPassword);
            vms.WaitFor("DisplayCamera 1/1: 3 Rynek");
            vms.WaitFor("SetCurrentPosition " + czas.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        [Fact]
        public void A4_DoubleClickPlaysTheTagOnTheVmsFromTheSettings()
        {
            // The VMS settings are set directly on Global instead of through the settings tab.
            Global.tagiBvmsServer = "localhost:5394";
            Global.bvmsLogin = "operator";
            Global.bvmsPassword = "haslo123";
            DateTime czas = (DateTime)Db.Scalar("select data_reca from rec where id = 1");

            Ui.Admin("Tagi nagrań", f =>
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "tagigrid");
                grid.Rows[0].Selected = true;
                Ui.Call(f, "tagigrid_DoubleClick", grid, EventArgs.Empty);
            });

            vms.WaitFor("DisplayCamera 1/1: 2 Parking");
            vms.WaitFor("SetCurrentPosition " + czas.ToString("yyyy-MM-dd HH:mm:ss"));
            // No message box may appear while the tag plays.
            Assert.Empty(Ui.Messages);
        }

        [Fact]
        public void A5_ImportsTheCamerasMissingFromTheDatabase()
        {
            Db.Reset(false);
            // Only camera 1 is in the database, so the VMS list should offer cameras 2 and 3.
            Db.Exec("insert into kamera (nr, lokalizacja) values (1, 'Brama')");
            Global.bvmsLogin = "operator";
            Global.bvmsPassword = "haslo123";

            Ui.Admin("Edycja kamer", f =>
            {
                ListBox zBvms = Ui.Get<ListBox>(f, "listaKamerZBVMS");
                // button27 lists VMS cameras that are missing from the database; button28 imports
                // the selected ones. A second listing is then empty.
                Ui.Get<Button>(f, "button27").PerformClick();
                Assert.Equal(new[] { "2 - Parking", "3 - Rynek" }, zBvms.Items.Cast<CKamera>().Select(k => k.ToString()));
                zBvms.SetSelected(0, true);
                zBvms.SetSelected(1, true);
                Ui.Get<Button>(f, "button28").PerformClick();
                Assert.Equal(3, Ui.Get<ListBox>(f, "listaKamer").Items.Count);
                Ui.Get<Button>(f, "button27").PerformClick();
                Assert.Empty(zBvms.Items);

                // A wrong password makes the next listing fail, and its error becomes the last
                // message.
                Global.bvmsPassword = "zle";
                Ui.Get<Button>(f, "button27").PerformClick();
            });

            Assert.Equal(new[] { "1 Brama", "2 Parking", "3 Rynek" }, new[] { 1, 2, 3 }.Select(nr => nr + " " + Db.Scalar("select lokalizacja from kamera where nr = @p0", nr)));
            Assert.Contains("Lista kamer jest aktualna.", Ui.Messages);
            Assert.StartsWith("Błąd podczas importu kamer z BVMS.", Ui.Messages.Last());
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Dodanie kamery z BVMS nr.: 3'"));
        }
    }
}
