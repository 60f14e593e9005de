/*
 * Event handlers for the settings tabs of the admin form keep PostgreSQL tables in step with the
 * on-screen controls. Most write handlers call Global.sprawdzCzySprawdzicTozsamosc first and then
 * run SQL through engineSQL. After a change they refill the affected list boxes and write an audit
 * entry through Global.add_log. Settings that live in the key/value table info are read back or
 * upserted by key, and the matching Global field is updated only after the database call succeeds.
 * Double-click handlers open a camera in playback on the remote video client through
 * RemoteClientApi and seek to the time in the selected grid row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using Ixdalin.Vms.SDK;
using System.Threading;
using System.DirectoryServices.AccountManagement;

namespace Stat4cctv
{
    public partial class FormAdmin : Form
    {
        static string carrot = "--> ";
        
        /// <summary>
        /// Saves edits to the selected failure type, and only when exactly one item is selected.
        /// The name goes in as a parameter. The hidden flag is the integer value of CheckState:
        /// Unchecked gives 0, Checked gives 1, and Indeterminate gives 2.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            if (listaTypowAwarii.SelectedItems.Count == 1)
            {
                using (var nonquery = new NpgsqlCommand())
                {
                    nonquery.CommandText = "update typ_awarii set nazwa = @nazwa, ukryty = " + (int)checkBoxUkryty.CheckState + " where id = " + (listaTypowAwarii.SelectedItem as CTypAwarii).id + ";";
                    nonquery.Parameters.Add("@nazwa", NpgsqlTypes.NpgsqlDbType.Varchar).Value = nazwaTypu.Text;
                    try
                    {
                        engineSQL.sql_query(nonquery);
                        // The old name is read from the selected item before the list is refilled,
                        // so the log shows both names, for example "A -> B".
                        Global.add_log(Global.logged_user_id, "Modyfikacja typu awarii: " + (listaTypowAwarii.SelectedItem as CTypAwarii).nazwa + " -> " + nazwaTypu.Text);
                        // Two controls are refilled: the list on this tab and the failure-type
                        // combo box used elsewhere on the form.
                        CTypAwarii.FillTypAwariiListBox(ref listaTypowAwarii);
                        Global.FillTypAwariiBox(ref awarieTypBox);
                    }
                    catch (NpgsqlException )
                    {
                        // Any NpgsqlException leaves both lists unrefreshed and writes no log
                        // entry, because the refill and log calls sit after the query inside the
                        // try block.
                        MessageBox.Show("Nie udało się zmienić danych!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
                MessageBox.Show("Zaznacz jaką pozycję chcesz edytować", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Copies the selected type's name and hidden flag into the edit controls, so an edit or
        /// add starts from the current values.
        /// </summary>
        private void listaTypowAwarii_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listaTypowAwarii.SelectedItems.Count == 1)
            {
                nazwaTypu.Text = (listaTypowAwarii.SelectedItem as CTypAwarii).nazwa;
                checkBoxUkryty.Checked = (listaTypowAwarii.SelectedItem as CTypAwarii).ukryty;
            }
        }

        /// <summary>
        /// Inserts a new failure type from the name box and the hidden checkbox. No selection is
        /// needed, and the same name can be added more than once unless the database refuses it.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            try
            {
                using (var insertQuery = new NpgsqlCommand())
                {
                    insertQuery.CommandText = "insert into typ_awarii (nazwa, ukryty) values (@nazwa, " + (int)checkBoxUkryty.CheckState + ");";
                    insertQuery.Parameters.Add("@nazwa", NpgsqlTypes.NpgsqlDbType.Varchar).Value = nazwaTypu.Text;
                    engineSQL.sql_query(insertQuery);
                }
                CTypAwarii.FillTypAwariiListBox(ref listaTypowAwarii);
                // The log uses the name box text after the refill. The refill changes only the
                // list, so the text logged is the one that was inserted.
                Global.add_log(Global.logged_user_id, "Dodanie typu awarii: " + nazwaTypu.Text);
                Global.FillTypAwariiBox(ref awarieTypBox);
            }
            catch (NpgsqlException  )
            {
                MessageBox.Show("Nie udało się dodać pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the selected failure type by id. Any NpgsqlException, such as a refusal because
        /// rows still refer to it, is reported as the type being in use.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            if (listaTypowAwarii.SelectedItems.Count == 1)
            {
                try
                {
                    engineSQL.sql_query("delete from typ_awarii where id = " + (listaTypowAwarii.SelectedItem as CTypAwarii).id + ";");
                    // The log takes the name from the edit box, not from the deleted item. It
                    // names the deleted type only while the box still matches the selection.
                    Global.add_log(Global.logged_user_id, "Usunięcie typu awarii: " + nazwaTypu.Text);
                    CTypAwarii.FillTypAwariiListBox(ref listaTypowAwarii);
                    Global.FillTypAwariiBox(ref awarieTypBox);
                    
                }
                catch (NpgsqlException )
                {
                    MessageBox.Show("Nie można usunąć: " + (listaTypowAwarii.SelectedItem as CTypAwarii).ToShortString() + "\nOperator dodawał już wcześniej zgłoszenie, które tego używało.");
                }
            }
        }

        /// <summary>
        /// The button and the Enter key in the note box both go through saveSelectedAdnotacja, so
        /// saving behaves the same either way.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            saveSelectedAdnotacja();
        }

        private void aAdnotacja_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                saveSelectedAdnotacja();
        }

        /// <summary>
        /// Remembers the index of the single selected failure row so the note can be loaded and
        /// saved against it. With zero or several rows selected, it stores -1.
        /// </summary>
        private void awariegrid_Click(object sender, EventArgs e)
        {
            if (awariegrid.SelectedRows.Count == 1)
            {
                LastAwariaSelectedRow = awariegrid.SelectedRows[0].Index;
                loadAwariaSelectedNote();
            }
            else
                LastAwariaSelectedRow = -1;
        }

        private void aSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillAwarieGrid();   
        }

        private void fID_ValueChanged_1(object sender, EventArgs e)
        {
            fillGrid();    
        }

        /// <summary>
        /// Loads the comments for the selected row's id into gridKomentarze, and only when exactly
        /// one row is selected.
        /// </summary>
        private void grid_SelectionChanged(object sender, EventArgs e)
        {
            if (grid.SelectedRows.Count == 1)
            {
                
                Global.fillKomentarzeBox(grid.SelectedRows[0].Cells["id"].Value, ref gridKomentarze);
            }
        }

        /// <summary>
        /// Opens the selected row's main camera in playback on the local client and seeks to the
        /// event time. With no selected row, it falls back to camera number 0 and the current time.
        /// </summary>
        private void grid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            string kameraTMP = "0";
            DateTime dataTMP = DateTime.Now;
            if (grid.SelectedRows.Count > 0)
            {
                kameraTMP = grid.SelectedRows[0].Cells["Kamera główna"].Value.ToString();
                // The event date is parsed from the cell's string form, so it depends on the
                // current culture's date format.
                dataTMP = DateTime.Parse(grid.SelectedRows[0].Cells["Data zdarzenia"].Value.ToString());

                addToLog("Kamera: " + kameraTMP);
                addToLog("Data: " + dataTMP);
            }
            try
            {
                // Connects to the client at localhost:5394 with the credentials stored in Global.
                // Any exception, including a parse error above, ends up in the same log message in
                // the catch block.
                RemoteClientApi bvmsRemote = new RemoteClientApi("localhost:5394", Global.bvmsLogin, Global.bvmsPassword);
                Camera camera = bvmsRemote.CameraManager.GetCameraByLogicalNumber(int.Parse(kameraTMP));
                if (bvmsRemote.ApplicationManager.IsInLiveMode())
                    bvmsRemote.ApplicationManager.SwitchToPlayback();
                // Waits 2 s after switching to playback, then polls the pane up to 5 more times at
                // 2 s each. That is at most 2 + 5 × 2 = 12 s on the UI thread, and the form does
                // not respond meanwhile.
                Thread.Sleep(2000);
                var imagePane = new ImagePane(1, 1);
                bvmsRemote.ContentManager.DisplayCamera(imagePane, camera);
                int loadTries = 0;
                while (bvmsRemote.ContentManager.IsImagePaneEmpty(imagePane) && loadTries < 5)
                {
                    Thread.Sleep(2000);
                    loadTries++;
                }
                // Seeks after the wait loop, so the camera has had a chance to fill the pane
                // before the position is set.
                bvmsRemote.TimelineManager.SetCurrentPosition(dataTMP);
            }
            catch (Exception)
            {
                addToLog("Błąd połaczenia z bvms. Podano błędne dane przy logowaniu.");
            }
        }

        /// <summary>
        /// Changes the closing date. The old value is parsed from the label before it is
        /// overwritten, so the log entry holds both dates in yyyy-MM-dd HH:mm:ss format.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            DateTime staraData = DateTime.Parse(aktualnaDataZamkniecia.Text);
            Global.set_Data_Zamkniecia(dataZamkniecia.Value);
            // The label is refilled from Global.get_Data_Zamkniecia rather than from the picker,
            // so it shows the value that was actually stored.
            aktualnaDataZamkniecia.Text = Global.get_Data_Zamkniecia().ToString("yyyy-MM-dd HH:mm:ss");

            Global.add_log(Global.logged_user_id, "Zmieniono datę zamknięcia z: " + staraData.ToString("yyyy-MM-dd HH:mm:ss") + " na: " + Global.get_Data_Zamkniecia().ToString("yyyy-MM-dd HH:mm:ss"));
        }

        private void grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(e.Exception.Message);            
        }

        /// <summary>
        /// Stores the checkbox in info under key 'bvms' as the text '1' or '0'. Global.bvms changes
        /// only when the update does not throw, so after an error the checkbox and the global value
        /// can differ.
        /// </summary>
        private void cBvms_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cBvms.Checked)
                {
                    engineSQL.sql_query("update info set wartosc = '1' where klucz = 'bvms';");
                }
                else
                {
                    engineSQL.sql_query("update info set wartosc = '0' where klucz = 'bvms';");
                }
                Global.bvms = cBvms.Checked;
            }
            catch (NpgsqlException)
            {
                MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as the 'bvms' handler, for key 'ldap' and Global.ldap.
        /// </summary>
        private void cLdap_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cLdap.Checked)
                {
                    engineSQL.sql_query("update info set wartosc = '1' where klucz = 'ldap';");
                }
                else
                {
                    engineSQL.sql_query("update info set wartosc = '0' where klucz = 'ldap';");
                }
                Global.ldap = cLdap.Checked;
            }
            catch (NpgsqlException)
            {
                MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Clears the sid of the selected operator by setting it to an empty string, then refills
        /// the operator list. With no single selection, nothing happens.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            if (listaOperatorow.SelectedItems.Count == 1)
            {
                try
                {
                    engineSQL.sql_query("update operator set sid = '' where id = " + (listaOperatorow.SelectedItem as COperator).id + ";");
                    COperator.FillOperatorzyListBox(ref listaOperatorow);
                }
                catch (NpgsqlException)
                {
                    MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button23_Click(object sender, EventArgs e)
        {
            Global.openKluczFile();
        }

        /// <summary>
        /// Writes block_time to info only when the value differs from the global. Either way it
        /// then copies the value into Global.czasPotwerdzeniaTozsamosci and disables the button
        /// until the value changes again.
        /// </summary>
        private void btnBlockTimeSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (cBlockTime.Value != Global.czasPotwerdzeniaTozsamosci)
                    engineSQL.sql_query("update info set wartosc = '" + cBlockTime.Value + "' where klucz = 'block_time';");
                Global.czasPotwerdzeniaTozsamosci = (int)cBlockTime.Value;
                btnBlockTimeSave.Enabled = false;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Enables the save button only while the control's value differs from the stored global,
        /// for example 15 against 10.
        /// </summary>
        private void cBlockTime_ValueChanged(object sender, EventArgs e)
        {
            if (cBlockTime.Value != Global.czasPotwerdzeniaTozsamosci)
                btnBlockTimeSave.Enabled = true;
            else
                btnBlockTimeSave.Enabled = false;
        }

        

        /// <summary>
        /// The key handler repeats the ValueChanged check, so the button state also follows key
        /// presses.
        /// </summary>
        private void cBlockTime_KeyUp(object sender, KeyEventArgs e)
        {
            if (cBlockTime.Value != Global.czasPotwerdzeniaTozsamosci)
                btnBlockTimeSave.Enabled = true;
            else
                btnBlockTimeSave.Enabled = false;
        }

        private void grid_DoubleClick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Upserts three info keys in order: login, server, password. Each is checked with a
        /// select, then inserted with the fixed date '2000-01-01' or updated. An exception at any
        /// key stops the rest, and keys already written stay written.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            try
            {
                bool istnieje = false;
                using (NpgsqlDataReader dr = engineSQL.sql_readDR("select klucz, wartosc from info where klucz = 'tagiBvmsLogin';"))
                {
                    if (!dr.HasRows)
                        istnieje = false;
                    else
                        istnieje = true;
                    // The reader is closed before the next command runs on engineSQL, which keeps
                    // only one open reader at a time.
                    dr.Close();
                }
                if (!istnieje)
                {
                    using (var insertQuery = new NpgsqlCommand())
                    {
                        insertQuery.CommandText = "insert into info (klucz, wartosc, data) values ('tagiBvmsLogin', @paramWartosc, '2000-01-01');";
                        insertQuery.Parameters.Add("@paramWartosc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = loginBvms.Text;
                        engineSQL.sql_query(insertQuery);
                    }
                }
                else
                {
                    using (var updateQuery = new NpgsqlCommand())
                    {
                        updateQuery.CommandText = "update info set wartosc = @paramWartosc where klucz = 'tagiBvmsLogin';";
                        updateQuery.Parameters.Add("@paramWartosc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = loginBvms.Text;
                        engineSQL.sql_query(updateQuery);
                    }
                }
                using (NpgsqlDataReader dr = engineSQL.sql_readDR("select klucz, wartosc from info where klucz = 'tagiBvmsServer';"))
                {
                    if (!dr.HasRows)
                        istnieje = false;
                    else
                        istnieje = true;
                    dr.Close();
                }
                if (!istnieje)
                {
                    using (var insertQuery = new NpgsqlCommand())
                    {
                        insertQuery.CommandText = "insert into info (klucz, wartosc, data) values ('tagiBvmsServer', @paramWartosc, '2000-01-01');";
                        insertQuery.Parameters.Add("@paramWartosc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = serverBvms.Text;
                        engineSQL.sql_query(insertQuery);
                    }
                }
                else
                {
                    using (var updateQuery = new NpgsqlCommand())
                    {
                        updateQuery.CommandText = "update info set wartosc = @paramWartosc where klucz = 'tagiBvmsServer';";
                        updateQuery.Parameters.Add("@paramWartosc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = serverBvms.Text;
                        engineSQL.sql_query(updateQuery);
                    }
                }
                using (NpgsqlDataReader dr = engineSQL.sql_readDR("select klucz, wartosc from info where klucz = 'tagiBvmsHaslo';"))
                {
                    if (!dr.HasRows)
                        istnieje = false;
                    else
                        istnieje = true;
                    dr.Close();
                }
                if (!istnieje)
                {
                    using (var insertQuery = new NpgsqlCommand())
                    {
                        insertQuery.CommandText = "insert into info (klucz, wartosc, data) values ('tagiBvmsHaslo', @paramWartosc, '2000-01-01');";
                        insertQuery.Parameters.Add("@paramWartosc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = hasloBvms.Text;
                        engineSQL.sql_query(insertQuery);
                        // The password box is cleared only after the write succeeds. After a
                        // failure the typed text stays in the box.
                        hasloBvms.Text = "";
                    }
                }
                else
                {
                    using (var updateQuery = new NpgsqlCommand())
                    {
                        updateQuery.CommandText = "update info set wartosc = @paramWartosc where klucz = 'tagiBvmsHaslo';";
                        updateQuery.Parameters.Add("@paramWartosc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = hasloBvms.Text;
                        engineSQL.sql_query(updateQuery);
                        hasloBvms.Text = "";
                    }
                }
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the 'tagiBvms' row in info in step with the checkbox and enables panelBvms to
        /// match. If the row is missing, it is created as '0' and the box is forced unchecked.
        /// </summary>
        private void cTagBvms_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                bool istnieje = false;
                using (NpgsqlDataReader dr = engineSQL.sql_readDR("select klucz, wartosc from info where klucz = 'tagiBvms';"))
                {
                    if (dr.HasRows)
                        istnieje = true;
                    dr.Close();
                }
                if (!istnieje)
                {
                    using (var insertQuery = new NpgsqlCommand())
                    {
                        insertQuery.CommandText = "insert into info (klucz, wartosc, data) values ('tagiBvms', '0', '2000-01-01');";
                        engineSQL.sql_query(insertQuery);
                    }
                    // If the box was checked, unchecking it here raises CheckedChanged again. On
                    // that second pass the row exists, so the update branch writes '0'.
                    cTagBvms.CheckState = CheckState.Unchecked;
                    panelBvms.Enabled = false;
                }
                else
                {
                    if (cTagBvms.Checked)
                    {
                        // Here sql_query is used as a success flag: a false result shows the
                        // message, but the panel state still follows the checkbox.
                        if (!engineSQL.sql_query("update info set wartosc = '1' where klucz = 'tagiBvms';"))
                            MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        panelBvms.Enabled = true;
                    }
                    else
                    {
                        if (!engineSQL.sql_query("update info set wartosc = '0' where klucz = 'tagiBvms';"))
                            MessageBox.Show("Nie udało się zmienić pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        panelBvms.Enabled = false;
                    }
                }
                // The global takes the final checkbox state, which after a row was created is
                // always unchecked.
                Global.tagiBvms = cTagBvms.Checked;
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void tagOsm_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillTagiGrid();
        }

        private void tagKamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillTagiGrid();
        }

        /// <summary>
        /// The checkbox enables or disables the matching filter combo. The grid is refilled either
        /// way, so the filter is applied or dropped at once.
        /// </summary>
        private void cbTagOsm_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
                tagOsm.Enabled = true;
            else
                tagOsm.Enabled = false;
            fillTagiGrid();
        }

        private void cbTagKamera_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
                tagKamera.Enabled = true;
            else
                tagKamera.Enabled = false;
            fillTagiGrid();
        }

        private void tagComparer1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillTagiGrid();

        }
        private void dataOd_ValueChanged(object sender, EventArgs e)
        {
            fillTagiGrid();
        }

        /// <summary>
        /// The second comparer and end date are usable only while this box is checked, and the grid
        /// is refilled to apply or drop the second condition.
        /// </summary>
        private void tagAndOr_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
            {
                tagComparer2.Enabled = true;
                dataDo.Enabled = true;
            }
            else
            {
                tagComparer2.Enabled = false;
                dataDo.Enabled = false;
            }
            fillTagiGrid();
        }

        private void tagComparer2_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillTagiGrid();
        }

        private void dataDo_ValueChanged(object sender, EventArgs e)
        {
            fillTagiGrid();
        }


        /// <summary>
        /// Sets the selection colours to the normal cell colours, so selecting a row does not
        /// recolour it. RowPostPaint shows the selection as a border instead.
        /// </summary>
        private void tagigrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        /// <summary>
        /// Draws a 2-pixel black border around each selected row. The rectangle is shrunk by 1
        /// pixel in width and height so the right and bottom edges stay inside the row; for
        /// example, 0,20,300,22 becomes 0,20,299,21.
        /// </summary>
        private void tagigrid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (dgv.Rows[e.RowIndex].Selected)
            {
                Rectangle rect = dgv.GetRowDisplayRectangle(e.RowIndex, false);
                Rectangle newRect = new Rectangle(rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
                ControlPaint.DrawBorder(e.Graphics, newRect, Color.Black, 2, ButtonBorderStyle.Solid,
                                        Color.Black, 2, ButtonBorderStyle.Solid,
                                        Color.Black, 2, ButtonBorderStyle.Solid,
                                        Color.Black, 2, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Like the main grid's double-click, but it connects to Global.tagiBvmsServer and takes
        /// the camera number from the "kamera" cell and the time from "datatagowania". It also
        /// waits up to 12 s while the pane loads.
        /// </summary>
        private void tagigrid_DoubleClick(object sender, EventArgs e)
        {
            if (tagigrid.SelectedRows.Count == 1)
            {
                try
                {
                    RemoteClientApi bvmsRemote = new RemoteClientApi(Global.tagiBvmsServer, Global.bvmsLogin, Global.bvmsPassword);
                    Camera camera = bvmsRemote.CameraManager.GetCameraByLogicalNumber(int.Parse(tagigrid.SelectedRows[0].Cells["kamera"].Value.ToString()));
                    if (bvmsRemote.ApplicationManager.IsInLiveMode())
                        bvmsRemote.ApplicationManager.SwitchToPlayback();
                    Thread.Sleep(2000);
                    var imagePane = new ImagePane(1, 1);
                    bvmsRemote.ContentManager.DisplayCamera(imagePane, camera);
                    int loadTries = 0;
                    while (bvmsRemote.ContentManager.IsImagePaneEmpty(imagePane) && loadTries < 5)
                    {
                        Thread.Sleep(2000);
                        loadTries++;
                    }
                    bvmsRemote.TimelineManager.SetCurrentPosition(DateTime.Parse(tagigrid.SelectedRows[0].Cells["datatagowania"].Value.ToString()));
                }
                catch (Exception)
                {
                    MessageBox.Show("Błąd połaczenia z BVMS.");
                }
            }
        }

        /// <summary>
        /// Shows the chosen colour as a swatch, fully opaque with alpha 255, from the item's r, g
        /// and b. It acts only when a Kolor item is selected.
        /// </summary>
        private void kolorCoZgloszono_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (kolorCoZgloszono.SelectedIndex != -1 && kolorCoZgloszono.SelectedItem is Kolor)
            {
                kolor.BackColor = Color.FromArgb(255, (kolorCoZgloszono.SelectedItem as Kolor).r, (kolorCoZgloszono.SelectedItem as Kolor).g, (kolorCoZgloszono.SelectedItem as Kolor).b);

            }
        }

        /// <summary>
        /// Fills listaKamerZBVMS with cameras from the local client, sorted by name, that are not
        /// yet in listaKamer. A camera counts as present when its logical number is already listed.
        /// An empty result means the list is up to date.
        /// </summary>
        private void button27_Click(object sender, EventArgs e)
        {
            try
            {
                RemoteClientApi bvmsRemote = new RemoteClientApi("localhost:5394", Global.bvmsLogin, Global.bvmsPassword);
                IList<DeviceInfo<Camera>> kameryBvms = bvmsRemote.CameraManager.GetCameraInfoList();
                kameryBvms = kameryBvms.OrderBy(x => x.Name).ToList();

                listaKamerZBVMS.Items.Clear();
                for (int i = 0; i < kameryBvms.Count; ++i)
                {
                    // GetLogicalNumber is called twice per camera: once for the check and once to
                    // build the CKamera.
                    if (!ifKameraOnTheList(bvmsRemote.CameraManager.GetLogicalNumber(kameryBvms[i].Device), ref listaKamer))
                        listaKamerZBVMS.Items.Add(new CKamera(kameryBvms[i].Name, bvmsRemote.CameraManager.GetLogicalNumber(kameryBvms[i].Device)));
                }
                if (listaKamerZBVMS.Items.Count == 0)
                    MessageBox.Show("Lista kamer jest aktualna.", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                // Any exception, from connecting, listing or comparing, leads to this one message.
                MessageBox.Show("Błąd podczas importu kamer z BVMS. \nProgram BVMS musi być włączony na tym samym komputerze. \nPodczas włączania okna Administracyjnego należy podać poprawny login i hasło do BVMS. \nMusi być także włączona opcja 'Pokaż okno logowania do integracji z programem BVMS' w Ustawieniach." );
            }
        }

        /// <summary>
        /// Linear scan by camera number that returns true on the first match. It returns false for
        /// an empty list, and every item must be a CKamera.
        /// </summary>
        private bool ifKameraOnTheList(int nr, ref ListBox lista)
        {
            for (int i = 0; i < lista.Items.Count; ++i)
            {
                if ((lista.Items[i] as CKamera).numer == nr)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Inserts each selected imported camera as its own statement. A failure for one camera
        /// shows a message and the loop goes on to the next. listaKamer is refilled after each
        /// success, but the import list itself is not changed.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < listaKamerZBVMS.SelectedItems.Count; ++i)
            {
                // The check runs once per selected camera, not once for the whole batch.
                Global.sprawdzCzySprawdzicTozsamosc();
                try
                {
                    var insertQuery = new NpgsqlCommand();
                    insertQuery.CommandText = "insert into kamera (nr, lokalizacja) values (@nr, @lokalizacja);";
                    insertQuery.Parameters.Add("@nr", NpgsqlTypes.NpgsqlDbType.Integer).Value = (listaKamerZBVMS.SelectedItems[i] as CKamera).numer;
                    insertQuery.Parameters.Add("@lokalizacja", NpgsqlTypes.NpgsqlDbType.Varchar).Value = (listaKamerZBVMS.SelectedItems[i] as CKamera).lokalizacja;
                    engineSQL.sql_query(insertQuery);
                    Global.add_log(Global.logged_user_id, "Dodanie kamery z BVMS nr.: " + (listaKamerZBVMS.SelectedItems[i] as CKamera).numer);
                    CKamera.FillKameryListBox(ref listaKamer);
                }
                catch (NpgsqlException )
                {
                    MessageBox.Show("Nie udało się dodać kamery z BVMS: " + (listaKamerZBVMS.SelectedItems[i] as CKamera).ToString(), "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Stores the current time under key 'data_restartu', inserting the row with a single-space
        /// value if it is missing. The one tmpData value is used for both the database and the
        /// label, so they show the same second.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            DateTime tmpData = DateTime.Now;
            try
            {
                bool istnieje = false;
                using (var selectQuery = new NpgsqlCommand())
                {
                    selectQuery.CommandText = "select data from info where klucz = @klucz;";
                    selectQuery.Parameters.Add("@klucz", NpgsqlTypes.NpgsqlDbType.Varchar).Value = "data_restartu";
                    // This reader is disposed without an explicit Close. The using block ends it
                    // before the insert or update runs.
                    using (NpgsqlDataReader dr = engineSQL.sql_readDR(selectQuery))
                    {
                        if (!dr.HasRows)
                            istnieje = false;
                        else
                            istnieje = true;
                    }
                }
                if (!istnieje)
                {
                    using (var insertQuery = new NpgsqlCommand())
                    {
                        // The timestamp is written into the SQL text in yyyy-MM-dd HH:mm:ss
                        // format, while the key and value go in as parameters.
                        insertQuery.CommandText = "insert into info (klucz, wartosc, data) values (@klucz, @wartosc, '" + tmpData.ToString("yyyy-MM-dd HH:mm:ss") + "');";
                        insertQuery.Parameters.Add("@klucz", NpgsqlTypes.NpgsqlDbType.Varchar).Value = "data_restartu";
                        insertQuery.Parameters.Add("@wartosc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = " ";
                        engineSQL.sql_query(insertQuery);
                    }
                }
                else
                {
                    using (var updateQuery = new NpgsqlCommand())
                    {
                        updateQuery.CommandText = "update info set data = '" + tmpData.ToString("yyyy-MM-dd HH:mm:ss") + "' where klucz = @klucz;";
                        updateQuery.Parameters.Add("@klucz", NpgsqlTypes.NpgsqlDbType.Varchar).Value = "data_restartu";
                        engineSQL.sql_query(updateQuery);
                    }
                }
                data_restartu.Text = "Wymuszenie restartu zalogowanym przed datą: " + tmpData.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Refills the tag grid on demand, using the same filters that the filter controls apply
        /// when they change.
        /// </summary>
        private void button25_Click(object sender, EventArgs e)
        {
            fillTagiGrid();
        }
    }
}
