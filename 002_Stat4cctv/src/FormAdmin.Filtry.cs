/*
 * Event handlers for the admin form: editing co_zgloszono entries and the kategorie_ui rows that
 * link each entry to komu_zgloszono values, saving a note on Return, refiltering the awarie and
 * rejestr grids, and saving a report. Each editing handler first calls
 * Global.sprawdzCzySprawdzicTozsamosc, then runs SQL through engineSQL, writes an entry with
 * Global.add_log and refills the affected list box from the database. If the SQL throws an
 * NpgsqlException, a message box is shown and no log entry or refill happens. Filter handlers
 * enable or disable the paired controls and then call fillAwarieGrid or fillRejestrGrid.
 */
namespace Stat4cctv {
	using System;
	using System.Windows.Forms;
    using NpgsqlTypes;
    using Npgsql;

    public partial class FormAdmin : System.Windows.Forms.Form {

        #region Panel CoZgloszono

        /// <summary>
        /// Deletes the selected co_zgloszono row by its id. If zero or several items are selected,
        /// it does nothing and shows no message. The log entry takes its name from the
        /// nazwaCoZgloszono edit box, not from the list item.
        /// </summary>
        private void button6_Click(object sender, System.EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            if (listaCoZgloszono.SelectedItems.Count == 1)
            {
                try
                {
                    // When the delete is rejected by the database, control jumps to the catch
                    // block, skipping both the log entry and the refill. The message there blames
                    // operators' earlier reports or assigned buttons that use this entry.
                    engineSQL.sql_query("delete from co_zgloszono where id = " + (listaCoZgloszono.SelectedItem as CCoZgloszono).id + ";");
                    Global.add_log(Global.logged_user_id, "Usunięcie pozycji co_zgloszono: " + nazwaCoZgloszono.Text);
                    CCoZgloszono.FillCoZgloszonoListBox(ref listaCoZgloszono);
                }
                catch (NpgsqlException)
                {
                    MessageBox.Show("Nie można usunąć: " 
                        + (listaCoZgloszono.SelectedItem as CCoZgloszono).ToShortString()
                        + "\nOperator dodawał już wcześniej zgłoszenie, które tego używało\nlub są do tego przypisane jakieś przyciski.");
                }
            }
        }

