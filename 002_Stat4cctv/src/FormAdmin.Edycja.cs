/*
 * Event handlers for the admin form's grids, tab switching and the dictionary-editing tabs
 * (cameras, operators, komu_zgloszono, co_zgloszono). They keep the index of the chosen row in
 * LastSelectedRow or LastAwariaSelectedRow, with -1 meaning no row. Each edit handler reads its
 * target from the selected list-box item and takes new values from the editor controls. It then
 * builds a parameterized NpgsqlCommand, runs it through engineSQL.sql_query, writes an entry with
 * Global.add_log and refills the list or grid. The log text is assembled before the refill, while
 * the selected item and grid cells still hold the old values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using System.Security;
using System.Timers;
using Ixdalin.Vms.SDK;

namespace Stat4cctv
{
    public partial class FormAdmin : Form
    {
        /// <summary>
        /// Draws a 2-pixel black frame around each selected row after the grid paints it. Width and
        /// height are reduced by one so the right and bottom edges stay inside the row's own
        /// rectangle. For example, a row at 0,40 sized 300x22 is framed as 0,40 sized 299x21.
        /// </summary>
        private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Rows[e.RowIndex].Selected)
            {
                // With cutOverflow false, the whole row rectangle is returned even when the row is
                // only partly scrolled into view, so the frame keeps its full size.
                Rectangle rect = dgv.GetRowDisplayRectangle(e.RowIndex, false);
                Rectangle newRect = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);

                ControlPaint.DrawBorder(e.Graphics, newRect,
                Color.Black, 2, ButtonBorderStyle.Solid,
                Color.Black, 2, ButtonBorderStyle.Solid,
                Color.Black, 2, ButtonBorderStyle.Solid,
                Color.Black, 2, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Only a single selected row sets LastSelectedRow and loads its note into Notka. With zero
        /// or several rows selected the index becomes -1, and loadSelectedNote and saveSelectedNote
        /// then do nothing.
        /// </summary>
        private void grid_Click(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count == 1)
            {
                this.LastSelectedRow = grid.SelectedRows[0].Index;
                this.loadSelectedNote();
            }
            else
            {
                this.LastSelectedRow = -1;
            }

        }

        /// <summary>
        /// Copies the notka cell of the remembered row into the Notka text box. A database NULL
        /// arriving as DBNull shows as an empty string, because DBNull.ToString returns "".
        /// </summary>
        private void loadSelectedNote()
        {
            if (LastSelectedRow != -1)
            this.Notka.Text = grid.Rows[LastSelectedRow].Cells["notka"].Value.ToString();
        }

        /// <summary>
        /// Same as loadSelectedNote for the awariegrid: the adnotacja cell of the row indexed by
        /// LastAwariaSelectedRow goes into aAdnotacja, and -1 leaves the box unchanged.
        /// </summary>
        private void loadAwariaSelectedNote()
        {
            if (LastAwariaSelectedRow != -1)
                this.aAdnotacja.Text = awariegrid.Rows[LastAwariaSelectedRow].Cells["adnotacja"].Value.ToString();
        }

        /// <summary>
        /// Writes the Notka text back to the zgloszenie row whose id is in the remembered grid row.
        /// The steps run in this order: update, log, reload. Only NpgsqlException is caught and its
        /// message shown; any other exception leaves the method.
        /// </summary>
        private void saveSelectedNote()
        {
            if (LastSelectedRow != -1)
            {
                try
                {

                    NpgsqlCommand saveNote = new NpgsqlCommand("update zgloszenie set notka = @paramNotka where id = @id;");
                    saveNote.Parameters.Add("@paramNotka", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.Notka.Text;
                    // The key comes from the grid's id cell, not from a stored field, so
                    // LastSelectedRow must still point at the same row that loadSelectedNote read.
                    saveNote.Parameters.Add("@id", NpgsqlTypes.NpgsqlDbType.Integer).Value = this.grid.Rows[LastSelectedRow].Cells["id"].Value;

                    engineSQL.sql_query(saveNote);
                    // The grid has not been reloaded yet, so the notka cell still holds the old
                    // text and the log records both old and new values. Calling fillGrid first
                    // would lose the old value.
                    Global.add_log(Global.logged_user_id, "Zmieniono notkę zgłoszenia nr. " + this.grid.Rows[LastSelectedRow].Cells["id"].Value.ToString() + " z: (" + this.grid.Rows[LastSelectedRow].Cells["notka"].Value.ToString() + ") na: (" + this.Notka.Text + ")");
                    this.fillGrid();
                }
                catch(NpgsqlException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same update, log and reload sequence as saveSelectedNote, applied to the awaria table,
        /// the adnotacja column and the awariegrid. Here the try block also encloses the -1 check.
        /// </summary>
        private void saveSelectedAdnotacja()
        {
            try
            {
                if (LastAwariaSelectedRow != -1)
                {

                    NpgsqlCommand saveNote = new NpgsqlCommand("update awaria set adnotacja = @paramAdnotacja where id = @id;");
                    saveNote.Parameters.Add("@paramAdnotacja", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.aAdnotacja.Text;
                    saveNote.Parameters.Add("@id", NpgsqlTypes.NpgsqlDbType.Integer).Value = this.awariegrid.Rows[LastAwariaSelectedRow].Cells["id"].Value;

                    engineSQL.sql_query(saveNote);
                    // The old adnotacja is read from the grid cell before fillAwarieGrid replaces
                    // the rows.
                    Global.add_log(Global.logged_user_id, "Zmieniono adnotację awarii nr. " + this.awariegrid.Rows[LastAwariaSelectedRow].Cells["id"].Value.ToString() + " z: (" + this.awariegrid.Rows[LastAwariaSelectedRow].Cells["adnotacja"].Value.ToString() + ") na: (" + this.aAdnotacja.Text + ")");
                    this.fillAwarieGrid();
                }
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Copies the selected CKamera's numer and lokalizacja into the editors. With no selection
        /// the editors keep whatever they last held, and buttonDodajKamere_Click inserts those
        /// values.
        /// </summary>
        private void listaKamer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listaKamer.SelectedItems.Count == 1)
            {
                this.nrKamery.Value = (listaKamer.SelectedItem as CKamera).numer;
                this.lokalizacjaKamery.Text = (listaKamer.SelectedItem as CKamera).lokalizacja;
            }
        }

        /// <summary>
        /// Updates the selected camera with the editor values. Global.sprawdzCzySprawdzicTozsamosc
        /// runs before the selection check, so it runs even when nothing is selected.
        /// </summary>
        private void buttonZapiszZmianyKamery_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();

            if (this.listaKamer.SelectedItems.Count == 1)
            {
                try
                {
                    NpgsqlCommand editCamera = new NpgsqlCommand();
                    editCamera.CommandText = "update kamera set  nr = @nr, lokalizacja = @lokalizacja where id = @ID;";
                    // Casting the NumericUpDown's decimal Value to int drops any fractional part,
                    // for example 12.7 becomes 12.
                    editCamera.Parameters.Add("@nr", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.nrKamery.Value;
                    editCamera.Parameters.Add("@lokalizacja", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.lokalizacjaKamery.Text;
                    editCamera.Parameters.Add("@ID", NpgsqlTypes.NpgsqlDbType.Integer).Value = (listaKamer.SelectedItem as CKamera).id;
                    engineSQL.sql_query(editCamera);
                    // The CKamera in SelectedItem still carries its pre-edit numer and
                    // lokalizacja, so the log shows old -> new. This must happen before
                    // FillKameryListBox replaces the items.
                    Global.add_log(Global.logged_user_id, "Modyfikacja kamery nr: " + (this.listaKamer.SelectedItem as CKamera).numer + " - " + (this.listaKamer.SelectedItem as CKamera).lokalizacja + " -> " + this.nrKamery.Value.ToString() + " - " + this.lokalizacjaKamery.Text);

                    CKamera.FillKameryListBox(ref listaKamer);
                }
                catch (NpgsqlException)
                {
                    MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show("Zaznacz jaką kamerę chcesz wyedytować");
            }
        }

        /// <summary>
        /// Deletes the selected camera by id. With no selection nothing happens and no message
        /// appears. The log uses nrKamery, which holds the selected camera's number unless the user
        /// changed the editor after selecting.
        /// </summary>
        private void buttonUsunKamere_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            
            if (this.listaKamer.SelectedItems.Count == 1)
            { 
                try
            { 
                    NpgsqlCommand deleteCamera = new NpgsqlCommand("delete from kamera where id = @id;");
                    deleteCamera.Parameters.Add("@id", NpgsqlTypes.NpgsqlDbType.Integer).Value = (this.listaKamer.SelectedItem as CKamera).id;
                    engineSQL.sql_query(deleteCamera);
                    Global.add_log(Global.logged_user_id, "Usunięcie kamery nr. " + this.nrKamery.Value.ToString());
                  
                    CKamera.FillKameryListBox(ref listaKamer);
                }
                catch (NpgsqlException)
                {
                    // Any NpgsqlException is reported as the camera being referenced by existing
                    // entries. The list is not refilled on this path, so SelectedItem still names
                    // the camera.
                    MessageBox.Show("Nie można usunąć kamery: " + (this.listaKamer.SelectedItem as CKamera).ToString()+ "\nKamera ta jest użyta w istniejących zgłoszeniach.");
                }
            }
        }

        /// <summary>
        /// Inserts a new camera from the editor values, whatever is selected. The id column is not
        /// supplied, so the table's default provides it.
        /// </summary>
        private void buttonDodajKamere_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();

            try
            {
                NpgsqlCommand addCamera = new NpgsqlCommand("insert into kamera (nr, lokalizacja) values (@nr, @lokalizacja);");
                addCamera.Parameters.Add("@nr", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.nrKamery.Value;
                addCamera.Parameters.Add("@lokalizacja", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.lokalizacjaKamery.Text;
                engineSQL.sql_query(addCamera);

                CKamera.FillKameryListBox(ref listaKamer);
                Global.add_log(Global.logged_user_id, "Dodanie nowej kamery nr. " + this.nrKamery.Value.ToString());
            }
            catch (NpgsqlException)
            {
                MessageBox.Show("Nie udało się dodać kamery!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        /// <summary>
        /// Saves the selected operator's fields, including the admin level stored in the admin
        /// column.
        /// </summary>
        private void buttonZapiszZmianyOperatora_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();

            if (listaOperatorow.SelectedItems.Count == 1)
            {
                //sprawdzanie czy admin
                int adminValue = 0;
                if(cbAdmin.Checked) adminValue = 1;
                if ((listaOperatorow.SelectedItem as COperator).superUser && Global.superAdmin)
                {
                    adminValue = 2;
                }
                
                // The edit goes ahead unless the target is a superUser and the current user is not
                // superAdmin; that case only shows a message.
                if (!(listaOperatorow.SelectedItem as COperator).superUser || Global.superAdmin)
                {
                    try
                    {
                        NpgsqlCommand editOperator = new NpgsqlCommand();
                        editOperator.CommandText = "update operator set " +
                            " nr = @nr " +
                            ", login = @login " +
                            ", nazwa = @nazwa " +
                            ", konieczna_zmiana_hasla = @koniecznaZmianaHasla " +
                            ", admin = @adminValue " +
                            ", ukryty = @ukryty " +
                            "where id = @id " +
                            ";";
                        // nrOperatora.Value is passed as a decimal without the int cast the other
                        // handlers use, leaving the conversion to the Integer-typed parameter.
                        editOperator.Parameters.Add("@nr", NpgsqlTypes.NpgsqlDbType.Integer).Value = this.nrOperatora.Value;
                        editOperator.Parameters.Add("@login", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.loginOperatora.Text;
                        editOperator.Parameters.Add("@nazwa", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.nazwaOperatora.Text;
                        // CheckState converts to 0 for Unchecked, 1 for Checked and 2 for
                        // Indeterminate, so the stored flag follows those values.
                        editOperator.Parameters.Add("@koniecznaZmianaHasla", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.koniecznoscZmianyHaslaOperatora.CheckState;
                        editOperator.Parameters.Add("@adminValue", NpgsqlTypes.NpgsqlDbType.Integer).Value = adminValue;
                        editOperator.Parameters.Add("@ukryty", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.ukrytyOperator.CheckState;
                        editOperator.Parameters.Add("@id", NpgsqlTypes.NpgsqlDbType.Integer).Value = (listaOperatorow.SelectedItem as COperator).id;
                        engineSQL.sql_query(editOperator);
                        // The old nr, login and nazwa come from the COperator object, which the
                        // refill below has not yet replaced.
                        Global.add_log(Global.logged_user_id, "Modyfikacja operatora nr. " + (listaOperatorow.SelectedItem as COperator).nr
                        + " " + (listaOperatorow.SelectedItem as COperator).login + " - " + (listaOperatorow.SelectedItem as COperator).nazwa
                        + " -> " + this.nrOperatora.Value.ToString() + " " + this.loginOperatora.Text + " - " + this.nazwaOperatora.Text);
                        // This extra log entry is written whenever the box is checked at save
                        // time, even if the flag was already set.
                        if (this.koniecznoscZmianyHaslaOperatora.CheckState == CheckState.Checked)
                            Global.add_log(Global.logged_user_id, "Ustawiono konieczność zmiany hasła operatora nr.: " + (listaOperatorow.SelectedItem as COperator).nr);

                        COperator.FillOperatorzyListBox(ref listaOperatorow);
                    }
                    catch (NpgsqlException)
                    {
                        MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else MessageBox.Show("Nie możesz zmieniać ustawień super administratorom!");
            }
            else
            {
                MessageBox.Show("Zaznacz jakiego operatora chcesz wyedytować");
            }
        }

        /// <summary>
        /// Loads the selected COperator into the editors, including cbAdmin from isAdmin.
        /// buttonZapiszZmianyOperatora_Click later reads cbAdmin back to build adminValue.
        /// </summary>
        private void listaOperatorow_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listaOperatorow.SelectedItems.Count == 1)
            {
                this.nrOperatora.Value = (listaOperatorow.SelectedItem as COperator).nr;
                this.loginOperatora.Text = (listaOperatorow.SelectedItem as COperator).login;
                this.nazwaOperatora.Text = (listaOperatorow.SelectedItem as COperator).nazwa;
                this.koniecznoscZmianyHaslaOperatora.Checked = (listaOperatorow.SelectedItem as COperator).koniecznosc_zmiany_hasla;
                this.ukrytyOperator.Checked = (listaOperatorow.SelectedItem as COperator).ukryty;
                this.cbAdmin.Checked = (listaOperatorow.SelectedItem as COperator).isAdmin;
            }
        }

        /// <summary>
        /// Reloads a tab's data each time it is selected, choosing the branch by the tab's visible
        /// caption. A caption that matches none of these strings loads nothing. The grid and report
        /// tabs load directly, while each editing or settings tab calls
        /// Global.sprawdzCzySprawdzicTozsamosc first.
        /// </summary>
        private void tabs_Selected(object sender, TabControlEventArgs e)
        {
           
            if (e.TabPage.Text == "Zgłoszenia")
            {
                this.fillGrid();
            }

            else if (e.TabPage.Text == "Awarie")
            {
                this.fillAwarieGrid();
            }
            else if (e.TabPage.Text == "Rejestr")
            {
                this.fillRejestrGrid();
            }
            else if (e.TabPage.Text == "Edycja kamer")
            {
                Global.sprawdzCzySprawdzicTozsamosc();
                CKamera.FillKameryListBox(ref this.listaKamer);
            }
            else if (e.TabPage.Text == "Edycja operatorów")
            {
                Global.sprawdzCzySprawdzicTozsamosc();
                COperator.FillOperatorzyListBox(ref this.listaOperatorow);
            }
            else if (e.TabPage.Text == "Edycja komu zgłoszono")
            {
                Global.sprawdzCzySprawdzicTozsamosc();
                CKomuZgloszono.FillKomuZgloszonoListBox(ref this.listaKomuZgloszono);
            }
            else if (e.TabPage.Text == "Raporty")
            {
                Global.FillKameryCheckList(ref this.kamery);

                // Every camera is checked after the list is filled, so reports start with all
                // cameras included.
                for (int i = 0; i < this.kamery.Items.Count; i++) this.kamery.SetItemCheckState(i, CheckState.Checked); 

                setRaportyValues();
            }
            else if (e.TabPage.Text == "Edycja co zgłoszono")
            {
                Global.sprawdzCzySprawdzicTozsamosc();
                // The colour box is filled before the list so that
                // listaCoZgloszono_SelectedIndexChanged can find the item's colour in
                // kolorCoZgloszono.
                Global.FillKoloryBox(ref this.kolorCoZgloszono, false);

                CCoZgloszono.FillCoZgloszonoListBox(ref this.listaCoZgloszono);
                Global.FillKomuZgloszonoBox(ref this.komuZgloszonoDlaCoZgloszono, true);
            }
            else if (e.TabPage.Text == "Edycja typów awarii")
            {
                Global.sprawdzCzySprawdzicTozsamosc();
                CTypAwarii.FillTypAwariiListBox(ref this.listaTypowAwarii);
            }
            else if (e.TabPage.Text == "Data zamknięcia")
            {
                Global.sprawdzCzySprawdzicTozsamosc();
                // The closing date is shown in a 24-hour, year-first format.
                this.aktualnaDataZamkniecia.Text = Global.get_Data_Zamkniecia().ToString("yyyy-MM-dd HH:mm:ss");
            }
            else if(e.TabPage.Text == "Ustawienia")
            {
               Global.sprawdzCzySprawdzicTozsamosc();
               loadUstawienia();
            }
            
        }

        /// <summary>
        /// Reloads the settings through Global.loadUstawienia, then mirrors them into the controls.
        /// panelBvms is enabled only while cTagBvms is checked.
        /// </summary>
        private void loadUstawienia()
        {
           Global.loadUstawienia();
           this.cBvms.Checked = Global.bvms;
           this.cTagBvms.Checked = Global.tagiBvms;
           this.serverBvms.Text = Global.tagiBvmsServer;
           this.loginBvms.Text = Global.tagiBvmsLogin;
           
           if (!cTagBvms.Checked) this.panelBvms.Enabled = false;
           else this.panelBvms.Enabled = true;

           this.cLdap.Checked = Global.ldap;
           // Value is set to 60 and then to the stored value. If the stored value differs from 60,
           // the second assignment raises ValueChanged. A value outside the control's
           // Minimum..Maximum makes NumericUpDown throw ArgumentOutOfRangeException.
           this.cBlockTime.Value = 60;
           this.cBlockTime.Value = Global.czasPotwerdzeniaTozsamosci;
           // The save button is disabled after both assignments, so it starts off even if a
           // ValueChanged handler turned it on while loading.
           this.btnBlockTimeSave.Enabled = false;
        }

        /// <summary>
        /// Sets report defaults. The first report type is selected only when the list has items,
        /// because SelectedIndex 0 on an empty ComboBox throws. The komu and co lists are then
        /// refilled.
        /// </summary>
        private void setRaportyValues()
        {
            if(this.raportTyp.Items.Count > 0)
            this.raportTyp.SelectedIndex = 0;
            
            CKomuZgloszono.FillKomuZgloszonoListBox(ref this.cbKomuZgloszono);
            CCoZgloszono.FillCoZgloszonoListBox(ref this.cbCoZgloszono);
        }

        /// <summary>
        /// Sets default filters for the report browser and fills the lookup combo boxes. The date
        /// range covers the last 24 hours, with date1 set one day before now. LastSelectedRow is
        /// reset to -1. ZmienneZgloszeniaUstawione is set only after every control has its default.
        /// </summary>
        private void setTabPodgladArchiwum()
        {
            //domyslne ustawienia
            this.field1.SelectedIndex = 0;
            this.field2.SelectedIndex = 0;
            this.comparer1.SelectedIndex = 2;
            this.comparer2.SelectedIndex = 3;

            Global.FillKameryBox(ref this.fKamera);
            Global.FillOperatorzyBox(ref this.fOperator, true);
            Global.FillKomuZgloszonoBox(ref this.fKomu, true);
            Global.FillCoZgloszonoBox(ref this.fCo, true);

            Global.FillKoloryBox(ref this.fKolory, true);
            this.date1.Value = DateTime.Now.AddDays(-1);
            this.date2.Value = DateTime.Now;
            this.fChronione.SelectedIndex = 0;
            this.LastSelectedRow = -1;
            this.ZmienneZgloszeniaUstawione = true;
        }

        /// <summary>
        /// Same default setup for the failure browser. It fills the camera, operator and
        /// failure-type boxes, sets a 24-hour date range, and sets ZmienneAwariiUstawione last.
        /// </summary>
        private void setTabPodgladAwarii()
        {
            //domyslne ustawienia
            this.aSearch.SelectedIndex = 0;
            this.aField1.SelectedIndex = 0;
            this.aField2.SelectedIndex = 0;
            this.aComparer1.SelectedIndex = 2;
            this.aComparer2.SelectedIndex = 3;

            Global.FillKameryBox(ref this.awarieKameraBox);
            Global.FillOperatorzyBox(ref this.awarieOperatorBox, true);
            Global.FillTypAwariiBox(ref this.awarieTypBox);
            this.aDate1.Value = DateTime.Now.AddDays(-1);
            this.aDate2.Value = DateTime.Now;
            this.ZmienneAwariiUstawione = true;
        }

        /// <summary>
        /// Default setup for the log browser: comparer indexes, the operator box and a 24-hour
        /// range, with ZmienneRejestruUstawione set last.
        /// </summary>
        private void setTabPodgladRejestru()
        {
            //domyslne ustawienia
            this.rComparer1.SelectedIndex = 2;
            this.rComparer2.SelectedIndex = 3;


            Global.FillOperatorzyBox(ref this.rOperatorBox, true);
            this.rDate1.Value = DateTime.Now.AddDays(-1);
            this.rDate2.Value = DateTime.Now;
            this.ZmienneRejestruUstawione = true;
        }

        /// <summary>
        /// On a right-click over a data cell, selects that row and opens colorMenuStrip at the
        /// pointer. Header clicks report index -1 and are excluded. It records LastSelectedRow and
        /// the grid's first displayed row for use after a menu choice.
        /// </summary>
        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.Button == MouseButtons.Right)
            {
                grid.Rows[e.RowIndex].Selected = true;
                Rectangle r = grid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                // e.X and e.Y are relative to the clicked cell. Adding the cell rectangle's Left
                // and Top converts them to coordinates within the grid, which is the control the
                // menu is shown against.
                this.colorMenuStrip.Show((Control)sender, r.Left + e.X, r.Top + e.Y);
                this.LastSelectedRow = e.RowIndex;
                this.LastScrolledRow = grid.FirstDisplayedScrollingRowIndex;
            }

        }

        /// <summary>
        /// Creates an operator with a random password that is shown once in a message box. Only a
        /// hash from Security.GetMd5Hash is stored. The admin column is not in the insert, so
        /// cbAdmin has no effect here. A failed insert is also logged.
        /// </summary>
        private void buttonDodajNowegoOperatora_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();

            // Nine random bytes encode to exactly 12 Base64 characters with no '=' padding,
            // because 9 is a multiple of 3.
            byte[] randomBytes = new byte[9];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                rng.GetBytes(randomBytes);
            String newPass = Convert.ToBase64String(randomBytes);

            NpgsqlCommand addOper = new NpgsqlCommand();
            addOper.CommandText = "insert into operator (nr, login, nazwa, haslo, konieczna_zmiana_hasla, ukryty) values ( @nr,  @login,  @nazwa,  @haslo,  @zmianaHasla,  @ukryty);";
            addOper.Parameters.Add("@nr", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.nrOperatora.Value;
            addOper.Parameters.Add("@login", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.loginOperatora.Text;
            addOper.Parameters.Add("@nazwa", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.nazwaOperatora.Text;
            addOper.Parameters.Add("@haslo", NpgsqlTypes.NpgsqlDbType.Varchar).Value = Security.GetMd5Hash(Security.MD5Hash, newPass);
            addOper.Parameters.Add("@zmianaHasla", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.koniecznoscZmianyHaslaOperatora.CheckState;
            addOper.Parameters.Add("@ukryty", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.ukrytyOperator.CheckState;
            try
            {
                engineSQL.sql_query(addOper);
                // The password appears only after the insert succeeds. If the insert fails, the
                // generated value is discarded.
                MessageBox.Show("Wygenerowane hasło dla operatora: " + this.loginOperatora.Text + " to: " + newPass);
                COperator.FillOperatorzyListBox(ref this.listaOperatorow);
                Global.add_log(Global.logged_user_id, "Dodanie operatora nr. " + this.nrOperatora.Value.ToString()); 
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message);
                Global.add_log(Global.logged_user_id, "Nieudana próba dodania operatora nr. " + this.nrOperatora.Value.ToString()); 
            }
        }

        /// <summary>
        /// Deletes the selected operator unless it is a superUser. The list is refilled on every
        /// path, including refusal and failure. The log uses nrOperatora, which matches the
        /// selection unless the editor was changed.
        /// </summary>
        private void buttonUsunOperatora_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            
            if (this.listaOperatorow.SelectedItems.Count == 1)
            {
                if (!(this.listaOperatorow.SelectedItem as COperator).superUser)
                {
                    try
                    {
                        NpgsqlCommand deleteOper = new NpgsqlCommand("delete from operator where id = @id;");
                        deleteOper.Parameters.Add("@id", NpgsqlTypes.NpgsqlDbType.Integer).Value = (this.listaOperatorow.SelectedItem as COperator).id;
                        engineSQL.sql_query(deleteOper);
                        Global.add_log(Global.logged_user_id, "Usunięcie operatora nr. " + this.nrOperatora.Value.ToString());
                    }
                    catch (NpgsqlException)
                    {
                        // Any NpgsqlException is reported as the operator having earlier entries,
                        // matching the message used for cameras.
                        MessageBox.Show("Nie można usunąć operatora: " + (this.listaOperatorow.SelectedItem as COperator).ToShortString() + "\nOperator dodawał już wcześniej jakieś zgłoszenia.");
                    }
                }
                else MessageBox.Show("Nie możesz usuwać super administratorów!");

                COperator.FillOperatorzyListBox(ref this.listaOperatorow);
            }
        }

        /// <summary>
        /// Replaces the selected operator's password with a new random 12-character one. This is
        /// allowed for any non-superUser, and for a superUser only when it is the logged-in account
        /// (id equals Global.logged_user_id).
        /// </summary>
        private void buttonGenerujNoweHaslo_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            
            if (this.listaOperatorow.SelectedItems.Count == 1)
            {
                if (!(this.listaOperatorow.SelectedItem as COperator).superUser || (this.listaOperatorow.SelectedItem as COperator).id == Global.logged_user_id)
                {
                    byte[] randomBytes = new byte[9];
                    using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                    {
                        rng.GetBytes(randomBytes);
                    }
                    String newPass = Convert.ToBase64String(randomBytes);
                    String hash = Security.GetMd5Hash(Security.MD5Hash, newPass);

                    try
                    {
                        NpgsqlCommand setPass = new NpgsqlCommand("update operator set haslo = @haslo where id = @id;");
                        setPass.Parameters.Add("@haslo", NpgsqlTypes.NpgsqlDbType.Varchar).Value = hash;
                        setPass.Parameters.Add("@id", NpgsqlTypes.NpgsqlDbType.Integer).Value = (this.listaOperatorow.SelectedItem as COperator).id;
                        engineSQL.sql_query(setPass);
                        // The new password is shown only after the update succeeds. The log
                        // written after it records the operator but not the password.
                        MessageBox.Show("Wygenerowane hasło dla operatora: " + (this.listaOperatorow.SelectedItem as COperator).ToShortString() + " to: " + newPass);
                        newPass = "";
                        hash = "";
                        Global.add_log(Global.logged_user_id, "Wygenerowanie nowego hasła dla operatora: " + (listaOperatorow.SelectedItem as COperator).ToShortString());
                        COperator.FillOperatorzyListBox(ref this.listaOperatorow);
                    }
                    catch (NpgsqlException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
                else MessageBox.Show("Nie możesz zmieniać hasła super administratorom!");
            }
            else
            {
                MessageBox.Show("Zaznacz jakiego operatora chcesz wyedytować");
            }
        }

        /// <summary>
        /// Button handler that saves the note in Notka to the remembered zgloszenie row.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
               saveSelectedNote();
        }

        /// <summary>
        /// Each of these filter controls reloads the report grid as soon as its value changes.
        /// </summary>
        private void NOTcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.fillGrid();
        }

        private void szukanyTekst_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillGrid();
        }

        private void fKolory_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fillGrid();
        }

        /// <summary>
        /// The colour filter combo is usable only while its checkbox is checked. The grid reloads
        /// either way, so the filter is applied or dropped at once.
        /// </summary>
        private void fKoloryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked) this.fKolory.Enabled = true;
            else this.fKolory.Enabled = false;
            

            this.fillGrid();
        }

        /// <summary>
        /// Inserts a komu_zgloszono entry from the institution editors. The list is refilled before
        /// the log, and the log reads the editor text, not a list item.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();

            try
            {
                NpgsqlCommand addKomu = new NpgsqlCommand();
                addKomu.CommandText = "insert into komu_zgloszono (kolejnosc, nazwa, nazwa_pelna, ukryty) values ( @kolejnosc,  @nazwa,  @nazwaPelna,  @ukryty);";
                addKomu.Parameters.Add("@kolejnosc", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.kolejnoscKomuZgloszono.Value;
                addKomu.Parameters.Add("@nazwa", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.nazwaInstytucji.Text;
                addKomu.Parameters.Add("@nazwaPelna", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.pelnaNazwaInstytucji.Text;
                addKomu.Parameters.Add("@ukryty", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.ukrytyKomuZgloszono.CheckState;

                engineSQL.sql_query(addKomu);
                CKomuZgloszono.FillKomuZgloszonoListBox(ref this.listaKomuZgloszono);

                Global.add_log(Global.logged_user_id, "Dodanie pozycji komu_zgloszono: " + this.nazwaInstytucji.Text + " - " + this.pelnaNazwaInstytucji.Text);

            }
            catch (NpgsqlException)
            {
                MessageBox.Show("Nie udało się dodać pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the selected CKomuZgloszono into the institution editors, which button5_Click and
        /// button3_Click later read.
        /// </summary>
        private void listaKomuZgloszono_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listaKomuZgloszono.SelectedItems.Count == 1)
            {
                this.nazwaInstytucji.Text = (listaKomuZgloszono.SelectedItem as CKomuZgloszono).nazwa;
                this.pelnaNazwaInstytucji.Text = (listaKomuZgloszono.SelectedItem as CKomuZgloszono).pelnaNazwa;
                this.kolejnoscKomuZgloszono.Value = (listaKomuZgloszono.SelectedItem as CKomuZgloszono).kolejnosc;
                this.ukrytyKomuZgloszono.Checked = (listaKomuZgloszono.SelectedItem as CKomuZgloszono).ukryty;
            }
        }

        /// <summary>
        /// Deletes the selected komu_zgloszono entry by id. The log text comes from the editors,
        /// which hold the selected entry's names unless they were edited afterwards.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            
            if (this.listaKomuZgloszono.SelectedItems.Count == 1)
            {
                try
            {
                    NpgsqlCommand deleteKomu = new NpgsqlCommand("delete from komu_zgloszono where id = @id;");
                    deleteKomu.Parameters.Add("@id", NpgsqlTypes.NpgsqlDbType.Integer).Value = (this.listaKomuZgloszono.SelectedItem as CKomuZgloszono).id;
                    engineSQL.sql_query(deleteKomu);
                    Global.add_log(Global.logged_user_id, "Usunięcie pozycji komu_zgloszono: " + this.nazwaInstytucji.Text + " - " + this.pelnaNazwaInstytucji.Text);
                    CKomuZgloszono.FillKomuZgloszonoListBox(ref this.listaKomuZgloszono);
                }
                catch (NpgsqlException)
                {
                    // Any NpgsqlException is reported as the entry being used by an existing
                    // report, and the list is not refilled on this path.
                    MessageBox.Show("Nie można usunąć: " + (this.listaKomuZgloszono.SelectedItem as CKomuZgloszono).ToShortString() + "\nOperator dodawał już wcześniej zgłoszenie, które tego używało.");
                }
                
            }
        }

        /// <summary>
        /// Updates the selected komu_zgloszono entry. The old names come from the list item and the
        /// new ones from the editors, and the log is written before the refill replaces the item.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            
            if (this.listaKomuZgloszono.SelectedItems.Count == 1)
            {
                try
            {
                    NpgsqlCommand editKomu = new NpgsqlCommand();
                    editKomu.CommandText = "update komu_zgloszono set " +
                    " nazwa = @nazwa, nazwa_pelna = @nazwaPelna, kolejnosc = @kolejnosc, ukryty = @ukryty where id = @ID;";
                    editKomu.Parameters.Add("@nazwa", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.nazwaInstytucji.Text;
                    editKomu.Parameters.Add("@nazwaPelna", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.pelnaNazwaInstytucji.Text;
                    editKomu.Parameters.Add("@kolejnosc", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.kolejnoscKomuZgloszono.Value;
                    editKomu.Parameters.Add("@ukryty", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)this.ukrytyKomuZgloszono.CheckState;
                    editKomu.Parameters.Add("@ID", NpgsqlTypes.NpgsqlDbType.Integer).Value = (listaKomuZgloszono.SelectedItem as CKomuZgloszono).id;
                    engineSQL.sql_query(editKomu);
                    Global.add_log(Global.logged_user_id, "Modyfikacja istniejącej pozycji komu_zgłoszono: " + (listaKomuZgloszono.SelectedItem as CKomuZgloszono).nazwa + " - " + (listaKomuZgloszono.SelectedItem as CKomuZgloszono).pelnaNazwa + " ->" + this.nazwaInstytucji.Text + " - " + this.pelnaNazwaInstytucji.Text);
                    CKomuZgloszono.FillKomuZgloszonoListBox(ref this.listaKomuZgloszono);
                }
                catch (NpgsqlException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
                MessageBox.Show("Zaznacz jaką pozycję chcesz edytować");
            }
        }

        /// <summary>
        /// Loads the selected CCoZgloszono into the editors. Kolor.FindKolor gives the index of its
        /// colour in kolorCoZgloszono, and the preview panel gets the colour's r, g, b values at
        /// full opacity (alpha 255). The item's id selects which categories fill
        /// listaKomuZgloszonoDlaCoZgloszono.
        /// </summary>
        private void listaCoZgloszono_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listaCoZgloszono.SelectedItems.Count == 1)
            {
                this.nazwaCoZgloszono.Text = (this.listaCoZgloszono.SelectedItem as CCoZgloszono).nazwa;
                this.kolorCoZgloszono.SelectedIndex = Kolor.FindKolor((this.listaCoZgloszono.SelectedItem as CCoZgloszono).kolor, ref this.kolorCoZgloszono);
                this.kolor.BackColor = Color.FromArgb(255,(this.listaCoZgloszono.SelectedItem as CCoZgloszono).kolor.r, (this.listaCoZgloszono.SelectedItem as CCoZgloszono).kolor.g, (this.listaCoZgloszono.SelectedItem as CCoZgloszono).kolor.b);
               
                this.kolejnoscCoZgloszono.Value = (this.listaCoZgloszono.SelectedItem as CCoZgloszono).kolejnosc;
                this.ukrytyCoZgloszono.Checked = (this.listaCoZgloszono.SelectedItem as CCoZgloszono).ukryty;
                CKategorieUI.FillKategorieUIListBox(ref this.listaKomuZgloszonoDlaCoZgloszono, (this.listaCoZgloszono.SelectedItem as CCoZgloszono).id);
            }
        }

        /// <summary>
        /// Inserts a co_zgloszono entry. The colour is stored as the id of the Kolor selected in
        /// kolorCoZgloszono, so a colour must be selected. The parameters are built before the try
        /// block, so only the query and the refill are covered by the NpgsqlException handler.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            
            NpgsqlCommand addCo = new NpgsqlCommand();
            addCo.CommandText = "insert into co_zgloszono (nazwa, kolor, kolejnosc, ukryty) values (@nazwa, @kolor, @kolejnosc, @ukryty);";

            addCo.Parameters.Add("@nazwa", NpgsqlTypes.NpgsqlDbType.Varchar).Value = this.nazwaCoZgloszono.Text;
            addCo.Parameters.Add("@kolor", NpgsqlTypes.NpgsqlDbType.Integer).Value = (kolorCoZgloszono.SelectedItem as Kolor).id;
            addCo.Parameters.Add("@kolejnosc", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)kolejnoscCoZgloszono.Value;
            addCo.Parameters.Add("@ukryty", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)ukrytyCoZgloszono.CheckState;
            

            try
            {
                engineSQL.sql_query(addCo);
                CCoZgloszono.FillCoZgloszonoListBox(ref this.listaCoZgloszono);
                Global.add_log(Global.logged_user_id, "Dodanie pozycji co_zgloszono: " + nazwaCoZgloszono.Text);

            }
            catch (NpgsqlException)
            {
                MessageBox.Show("Nie udało się dodać pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
