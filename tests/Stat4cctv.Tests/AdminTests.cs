/*
 * Tests for the FormAdmin tabs, each run against a freshly reset database. Each test opens the
 * admin form on the named tab through Ui.Admin, sets controls found by name, fires handlers
 * directly or by pressing buttons, and checks grid row counts and list texts. After the callback,
 * it checks stored rows, entries in the rejestr table and the texts collected in Ui.Messages. Some
 * tests also change static Global flags.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Stat4cctv.Tests
{
    public class AdminTests
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the database is reset before each one.
        /// </summary>
        public AdminTests()
        {
            Db.Reset();
        }

        /// <summary>
        /// Returns each item's display text through GetItemText, so lists compare by what the user
        /// sees. It works only with a ListBox (including CheckedListBox) or a ComboBox; any other
        /// ListControl fails the cast.
        /// </summary>
        private static string[] Items(ListControl list)
        {
            return (list is ListBox ? ((ListBox)list).Items.Cast<object>() : ((ComboBox)list).Items.Cast<object>()).Select(i => list.GetItemText(i)).ToArray();
        }

        /// <summary>
        /// Clears first, so in a multi-select list only the named item ends up selected. A text
        /// that is not found gives index -1, which leaves nothing selected.
        /// </summary>
        private static void Select(ListBox list, string text)
        {
            list.ClearSelected();
            list.SelectedIndex = Array.IndexOf(Items(list), text);
        }

        private static void Press(FormAdmin f, string button)
        {
            Ui.Get<Button>(f, button).PerformClick();
        }

        [Fact]
        public void A1_ReportsTabFiltersColoursCommentsAndNotes()
        {
            Ui.Admin("Zgłoszenia", f =>
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "grid");
                // Seed data has one report with cameras 2 and 3; its row colour comes from its
                // colour mark.
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("2, 3", grid.Rows[0].Cells["kamery"].Value);
                Assert.Equal(Color.FromArgb(255, 190, 190), grid.Rows[0].DefaultCellStyle.BackColor);

                // The grid refilters on each control change, with no button press. Turning on the
                // id filter hides the row until the id is set to 1.
                Ui.Get<CheckBox>(f, "fIdCheckBox").Checked = true;
                Assert.Equal(0, grid.Rows.Count);
                Ui.Get<NumericUpDown>(f, "fID").Value = 1;
                Assert.Equal(1, grid.Rows.Count);
                Ui.Get<ComboBox>(f, "szukanyTekst").SelectedIndex = 0;
                TextBox opis = Ui.Get<TextBox>(f, "opis");
                opis.Text = "rowe";
                // The text filter runs on the Return key in KeyUp, so the handler is called
                // directly with that key.
                Ui.Call(f, "opis_KeyUp", opis, new KeyEventArgs(Keys.Return));
                Assert.Equal(1, grid.Rows.Count);
                opis.Text = "samochód";
                Ui.Call(f, "opis_KeyUp", opis, new KeyEventArgs(Keys.Return));
                Assert.Equal(0, grid.Rows.Count);
                opis.Text = "";
                Ui.Get<CheckBox>(f, "fKoloryCheckBox").Checked = true;
                // Entries with an empty meaning are left out of the colour filter list.
                Assert.False(Ui.Get<ComboBox>(f, "fKolory").Items.Cast<Kolor>().Any(k => k.znaczenie == ""));
                Ui.Get<ComboBox>(f, "fKolory").SelectedIndex = 1;
                Assert.Equal(0, grid.Rows.Count);
                // NOTcheckBox turns the colour filter around: colour index 1 matches nothing, and
                // its negation matches the one report.
                Ui.Get<CheckBox>(f, "NOTcheckBox").Checked = true;
                Assert.Equal(1, grid.Rows.Count);

                grid.ClearSelection();
                grid.Rows[0].Selected = true;
                // Selecting the row fills the comments grid for that report; the grid_Click
                // handler then loads its note into Notka.
                Assert.Equal("Przekazano policji", Ui.Get<DataGridView>(f, "gridKomentarze").Rows[0].Cells["opis"].Value);
                Ui.Call(f, "grid_Click", grid, EventArgs.Empty);
                Assert.Equal("sprawdzić nagranie", Ui.Get<TextBox>(f, "Notka").Text);
                Ui.Get<TextBox>(f, "Notka").Text = "zabezpieczono";
                // button2 stores the note. The log entry checked below quotes both the old and the
                // new note text.
                Press(f, "button2");

                // Single throws unless the colour menu has exactly one item with this text.
                ToolStripItem zalatwione = Ui.Get<ContextMenuStrip>(f, "colorMenuStrip").Items.Cast<ToolStripItem>().Single(i => i.Text == "Załatwione");
                grid.Rows[0].Selected = true;
                Ui.Call(f, "ColorStripMenuItem_Click", zalatwione, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // The row turns green, and the stored oznaczenie_kolor becomes 4, as checked after
                // the form closes.
                Assert.Equal(Color.FromArgb(190, 240, 190), grid.Rows[0].DefaultCellStyle.BackColor);
            });

            Assert.Equal("zabezpieczono", Db.Scalar("select notka from zgloszenie where id = 1"));
            Assert.Equal(4, Db.Scalar("select oznaczenie_kolor from zgloszenie where id = 1"));
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Zmieniono notkę zgłoszenia nr. 1 z: (sprawdzić nagranie) na: (zabezpieczono)'"));
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Zmieniono kolor zgłoszenia nr. 1'"));
        }

        [Fact]
        public void A2_FaultsTabFiltersAndSavesTheAnnotation()
        {
            Ui.Admin("Awarie", f =>
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "awariegrid");
                Assert.Equal(1, grid.Rows.Count);
                // Fault rows list their cameras as a string, here the single camera 2.
                Assert.Equal("2", grid.Rows[0].Cells["kamery"].Value);

                // The type is chosen before its checkbox is turned on. Type 1 hides the row; type
                // 0 shows it again.
                Ui.Get<ComboBox>(f, "awarieTypBox").SelectedIndex = 1;
                Ui.Get<CheckBox>(f, "awarieTyp").Checked = true;
                Assert.Equal(0, grid.Rows.Count);
                Ui.Get<ComboBox>(f, "awarieTypBox").SelectedIndex = 0;
                Assert.Equal(1, grid.Rows.Count);
                TextBox uwagi = Ui.Get<TextBox>(f, "aUwagi");
                uwagi.Text = "zasilacz";
                Ui.Call(f, "aUwagi_KeyUp", uwagi, new KeyEventArgs(Keys.Return));
                Assert.Equal(0, grid.Rows.Count);
                uwagi.Text = "bez obrazu";
                // button11 applies the notes filter without a key event, so "bez obrazu" is used
                // even though no KeyUp was raised for it.
                Press(f, "button11");
                Assert.Equal(1, grid.Rows.Count);

                grid.Rows[0].Selected = true;
                Ui.Call(f, "awariegrid_Click", grid, EventArgs.Empty);
                Ui.Get<TextBox>(f, "aAdnotacja").Text = "wymieniono zasilacz";
                // button20 saves the annotation. The log entry shows an empty previous value as
                // "z: ()".
                Press(f, "button20");
            });

            Assert.Equal("wymieniono zasilacz", Db.Scalar("select adnotacja from awaria where id = 1"));
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Zmieniono adnotację awarii nr. 1 z: () na: (wymieniono zasilacz)'"));
        }

        [Fact]
        public void A3_LogTabFilters()
        {
            Ui.Admin("Rejestr", f =>
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "rejestrGrid");
                Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["Treść"].Value == "Wpis testowy");
                Ui.Get<TextBox>(f, "rTresc").Text = "testowy";
                // button13 applies the content filter; only the seeded test entry contains
                // "testowy".
                Press(f, "button13");
                Assert.Equal(1, grid.Rows.Count);
                Ui.Get<ComboBox>(f, "rOperatorBox").SelectedIndex = 1;
                // Operator index 1 has no log entries, so the grid empties.
                Ui.Get<CheckBox>(f, "rOperator").Checked = true;
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        [Fact]
        public void A4_TagsTabFilters()
        {
            Ui.Admin("Tagi nagrań", f =>
            {
                DataGridView grid = Ui.Get<DataGridView>(f, "tagigrid");
                Assert.Equal(1, grid.Rows.Count);
                // The camera cell holds an int, not a string, so Assert.Equal compares it with the
                // boxed 2.
                Assert.Equal(2, grid.Rows[0].Cells["kamera"].Value);
                Ui.Get<CheckBox>(f, "cbTagKamera").Checked = true;
                // With the camera filter on and no camera chosen, nothing matches.
                Assert.Equal(0, grid.Rows.Count);
                Ui.Get<ComboBox>(f, "tagKamera").SelectedIndex = 1;
                Assert.Equal(1, grid.Rows.Count);
                Ui.Get<TextBox>(f, "tagOpis").Text = "rower";
                // button25 applies the description filter; "rower" matches no tag.
                Press(f, "button25");
                Assert.Equal(0, grid.Rows.Count);
            });
        }

        [Fact]
        public void A5_CamerasAddEditAndDeleteUnlessUsed()
        {
            Ui.Admin("Edycja kamer", f =>
            {
                ListBox lista = Ui.Get<ListBox>(f, "listaKamer");
                // Cameras are listed as "nr - location" in number order.
                Assert.Equal(new[] { "1 - Brama", "2 - Parking", "3 - Rynek", "9 - Stara" }, Items(lista));
                Ui.Get<NumericUpDown>(f, "nrKamery").Value = 7;
                Ui.Get<TextBox>(f, "lokalizacjaKamery").Text = "Most";
                Press(f, "buttonDodajKamere");
                Select(lista, "7 - Most");
                Ui.Get<TextBox>(f, "lokalizacjaKamery").Text = "Most Wschodni";
                // Saving an edit logs both the old and the new "nr - location" text.
                Press(f, "buttonZapiszZmianyKamery");
                Assert.Contains("7 - Most Wschodni", Items(lista));

                Select(lista, "3 - Rynek");
                // Camera 3 is used by a report, so deleting it is refused with a message. The
                // unused camera 7 is deleted, and the list returns to the seed set.
                Press(f, "buttonUsunKamere");
                Select(lista, "7 - Most Wschodni");
                Press(f, "buttonUsunKamere");
                Assert.Equal(new[] { "1 - Brama", "2 - Parking", "3 - Rynek", "9 - Stara" }, Items(lista));
            });

            Assert.Contains("Nie można usunąć kamery: 3 - Rynek\nKamera ta jest użyta w istniejących zgłoszeniach.", Ui.Messages);
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Modyfikacja kamery nr: 7 - Most -> 7 - Most Wschodni'"));
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Usunięcie kamery nr. 7'"));
        }

        [Fact]
        public void A6_OperatorsAddEditPasswordSidAndDeleteWithSuperAdminProtections()
        {
            // A report filed by operator 2 makes that operator undeletable later in this test.
            Db.Exec("insert into zgloszenie (operator, data_zdarzenia, id_kamery_glownej, co_zgloszono, komu_zgloszono, oznaczenie_kolor) values (2, now(), 1, 1, 1, 1)");
            Ui.Admin("Edycja operatorów", f =>
            {
                ListBox lista = Ui.Get<ListBox>(f, "listaOperatorow");
                Assert.Equal(new[] { "1 - admin (Administrator) [A]", "2 - jan (Jan Kowalski)" }, Items(lista));
                Ui.Get<NumericUpDown>(f, "nrOperatora").Value = 3;
                Ui.Get<TextBox>(f, "loginOperatora").Text = "ewa";
                Ui.Get<TextBox>(f, "nazwaOperatora").Text = "Ewa Nowak";
                Press(f, "buttonDodajNowegoOperatora");
                // The generated password is the last space-separated word of the message. Single
                // checks that exactly one such message exists so far.
                string pierwsze = Ui.Messages.Single(m => m.StartsWith("Wygenerowane hasło dla operatora: ewa to: ")).Split(' ').Last();
                Assert.True(pierwsze.Length >= 12);
                // Logging in with the new password returns the operator id 3.
                Assert.Equal(3, Security.isLoggingForChangePasswordCorrect(3, pierwsze));

                Select(lista, "3 - ewa (Ewa Nowak)");
                Ui.Get<CheckBox>(f, "cbAdmin").Checked = true;
                Ui.Get<CheckBox>(f, "ukrytyOperator").Checked = true;
                Press(f, "buttonZapiszZmianyOperatora");
                // "[A]" marks an admin and "(U)" a hidden operator in the list text.
                Assert.Contains("3 - ewa (Ewa Nowak) [A] (U)", Items(lista));

                Select(lista, "3 - ewa (Ewa Nowak) [A] (U)");
                Press(f, "buttonGenerujNoweHaslo");
                // Last picks the message for the regenerated password, which must differ from the
                // first one.
                string haslo = Ui.Messages.Last(m => m.StartsWith("Wygenerowane hasło dla operatora: ewa to: ")).Split(' ').Last();
                Assert.True(haslo.Length >= 12 && haslo != pierwsze);
                Assert.Equal(3, Security.isLoggingForChangePasswordCorrect(3, haslo));
                Db.Exec("update operator set sid = 'S-1-5-21-1' where id = 3");
                Select(lista, "3 - ewa (Ewa Nowak) [A] (U)");
                Press(f, "button22");
                // button22 clears a stored sid to an empty string.
                Assert.Equal("", Db.Scalar("select sid from operator where id = 3"));

                Select(lista, "1 - admin (Administrator) [A]");
                // Three deletes in a row: operator 1 is refused as a super administrator, operator
                // 2 is refused because of the report, and operator 3 is removed.
                Press(f, "buttonUsunOperatora");
                Select(lista, "2 - jan (Jan Kowalski)");
                Press(f, "buttonUsunOperatora");
                Select(lista, "3 - ewa (Ewa Nowak) [A] (U)");
                Press(f, "buttonUsunOperatora");
                Assert.Equal(new[] { "1 - admin (Administrator) [A]", "2 - jan (Jan Kowalski)" }, Items(lista));

                // With superAdmin off, saving changes to operator 1 is refused, and its name stays
                // "Administrator".
                Global.superAdmin = false;
                Select(lista, "1 - admin (Administrator) [A]");
                Ui.Get<TextBox>(f, "nazwaOperatora").Text = "Ktoś";
                Press(f, "buttonZapiszZmianyOperatora");

                Global.superAdmin = true;
                Db.Exec("insert into operator (nr, login, nazwa, haslo, admin) values (4, 'szef', 'Szef', '', 2)");
                // The row was inserted outside the form, so the list must be refilled before it
                // can be selected.
                COperator.FillOperatorzyListBox(ref lista);
                Select(lista, "4 - szef (Szef) [A]");
                Ui.Get<TextBox>(f, "nazwaOperatora").Text = "Szef zmiany";
                // With superAdmin on, the edit is saved, and the stored admin value 2 is kept, as
                // checked below.
                Press(f, "buttonZapiszZmianyOperatora");
            });

            Assert.Contains("Nie możesz usuwać super administratorów!", Ui.Messages);
            Assert.Contains("Nie można usunąć operatora: jan\nOperator dodawał już wcześniej jakieś zgłoszenia.", Ui.Messages);
            Assert.Contains("Nie możesz zmieniać ustawień super administratorom!", Ui.Messages);
            Assert.Equal("Administrator", Db.Scalar("select nazwa from operator where id = 1"));
            Assert.Equal(2, Db.Scalar("select admin from operator where id = 1"));
            Assert.Equal(2, Db.Scalar("select admin from operator where login = 'szef' and nazwa = 'Szef zmiany'"));
        }

        [Fact]
        public void A7_InstitutionsAddEditAndDeleteUnlessUsed()
        {
            Ui.Admin("Edycja komu zgłoszono", f =>
            {
                ListBox lista = Ui.Get<ListBox>(f, "listaKomuZgloszono");
                Ui.Get<TextBox>(f, "nazwaInstytucji").Text = "PSP";
                Ui.Get<TextBox>(f, "pelnaNazwaInstytucji").Text = "Straż Pożarna";
                Ui.Get<NumericUpDown>(f, "kolejnoscKomuZgloszono").Value = 3;
                // button4 adds the institution. The list shows full names, and hidden ones get
                // "(U)" after button5 saves.
                Press(f, "button4");
                Select(lista, "Straż Pożarna");
                Ui.Get<TextBox>(f, "pelnaNazwaInstytucji").Text = "Państwowa Straż Pożarna";
                Ui.Get<CheckBox>(f, "ukrytyKomuZgloszono").Checked = true;
                Press(f, "button5");
                Assert.Equal(new[] { "Komenda Policji", "Straż Miejska", "Państwowa Straż Pożarna (U)" }, Items(lista));

                Select(lista, "Komenda Policji");
                // The first delete is refused because a report uses it; the message names it by
                // its short name, "Policja", not its list text.
                Press(f, "button3");
                Select(lista, "Państwowa Straż Pożarna (U)");
                Press(f, "button3");
                Assert.Equal(new[] { "Komenda Policji", "Straż Miejska" }, Items(lista));
            });

            Assert.Contains("Nie można usunąć: Policja\nOperator dodawał już wcześniej zgłoszenie, które tego używało.", Ui.Messages);
        }

        [Fact]
        public void A8_WhatWasReportedAddEditDeleteAndButtons()
        {
            Ui.Admin("Edycja co zgłoszono", f =>
            {
                ListBox lista = Ui.Get<ListBox>(f, "listaCoZgloszono");
                ComboBox kolory = Ui.Get<ComboBox>(f, "kolorCoZgloszono");
                Ui.Get<TextBox>(f, "nazwaCoZgloszono").Text = "Pożar";
                // Picks the colour by its display text instead of a fixed index.
                kolory.SelectedIndex = Array.IndexOf(Items(kolory), "Pilne");
                Ui.Get<NumericUpDown>(f, "kolejnoscCoZgloszono").Value = 3;
                Press(f, "button7");
                Select(lista, "Pożar");
                // Selecting an item loads its colour back into the combo.
                Assert.Equal("Pilne", kolory.Text);
                Ui.Get<TextBox>(f, "nazwaCoZgloszono").Text = "Pożar budynku";
                Press(f, "button8");
                Select(lista, "Pożar budynku");

                ListBox przyciski = Ui.Get<ListBox>(f, "listaKomuZgloszonoDlaCoZgloszono");
                Ui.Get<ComboBox>(f, "komuZgloszonoDlaCoZgloszono").SelectedIndex = 1;
                // button10 assigns the institution at index 1 as a button, listed by its short
                // name "SM".
                Press(f, "button10");
                Assert.Equal(new[] { "SM" }, Items(przyciski));
                // The first button6 delete is refused while a button is assigned. After button9
                // removes the button, the second delete succeeds and kategorie_ui is left empty.
                Press(f, "button6");
                Select(przyciski, "SM");
                Press(f, "button9");
                Assert.Empty(Items(przyciski));
                Press(f, "button6");
                Assert.Equal(new[] { "Kradzież", "Wandalizm" }, Items(lista));
            });

            Assert.Contains("Nie można usunąć: Pożar budynku\nOperator dodawał już wcześniej zgłoszenie, które tego używało\nlub są do tego przypisane jakieś przyciski.", Ui.Messages);
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Modyfikacja pozycji co_zgloszono: Pożar -> Pożar budynku'"));
            Assert.Equal(0, Db.Count("from kategorie_ui"));
        }

        [Fact]
        public void A9_FaultTypesAddEditAndDeleteUnlessUsed()
        {
            Ui.Admin("Edycja typów awarii", f =>
            {
                ListBox lista = Ui.Get<ListBox>(f, "listaTypowAwarii");
                Ui.Get<TextBox>(f, "nazwaTypu").Text = "Zalanie";
                Press(f, "button18");
                Select(lista, "Zalanie");
                Ui.Get<TextBox>(f, "nazwaTypu").Text = "Zalanie kamery";
                Ui.Get<CheckBox>(f, "checkBoxUkryty").Checked = true;
                Press(f, "button19");
                Assert.Equal(new[] { "Brak obrazu", "Uszkodzona obudowa", "Zalanie kamery (U)" }, Items(lista));
                // The hidden fault type is left out of the faults-tab filter combo, which keeps
                // only the two visible types.
                Assert.Equal(2, Ui.Get<ComboBox>(f, "awarieTypBox").Items.Count);

                Select(lista, "Brak obrazu");
                // The type used by a fault cannot be deleted; the unused hidden one can.
                Press(f, "button17");
                Select(lista, "Zalanie kamery (U)");
                Press(f, "button17");
                Assert.Equal(new[] { "Brak obrazu", "Uszkodzona obudowa" }, Items(lista));
            });

            Assert.Contains("Nie można usunąć: Brak obrazu\nOperator dodawał już wcześniej zgłoszenie, które tego używało.", Ui.Messages);
        }

        [Fact]
        public void A10_ReportsPreviewAndCsv()
        {
            // Report output goes to a temp file so the CSV can be read back and deleted.
            string plik = Path.Combine(Path.GetTempPath(), "raport_test.csv");
            Ui.Admin("Raporty", f =>
            {
                CheckedListBox kamery = Ui.Get<CheckedListBox>(f, "kamery");
                // All three cameras start checked.
                Assert.Equal(3, kamery.CheckedItems.Count);
                Ui.Get<DateTimePicker>(f, "fRaportOd").Value = DateTime.Now.AddDays(-1);
                ComboBox typ = Ui.Get<ComboBox>(f, "raportTyp");
                DataGridView podglad = Ui.Get<DataGridView>(f, "raportGrid");
                // Expected preview row counts for report types 0 to 6, in order; each type is
                // previewed with button16.
                int[] wiersze = { 1, 2, 2, 2, 2, 2, 1 };
                for (int i = 0; i < 7; i++)
                {
                    typ.SelectedIndex = i;
                    Press(f, "button16");
                    Assert.Equal(wiersze[i], podglad.Rows.Count);
                }
                // After the loop, type 6 is selected, and its single row carries the fault notes.
                Assert.Equal("Kamera 2 bez obrazu", podglad.Rows[0].Cells["Uwagi"].Value);
                // Clearing the fault camera choice (index -1) still gives one row.
                Ui.Get<ComboBox>(f, "awarieKameraBox").SelectedIndex = -1;
                Press(f, "button16");
                Assert.Equal(1, podglad.Rows.Count);

                Ui.Get<CheckBox>(f, "fKoloryCheckBox").Checked = true;
                Ui.Get<ComboBox>(f, "fKolory").SelectedIndex = 0;
                typ.SelectedIndex = 0;
                Press(f, "button16");
                Assert.Equal(1, podglad.Rows.Count);

                Raporty raporty = Ui.Get<Raporty>(f, "raporty");
                // Setting fileName sends the report to the temp file.
                raporty.fileName = plik;
                raporty.generujRaport(f.getRaportQuery(1));
                raporty.generujRaport(null);

                // With no camera checked, both button16 and button15 show the selection warning,
                // which is why the test expects it twice.
                for (int i = 0; i < kamery.Items.Count; i++)
                    kamery.SetItemChecked(i, false);
                Press(f, "button16");
                Press(f, "button15");
            });

            string[] csv = File.ReadAllLines(plik);
            Assert.Equal("Zgłoszenie;Ilość zdarzeń", csv[0]);
            // Rows are sorted before comparing, so the order in which the CSV was written does not
            // matter; one row has an empty first field.
            Assert.Equal(new[] { ";1", "Kradzież;1" }, csv.Skip(1).OrderBy(l => l));
            Assert.Equal(2, Ui.Messages.Count(m => m == "Zaznacz przynajmniej jedną pozycję Komu zgłoszono, Co zgłoszono i przynajmniej jedną kamerę"));
            File.Delete(plik);
        }

        [Fact]
        public void A11_ClosingDateShowAndSet()
        {
            Ui.Admin("Data zamknięcia", f =>
            {
                Label aktualna = Ui.Get<Label>(f, "aktualnaDataZamkniecia");
                // The label shows the stored closing date as yyyy-MM-dd HH:mm:ss.
                Assert.Equal("2000-01-01 00:00:00", aktualna.Text);
                Ui.Get<DateTimePicker>(f, "dataZamkniecia").Value = new DateTime(2026, 1, 31, 23, 59, 0);
                Press(f, "button21");
                // button21 stores the new date, updates the label, and logs the old and new
                // values.
                Assert.Equal("2026-01-31 23:59:00", aktualna.Text);
            });

            Assert.Equal(new DateTime(2026, 1, 31, 23, 59, 0), Global.get_Data_Zamkniecia());
            Assert.Equal(1, Db.Count("from rejestr where tresc = 'Zmieniono datę zamknięcia z: 2000-01-01 00:00:00 na: 2026-01-31 23:59:00'"));
        }

        [Fact]
        public void A12_SettingsAreStored()
        {
            Ui.Admin("Ustawienia", f =>
            {
                Ui.Get<CheckBox>(f, "cBvms").Checked = true;
                Ui.Get<CheckBox>(f, "cLdap").Checked = true;
                Ui.Get<CheckBox>(f, "cTagBvms").Checked = true;
                Assert.True(Ui.Get<Panel>(f, "panelBvms").Enabled);
                Ui.Get<TextBox>(f, "serverBvms").Text = "localhost:5394";
                Ui.Get<TextBox>(f, "loginBvms").Text = "operator";
                Ui.Get<TextBox>(f, "hasloBvms").Text = "haslo123";
                Press(f, "button24");
                // Saving with button24 stores the settings and empties the password box.
                Assert.Equal("", Ui.Get<TextBox>(f, "hasloBvms").Text);
                Ui.Get<NumericUpDown>(f, "cBlockTime").Value = 15;
                // Changing the block time enables its save button, and saving disables it again.
                Assert.True(Ui.Get<Button>(f, "btnBlockTimeSave").Enabled);
                Press(f, "btnBlockTimeSave");
                Assert.False(Ui.Get<Button>(f, "btnBlockTimeSave").Enabled);
            });

            // The in-memory values are cleared first, so the asserts prove that loadUstawienia
            // read them back from the database.
            Global.bvms = Global.ldap = Global.tagiBvms = false;
            Global.czasPotwerdzeniaTozsamosci = 0;
            Global.loadUstawienia();
            Assert.True(Global.bvms && Global.ldap && Global.tagiBvms);
            Assert.Equal(15, Global.czasPotwerdzeniaTozsamosci);
            Assert.Equal("localhost:5394", Global.tagiBvmsServer);
            Assert.Equal("operator", Global.tagiBvmsLogin);
            Assert.Equal("haslo123", Global.tagiBvmsHaslo);
        }
    }
}