        /// <summary>
        /// Writes the edit controls back to the selected row. Only nazwa is sent as a parameter;
        /// the colour id, order, hidden flag and row id are built into the SQL text.
        /// </summary>
        private void button8_Click(object sender, System.EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            if (listaCoZgloszono.SelectedItems.Count == 1)
            {
                NpgsqlCommand myCommand = new NpgsqlCommand();
                // ukryty is stored as the CheckState number: 0 for Unchecked, 1 for Checked, 2 for
                // Indeterminate.
                myCommand.CommandText = "update co_zgloszono set nazwa = @nazwa , kolor = " + (kolorCoZgloszono.SelectedItem as Kolor).id + ", kolejnosc = " + kolejnoscCoZgloszono.Value + ", ukryty = " + (int)ukrytyCoZgloszono.CheckState + " where id = " + (listaCoZgloszono.SelectedItem as CCoZgloszono).id + ";";
                myCommand.Parameters.Add("@nazwa", NpgsqlDbType.Varchar).Value = nazwaCoZgloszono.Text;
                try
                {
                    engineSQL.sql_query(myCommand);
                    // This runs before the refill, so SelectedItem still holds the old object and
                    // its old name. Renaming "A" to "B" logs "A -> B".
                    Global.add_log(Global.logged_user_id, "Modyfikacja pozycji co_zgloszono: " + (listaCoZgloszono.SelectedItem as CCoZgloszono).nazwa + " -> " + nazwaCoZgloszono.Text);
                    CCoZgloszono.FillCoZgloszonoListBox(ref listaCoZgloszono);
                }
                catch (NpgsqlException)
                {
                    MessageBox.Show("Nie udało się zapisać danych!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                MessageBox.Show("Zaznacz jaką pozycję chcesz edytować");
        }

        /// <summary>
        /// Removes the kategorie_ui row selected in the second list. It needs exactly one selected
        /// item in each list; otherwise it does nothing.
        /// </summary>
        private void button9_Click(object sender, System.EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            if (listaCoZgloszono.SelectedItems.Count == 1 && listaKomuZgloszonoDlaCoZgloszono.SelectedItems.Count == 1)
            {
                try
                {
                    // The text is captured before the delete because the refill below replaces the
                    // list's items, and the removed row's text could no longer be read from the
                    // list afterwards.
                    string usuniety = listaKomuZgloszonoDlaCoZgloszono.Text;
                    engineSQL.sql_query("delete from kategorie_ui where id = " + (listaKomuZgloszonoDlaCoZgloszono.SelectedItem as CKategorieUI).id + ";");
                    // The refill is filtered by the id of the co_zgloszono entry still selected in
                    // the first list.
                    CKategorieUI.FillKategorieUIListBox(ref listaKomuZgloszonoDlaCoZgloszono,(listaCoZgloszono.SelectedItem as CCoZgloszono).id);
                    // The log entry is written after the refill and names the removed row.
                    Global.add_log(Global.logged_user_id, "Usunięcie przycisku komu_zgloszono z pozycji co_zgloszono: " + usuniety);
                }
                catch (NpgsqlException)
                {
                    MessageBox.Show("Nie udało się usunąć danych!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Links the value chosen in the komuZgloszonoDlaCoZgloszono combo to the selected
        /// co_zgloszono entry. Both values are concatenated into the insert. If either selection is
        /// missing, it returns silently.
        /// </summary>
        private void button10_Click(object sender, System.EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            if (listaCoZgloszono.SelectedItems.Count != 1 || komuZgloszonoDlaCoZgloszono.SelectedValue == null)
                return;
            try
            {
                engineSQL.sql_query("insert into kategorie_ui (komu_zgloszono, co_zgloszono) values (" + komuZgloszonoDlaCoZgloszono.SelectedValue + ", " + (listaCoZgloszono.SelectedItem as CCoZgloszono).id + ");");
                CKategorieUI.FillKategorieUIListBox(ref listaKomuZgloszonoDlaCoZgloszono, (listaCoZgloszono.SelectedItem as CCoZgloszono).id);
                // The combo is not refilled, so its Text still names the value that was just
                // added.
                Global.add_log(Global.logged_user_id, "Dodanie przycisku komu_zgloszono do pozycji co_zgloszono: " + komuZgloszonoDlaCoZgloszono.Text);
            }
            catch (NpgsqlException)
            {
                MessageBox.Show("Nie udało się utworzyć pozycji!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Notki
        /// <summary>
        /// Only Return saves the note through saveSelectedNote; other keys are ignored.
        /// </summary>
        private void Notka_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                saveSelectedNote();
        }
		#endregion
		#region Awarie
        /// <summary>
        /// Checking the box enables the operator filter combo; unchecking disables it. The grid is
        /// re-queried in both cases.
        /// </summary>
        private void awarieOperator_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((sender as CheckBox).CheckState) == CheckState.Checked)
                awarieOperatorBox.Enabled = true;
            else
                awarieOperatorBox.Enabled = false;
            fillAwarieGrid();
        }

        /// <summary>
        /// Toggles the camera filter combo in the same way as the operator filter.
        /// </summary>
        private void awarieKamera_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((sender as CheckBox).CheckState) == CheckState.Checked)
                awarieKameraBox.Enabled = true;
            else
                awarieKameraBox.Enabled = false;
            fillAwarieGrid();
        }

        /// <summary>
        /// Toggles the type filter combo in the same way.
        /// </summary>
        private void awarieTyp_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((sender as CheckBox).CheckState) == CheckState.Checked)
                awarieTypBox.Enabled = true;
            else
                awarieTypBox.Enabled = false;
            fillAwarieGrid();
        }

        /// <summary>
        /// Re-queries the grid with the current filters, even if none of them changed.
        /// </summary>
        private void button11_Click(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        /// <summary>
        /// Every change to a filter control runs a new query, so changing three filters one after
        /// another runs three queries.
        /// </summary>
        private void aField1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        private void aComparer1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        private void aDate1_ValueChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        private void aField2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        private void aComparer2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        private void aDate2_ValueChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        private void awarieTypBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        private void awarieKameraBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        private void awarieOperatorBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillAwarieGrid();
        }

        /// <summary>
        /// The grid is re-queried on Return only, not on every keystroke in the remarks box.
        /// </summary>
        private void aUwagi_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                fillAwarieGrid();
        }
		#endregion
		#region Rejestr
        /// <summary>
        /// Re-queries the rejestr grid with the current filters.
        /// </summary>
        private void button13_Click(object sender, System.EventArgs e)
        {
            fillRejestrGrid();
        }

        /// <summary>
        /// Enables the operator combo for the rejestr filter only while this box is checked, then
        /// re-queries the grid.
        /// </summary>
        private void rOperator_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((sender as CheckBox).CheckState) == CheckState.Checked)
                rOperatorBox.Enabled = true;
            else
                rOperatorBox.Enabled = false;
            fillRejestrGrid();
        }

        private void rOperatorBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillRejestrGrid();
        }

        /// <summary>
        /// As with the awarie remarks box, only Return triggers a re-query.
        /// </summary>
        private void rTresc_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                fillRejestrGrid();
        }
        /// <summary>
        /// Checking the box enables the second comparison and date for the awarie date range.
        /// Unchecking disables them. The grid is re-queried in both cases.
        /// </summary>
        private void aAnd_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((sender as CheckBox).CheckState) == CheckState.Checked)
            {
                aComparer2.Enabled = true;
                aDate2.Enabled = true;
            }
            else
            {
                aComparer2.Enabled = false;
                aDate2.Enabled = false;
            }
            fillAwarieGrid();
        }

        /// <summary>
        /// Does the same for the second comparison and date of the rejestr filter.
        /// </summary>
        private void rAnd_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((sender as CheckBox).CheckState) == CheckState.Checked)
            {
                rComparer2.Enabled = true;
                rDate2.Enabled = true;
            }
            else
            {
                rComparer2.Enabled = false;
                rDate2.Enabled = false;
            }
            fillRejestrGrid();
        }

        /// <summary>
        /// Each change of a date or comparison control re-queries the rejestr grid.
        /// </summary>
        private void rDate1_ValueChanged(object sender, System.EventArgs e)
        {
            fillRejestrGrid();
        }

        private void rComparer1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillRejestrGrid();
        }

        private void rComparer2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            fillRejestrGrid();
        }

        private void rDate2_ValueChanged(object sender, System.EventArgs e)
        {
            fillRejestrGrid();
        }
        #endregion
        #region Raporty
        /// <summary>
        /// Passes the selected index of raportTyp to saveToCsv, so the order of that list decides
        /// which report is saved. The log entry records the list's visible text and is written only
        /// after saveToCsv returns.
        /// </summary>
        private void button15_Click(object sender, System.EventArgs e)
        {
            Global.sprawdzCzySprawdzicTozsamosc();
            saveToCsv(raportTyp.SelectedIndex);
            Global.add_log(Global.logged_user_id, "Zapisanie raportu: " + raportTyp.Text);
        }
        #endregion
    }
}
