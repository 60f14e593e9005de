/*
 * Shows four lists from PostgreSQL, each in its own DataGridView: grid, awariegrid, rejestrGrid
 * and tagigrid. Each fill method builds a SELECT from its tab's filter controls. A filter clause
 * and its Npgsql parameter are added only when that filter's checkbox is checked and its combo has
 * a selection. The method then rebinds the grid, sizes the columns and restores the previous
 * selection and scroll position. Four flags keep the fill methods from querying until the tab
 * setup has run, and FormAdmin_Load runs the setup before any fill. Filter-control handlers reload
 * the main grid, and a color menu built from the kolor table sets a record's color and reloads it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Npgsql;

namespace Stat4cctv
{
    public partial class FormAdmin : Form
    {
        /// <summary>
        /// Each flag gates one fill method, which does nothing while its flag is false. Handlers
        /// such as date1_ValueChanged call fillGrid, so filling and presetting controls during
        /// setup raises events; a false flag keeps those events from querying with half-set
        /// filters.
        /// </summary>
        private bool ZmienneZgloszeniaUstawione = false;
        private bool ZmienneAwariiUstawione = false;
        private bool ZmienneRejestruUstawione = false;
        private bool ZmienneTagowUstawione= false;

        /// <summary>
        /// The flags are already false from their initializers. Assigning them again after
        /// InitializeComponent leaves all four fills disabled until the setup methods run.
        /// </summary>
        public FormAdmin()
        {
            InitializeComponent();
            ZmienneZgloszeniaUstawione = false;
            ZmienneAwariiUstawione = false;
            ZmienneRejestruUstawione = false;
            ZmienneTagowUstawione = false;
        }
       
        /// <summary>
        /// Prepares the tags tab. It presets both comparer combos by index, fills the camera,
        /// operator and failure-type boxes through Global, and sets the default range to the last
        /// 24 hours, from now minus one day to now. The flag is set last, so the fillTagiGrid call
        /// that FormAdmin_Load makes afterwards finds comparers and dates in place. awarieTypBox is
        /// filled here even though it belongs to the failures filter.
        /// </summary>
        private void setTabTagiRejestru()
        {
            tagComparer1.SelectedIndex = 2;
            tagComparer2.SelectedIndex = 3;

            Global.FillKameryBox(ref tagKamera);
            Global.FillOperatorzyBox(ref tagOsm, true);
            Global.FillTypAwariiBox(ref awarieTypBox);

            dataOd.Value = DateTime.Now.AddDays(-1);
            dataDo.Value = DateTime.Now;
            ZmienneTagowUstawione = true;
        }

        /// <summary>
        /// Builds the color context menu from the kolor rows whose znaczenie is not empty. Each
        /// item shows that text, takes its background from R, G and B, and keeps the row id in Tag
        /// as a boxed int. Items are appended to what colorMenuStrip already holds, so this runs
        /// once, from FormAdmin_Load. Only NpgsqlException is caught, and its message is shown in a
        /// box.
        /// </summary>
        private void setRowsColors()
        {
            try
            {
                ToolStripItem tsi;
                DataSet tmpDS = engineSQL.sql_readDS("select id, R, G, B, znaczenie from kolor where znaczenie NOT LIKE '';");
                foreach (DataRow dr in tmpDS.Tables[0].Rows)
                {
                    tsi = colorMenuStrip.Items.Add(dr["znaczenie"].ToString());
                    tsi.BackColor = Color.FromArgb(int.Parse(dr["R"].ToString()),
                        int.Parse(dr["G"].ToString()),
                        int.Parse(dr["B"].ToString()));
                    tsi.Tag = int.Parse(dr["id"].ToString());
                    // MouseUp is used rather than Click so the handler receives the mouse button
                    // and can ignore anything but a left click.
                    tsi.MouseUp += new MouseEventHandler(ColorStripMenuItem_Click);
                }
            } catch (NpgsqlException ne)
            {
                System.Windows.Forms.MessageBox.Show(ne.Message);
            }
        }

        /// <summary>
        /// Applies the clicked color to the record in the single selected main-grid row. It writes
        /// oznaczenie_kolor, adds a log entry for the logged-in user, and reloads the grid, which
        /// repaints every row from the new color join. Nothing happens if zero or several rows are
        /// selected or if the button is not the left one.
        /// </summary>
        private void ColorStripMenuItem_Click(object sender, MouseEventArgs e)
        {
            if (grid.SelectedRows.Count == 1 && e.Button == MouseButtons.Left)
            {
                // The (int) cast unboxes Tag. It works because setRowsColors stores an int there;
                // a boxed long would throw InvalidCastException.
                string nowy_color_id = ((int)(sender as ToolStripItem).Tag).ToString();
                // The hidden-from-nothing id column is the first column of the fillGrid query.
                // Convert.ToInt64 accepts whatever integer type the provider returned for it.
                string id_to_upd = Convert.ToInt64(grid.SelectedRows[0].Cells["id"].Value).ToString();
                try
                {
                    engineSQL.sql_query("update zgloszenie set oznaczenie_kolor = " + nowy_color_id + " where id = " +
                            id_to_upd + ";");
                    Global.add_log(Global.logged_user_id, "Zmieniono kolor zgłoszenia nr. " + id_to_upd);
                    // Reloading rather than recoloring one row also picks up changes others made
                    // in the meantime. When a color filter is active, the record may drop out of
                    // the result.
                    fillGrid();
                }
                catch (NpgsqlException)
                {
                    MessageBox.Show("Nie udało się zmienić pozycji!",
                                    "Informacja",
                                    System.Windows.Forms.MessageBoxButtons.OK,
                                    System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Returns the display text of the first item whose text equals cb.Text exactly, or an
        /// empty string when none does. For example, a typed value that matches no item gives "".
        /// The callers splice the result into the SQL as a column name or comparison operator, so
        /// only item texts reach the query.
        /// </summary>
        private static string comboItemText(ComboBox cb)
        {
            foreach (object item in cb.Items)
            {
                string itemText = cb.GetItemText(item);
                if (itemText == cb.Text)
                    return itemText;
            }
            return string.Empty;
        }

        /// <summary>
        /// Appends a line to the console list. Selecting the last index scrolls the list so the new
        /// line is visible, and setting the index back to -1 removes the highlight again.
        /// </summary>
        private void addToLog(string text)
        {
            consoleWindow.Items.Add(carrot + text);
            consoleWindow.SelectedIndex = consoleWindow.Items.Count - 1;
            consoleWindow.SelectedIndex = -1;
        }

        private void fillAwarieGrid()
        {
            try {
                if (ZmienneAwariiUstawione)
                {
                    // The scroll index is saved before the rebind resets it. On restore it is
                    // compared with the new row count, as in the other grids.
                    LastAwariaScrolledRow = awariegrid.FirstDisplayedScrollingRowIndex;
                    // The LEFT JOINs to awarie_kamery and kamera give one row per linked camera,
                    // and the group by collapses them back to one row per failure. The joined k
                    // exists only for the camera filter; the Kamery column comes from its own
                    // subquery. For example, a failure linked to cameras 3 and 7 yields two joined
                    // rows, the filter on 7 keeps one, and the result still shows "3, 7". The
                    // aSearch combo picks which column the uwagi text is matched against with ~,
                    // PostgreSQL's case-sensitive regular-expression match.
                    string query = "select a.id as id, o.login as Operator, a.data_zgloszenia as \"Data zgłoszenia\", a.data_awarii as \"Data awarii\", " +
                        "array_to_string( ARRAY( select k2.nr from kamera k2, awarie_kamery ak2 where ak2.id_awarii = a.id and ak2.id_kamery = k2.id), ', ') as Kamery, " +
                        "t.nazwa as \"Typ awarii\", a.opis as Uwagi, a.adnotacja as Adnotacja " +

                        "from " +
                        " awaria a" +
                            "              LEFT OUTER JOIN awarie_kamery ak ON a.id = ak.id_awarii" +
                            "              LEFT JOIN kamera k ON ak.id_kamery = k.id, " +
                        "operator o, typ_awarii t" +

                        " where 1=1" +
                        " and a.typ = t.id and a.operator = o.id" +
                        (string.IsNullOrEmpty(aUwagi.Text) ? "" : " and a." + comboItemText(aSearch) + " ~ @uwagi") +
                        ((awarieOperator.CheckState == CheckState.Checked && awarieOperatorBox.SelectedIndex != -1) ? " and o.id = @oID" : "") +
                        ((awarieKamera.CheckState == CheckState.Checked && awarieKameraBox.SelectedIndex != -1) ? " and k.id = @kID" : "") +
                        ((awarieTyp.CheckState == CheckState.Checked && awarieTypBox.SelectedIndex != -1) ? " and t.id = @tID" : "") +
                        " and a." + comboItemText(aField1) + comboItemText(aComparer1) + " '" + aDate1.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                        (aAnd.CheckState == CheckState.Checked ? " and a." + comboItemText(aField2) + comboItemText(aComparer2) + " '" + aDate2.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "") +
                        " group by a.id, o.login, a.data_zgloszenia, a.data_awarii, t.nazwa, a.opis, a.adnotacja " +
                        " order by a.data_zgloszenia desc limit 500;";

                    // Each parameter is added under exactly the condition that put its placeholder
                    // into the query, so the two must be changed together. SelectedValue is
                    // unboxed as int, which requires the combo's value member to hold int values;
                    // the value is then sent as bigint.
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    cmd.CommandText = query;
                    if (!string.IsNullOrEmpty(aUwagi.Text))
                        cmd.Parameters.Add("@uwagi", NpgsqlTypes.NpgsqlDbType.Varchar).Value = aUwagi.Text;
                    if (awarieOperator.CheckState == CheckState.Checked && awarieOperatorBox.SelectedIndex != -1)
                        cmd.Parameters.Add("@oID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)awarieOperatorBox.SelectedValue;
                    if (awarieKamera.CheckState == CheckState.Checked && awarieKameraBox.SelectedIndex != -1)
                        cmd.Parameters.Add("@kID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)awarieKameraBox.SelectedValue;
                    if (awarieTyp.CheckState == CheckState.Checked && awarieTypBox.SelectedIndex != -1)
                        cmd.Parameters.Add("@tID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)awarieTypBox.SelectedValue;

                    DataSet ds = engineSQL.sql_readDS(cmd);
                    awariegrid.DataSource = ds.Tables[0];

                    // Unquoted aliases such as Operator, Kamery and Uwagi are folded to lowercase
                    // by PostgreSQL, which is why they are looked up in lowercase. Quoted aliases
                    // keep their case and spaces. The id column stays in the table but is hidden.
                    awariegrid.Columns["id"].Visible = false;
                    awariegrid.Columns["operator"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    awariegrid.Columns["operator"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    awariegrid.Columns["operator"].Width = 70;
                    awariegrid.Columns["Data zgłoszenia"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    awariegrid.Columns["Data zgłoszenia"].Width = 120;
                    awariegrid.Columns["Data zgłoszenia"].DefaultCellStyle.Format = "yyyy.MM.dd - HH:mm:ss";
                    awariegrid.Columns["Data awarii"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    awariegrid.Columns["Data awarii"].Width = 120;
                    awariegrid.Columns["Data awarii"].DefaultCellStyle.Format = "yyyy.MM.dd - HH:mm:ss";
                    awariegrid.Columns["kamery"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    awariegrid.Columns["kamery"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    awariegrid.Columns["Typ awarii"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    awariegrid.Columns["Typ awarii"].Width = 170;
                    awariegrid.Columns["uwagi"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    // The selection is restored by row index, not by record id, so after data
                    // changes it may land on a different record. For example, if row 450 was
                    // selected and the new result has 30 rows, 450 > 29 and both indexes are reset
                    // to -1.
                    if (LastAwariaSelectedRow > awariegrid.Rows.Count - 1)
                    {
                        LastAwariaSelectedRow = -1;
                        LastAwariaScrolledRow = -1;
                    }
                    if (LastAwariaSelectedRow != -1) //jeżeli wczesniej cos było zaznaczone.
                    {
                        awariegrid.Rows[LastAwariaSelectedRow].Selected = true;
                    }
                    // Scrolling is restored only when the reselection succeeded and the saved
                    // index still exists. FirstDisplayedScrollingRowIndex throws on an index out
                    // of range.
                    if (awariegrid.SelectedRows.Count == 1 && LastAwariaScrolledRow != -1 && awariegrid.Rows.Count > LastAwariaScrolledRow)
                        awariegrid.FirstDisplayedScrollingRowIndex = LastAwariaScrolledRow;
                }
            } catch (NpgsqlException ne)
            {
                MessageBox.Show(ne.Message);
            }
        }

        /// <summary>
        /// Loads tagged recordings from rec, newest first, capped at 500. The LEFT JOIN keeps tags
        /// with no camera, which show an empty Kamera. The date filter always applies to
        /// r.data_reca. tagComparer1 bounds it by dataOd, and tagComparer2 adds a bound by dataDo
        /// only when tagAndOr is checked. Scroll and selection are kept the same way as in
        /// fillAwarieGrid.
        /// </summary>
        private void fillTagiGrid()
        {
            try
            {
                if (ZmienneTagowUstawione)
                {
                    LastTagiScrolledRow = tagigrid.FirstDisplayedScrollingRowIndex;
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    cmd.CommandText = "select r.id as id, o.login as Operator, r.data_reca as Datatagowania, k.nr as Kamera, r.opis as Komentarz " +
                        "from " +
                        " rec as r" +
                            "              LEFT JOIN kamera k ON r.id_kamery = k.id, " +
                        "operator o " +

                        "where 1=1 and r.id_operatora = o.id" +
                        (string.IsNullOrEmpty(tagOpis.Text) ? "" : " and r.opis ~ @tagOpis") +
                        ((cbTagOsm.CheckState == CheckState.Checked && tagOsm.SelectedIndex != -1) ? " and o.id = @oID" : "") +
                        ((cbTagKamera.CheckState == CheckState.Checked && tagKamera.SelectedIndex != -1) ? " and k.id = @kID" : "") +
                        " and r.data_reca " + comboItemText(tagComparer1) + " '" + dataOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                        (tagAndOr.CheckState == CheckState.Checked ? " and r.data_reca" + comboItemText(tagComparer2) + " '" + dataDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "") +
                        " group by r.id, o.login, r.data_reca, r.opis, k.nr " +
                        " order by r.data_reca desc limit 500;";
                        
                    // These conditions mirror the ones used to add the WHERE fragments, so every
                    // placeholder in the text has a value.
                    if (!string.IsNullOrEmpty(tagOpis.Text))
                        cmd.Parameters.Add("@tagOpis", NpgsqlTypes.NpgsqlDbType.Varchar).Value = tagOpis.Text;
                    if (cbTagOsm.CheckState == CheckState.Checked && tagOsm.SelectedIndex != -1)
                        cmd.Parameters.Add("@oID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)tagOsm.SelectedValue;
                    if (cbTagKamera.CheckState == CheckState.Checked && tagKamera.SelectedIndex != -1)
                        cmd.Parameters.Add("@kID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)tagKamera.SelectedValue;                    

                    DataSet ds = engineSQL.sql_readDS(cmd);
                    tagigrid.DataSource = ds.Tables[0];

                    // Column names here are the lowercase forms of the unquoted aliases, for
                    // example Datatagowania becoming datatagowania.
                    tagigrid.Columns["id"].Visible = false;
                    tagigrid.Columns["operator"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    tagigrid.Columns["operator"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    tagigrid.Columns["operator"].Width = 70;
                    tagigrid.Columns["datatagowania"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    tagigrid.Columns["datatagowania"].Width = 120;
                    tagigrid.Columns["datatagowania"].DefaultCellStyle.Format = "yyyy.MM.dd - HH:mm:ss";
                    tagigrid.Columns["kamera"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    tagigrid.Columns["kamera"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;                    
                    tagigrid.Columns["komentarz"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                    // Same restore rule as the other grids: a saved index beyond the new last row
                    // resets both saved indexes, so Rows[] is never indexed out of range.
                    if (LastTagiSelectedRow > tagigrid.Rows.Count - 1)
                    {
                        LastTagiSelectedRow = -1;
                        LastTagiScrolledRow = -1;
                    }
                    if (LastTagiSelectedRow != -1) //jeżeli wczesniej cos było zaznaczone.
                    {
                        tagigrid.Rows[LastTagiSelectedRow].Selected = true;
                    }
                    if (tagigrid.SelectedRows.Count == 1 && LastTagiScrolledRow != -1 && tagigrid.Rows.Count > LastTagiScrolledRow)
                        tagigrid.FirstDisplayedScrollingRowIndex = LastTagiScrolledRow;
                }
            }
            catch (NpgsqlException ne)
            {
                MessageBox.Show(ne.Message);
            }
        }

        /// <summary>
        /// Loads register entries, newest first, capped at 1000. The filters are a
        /// regular-expression match on tresc, an optional operator and one or two bounds on r.data.
        /// Unlike the other grids, it keeps no selection or scroll position between reloads.
        /// </summary>
        private void fillRejestrGrid() {
            try {
                if (ZmienneRejestruUstawione)
                {                    
                    NpgsqlCommand cmd = new NpgsqlCommand();                    
                    cmd.CommandText = "select r.id as id, o.login as Operator, r.data as Data, r.tresc as \"Treść\" " +
                        "from " +
                        "rejestr r, operator o " +
                        "where 1=1" +
                        " and o.id = r.operator" +
                        (string.IsNullOrEmpty(rTresc.Text) ? "" : " and r.tresc ~ @tresc") +
                        ((rOperator.CheckState == CheckState.Checked && rOperatorBox.SelectedIndex != -1) ? " and o.id = @oID" : "") +
                        " and r.data" + comboItemText(rComparer1) + " '" + rDate1.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                        (rAnd.CheckState == CheckState.Checked ? " and r.data" +  comboItemText(rComparer2) + " '" + rDate2.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "") +
                        " order by r.data desc limit 1000;";
                    if (!string.IsNullOrEmpty(rTresc.Text))
                        cmd.Parameters.Add("@tresc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = rTresc.Text;
                    if (rOperator.CheckState == CheckState.Checked && rOperatorBox.SelectedIndex != -1)
                        cmd.Parameters.Add("@oID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)rOperatorBox.SelectedValue;

                    DataSet ds = engineSQL.sql_readDS(cmd);
                    rejestrGrid.DataSource = ds.Tables[0];

                    // Column setup is skipped when the result is empty.
                    if (rejestrGrid.Rows.Count > 0)
                    {
                        rejestrGrid.Columns["id"].Visible = false;

                        rejestrGrid.Columns["operator"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        rejestrGrid.Columns["operator"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        rejestrGrid.Columns["operator"].Width = 70;

                        rejestrGrid.Columns["data"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        rejestrGrid.Columns["data"].Width = 120;
                        rejestrGrid.Columns["data"].DefaultCellStyle.Format = "yyyy.MM.dd - HH:mm:ss";

                        rejestrGrid.Columns["Treść"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    }
                }
            } catch (NpgsqlException ne)
            {
                MessageBox.Show(ne.Message);
            }
        }

        /// <summary>
        /// Loads up to 500 reports, newest event first, for the main grid. Each row carries its
        /// color as hidden R, G and B columns, a comment count from a correlated subquery, the main
        /// camera number, and all linked camera numbers joined with ", ". The kolor table is joined
        /// through the WHERE clause, so a report whose oznaczenie_kolor has no kolor row does not
        /// appear. Scroll position is saved first because rebinding resets it.
        /// </summary>
        private void fillGrid()
        {
            try
            {
                if (ZmienneZgloszeniaUstawione)
                {
                    LastScrolledRow = grid.FirstDisplayedScrollingRowIndex;

                    // The group by lists the output aliases, which PostgreSQL accepts, and
                    // collapses the extra rows produced by the zgloszenia_kamery join. The text
                    // filter needs both a column chosen in szukanyTekst and text in opis. The
                    // camera filter tests k2, the main camera, not the linked-camera list. With
                    // NOTcheckBox checked, the color filter becomes != and shows every other
                    // color. fChronione has three cases: "Wszystkie" adds nothing, "Tylko
                    // chronione" requires czy_wazne = 1, and any other text requires czy_wazne =
                    // 0.
                    string query =  "select z.id as id, kol.R as hKolorR, kol.G as hKolorG, kol.B as hKolorB, z.czy_wazne as Chronione, o.login as Operator, " +
                        "z.data_zdarzenia as \"Data zdarzenia\", z.data_modyfikacji as \"Data modyfikacji\", " +
                        "z.data_wprowadzenia as \"Data wprowadzenia\", (select count(*) from komentarz k where k.id_zgloszenia = z.id) as Komentarze, " +
                        "(select k2.nr from kamera k2 where k2.id = z.id_kamery_glownej) as \"Kamera główna\", " +
                        "array_to_string( ARRAY( select k2.nr from kamera k2, zgloszenia_kamery zk2 where zk2.id_zgloszenia = z.id and zk2.id_kamery = k2.id), ', ') as Kamery, " +
                        "co.nazwa as \"Co zgłoszono\", komu.nazwa as \"Komu zgłoszono\", z.opis as Opis, z.notka as Notka " +

                        "from " +
                        "kolor kol, zgloszenie z" +
                            "              LEFT OUTER JOIN zgloszenia_kamery zk ON z.id = zk.id_zgloszenia" +
                            "              LEFT JOIN kamera k ON zk.id_kamery = k.id" +
                            "              LEFT JOIN kamera k2 ON z.id_kamery_glownej = k2.id, " +
                        "operator o, co_zgloszono co, komu_zgloszono komu" +

                        " where 1=1" +
                        " and z.oznaczenie_kolor = kol.id" +
                        " and z.operator = o.id and z.co_zgloszono  = co.id and z.komu_zgloszono = komu.id" +
                        (string.IsNullOrEmpty(szukanyTekst.Text) || string.IsNullOrEmpty(opis.Text) ? "" : " and z." + comboItemText(szukanyTekst) + " ~ @opis") +
                        (fIdCheckBox.CheckState == CheckState.Checked ? " and z.id = @zID" : "") +
                        ((fOperatorCheckBox.CheckState == CheckState.Checked && fOperator.SelectedIndex != -1) ? " and z.operator = @operator" : "") +
                        ((fKameraCheckBox.CheckState == CheckState.Checked && fKamera.SelectedIndex != -1) ? " and k2.id = @k2ID" : "") +
                        ((fKomuCheckBox.CheckState == CheckState.Checked && fKomu.SelectedIndex != -1) ? " and z.komu_zgloszono = @komu" : "") +
                        ((fCoCheckBox.CheckState == CheckState.Checked && fCo.SelectedIndex != -1) ? " and z.co_zgloszono = @co" : "") +
                        ((fKoloryCheckBox.CheckState == CheckState.Checked && fKolory.SelectedIndex != -1) ? " and z.oznaczenie_kolor " + (NOTcheckBox.CheckState == CheckState.Checked ? "!=" : "=") + " @kolor" : "") +
                        " and z." + comboItemText(field1) + comboItemText(comparer1) + " '" + date1.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" +
                        (fANDCheckBox.CheckState == CheckState.Checked ? " and z." + comboItemText(field2) + comboItemText(comparer2) + " '" + date2.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "") +
                        (fChronione.Text == "Wszystkie" ? "" : (fChronione.Text == "Tylko chronione" ? " and z.czy_wazne = 1" : " and czy_wazne = 0")) +
                        " group by z.id, hKolorR, hKolorG, hKolorB, Chronione, o.login, \"Data zdarzenia\", \"Data modyfikacji\", \"Data wprowadzenia\", Komentarze, " +
                        " \"Kamera główna\", \"Co zgłoszono\", \"Komu zgłoszono\", Opis, Notka" +
                        " order by z.data_zdarzenia desc limit 500;";

                    NpgsqlCommand cmd = new NpgsqlCommand();
                    cmd.CommandText = query;
                    // Uses the same two-part test as the opis clause, so the parameter exists
                    // exactly when its placeholder does.
                    if (!string.IsNullOrEmpty(szukanyTekst.Text) && !string.IsNullOrEmpty(opis.Text))
                        cmd.Parameters.Add("@opis", NpgsqlTypes.NpgsqlDbType.Varchar).Value = opis.Text;
                    // The id filter depends only on its checkbox; whatever fID holds, including
                    // its minimum, is used. The decimal value is truncated by the int cast.
                    if (fIdCheckBox.CheckState == CheckState.Checked)
                        cmd.Parameters.Add("@zID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)fID.Value;
                    if (fOperatorCheckBox.CheckState == CheckState.Checked && fOperator.SelectedIndex != -1)
                        cmd.Parameters.Add("@operator", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)fOperator.SelectedValue;
                    if (fKameraCheckBox.CheckState == CheckState.Checked && fKamera.SelectedIndex != -1)
                        cmd.Parameters.Add("@k2ID", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)fKamera.SelectedValue;
                    if (fKomuCheckBox.CheckState == CheckState.Checked && fKomu.SelectedIndex != -1)
                        cmd.Parameters.Add("@komu", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)fKomu.SelectedValue;
                    if (fCoCheckBox.CheckState == CheckState.Checked && fCo.SelectedIndex != -1)
                        cmd.Parameters.Add("@co", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (int)fCo.SelectedValue;
                    if (fKoloryCheckBox.CheckState == CheckState.Checked && fKolory.SelectedIndex != -1)
                        cmd.Parameters.Add("@kolor", NpgsqlTypes.NpgsqlDbType.Bigint).Value = (fKolory.SelectedItem as Kolor).id;

                    DataSet ds = engineSQL.sql_readDS(cmd);
                    grid.DataSource = ds.Tables[0];

                    // The hkolor columns are hidden but stay in the table, because colorizeRows
                    // reads them for every row. The other settings only fix widths, alignment and
                    // date format.
                    if (grid.Rows.Count > 0) {
                        grid.Columns["hkolorr"].Visible = false;
                        grid.Columns["hkolorg"].Visible = false;
                        grid.Columns["hkolorb"].Visible = false;
                        grid.Columns["id"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        grid.Columns["id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        grid.Columns["chronione"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        grid.Columns["chronione"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        grid.Columns["operator"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        grid.Columns["operator"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        grid.Columns["Data zdarzenia"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        grid.Columns["Data zdarzenia"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        grid.Columns["Data zdarzenia"].DefaultCellStyle.Format = "yyyy.MM.dd - HH:mm:ss";
                        grid.Columns["Data zdarzenia"].Width = 120;
                        grid.Columns["Data modyfikacji"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        grid.Columns["Data modyfikacji"].DefaultCellStyle.Format = "yyyy.MM.dd - HH:mm:ss";
                        grid.Columns["Data modyfikacji"].Width = 120;
                        grid.Columns["Data wprowadzenia"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        grid.Columns["Data wprowadzenia"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        grid.Columns["Data wprowadzenia"].DefaultCellStyle.Format = "yyyy.MM.dd - HH:mm:ss";
                        grid.Columns["Data wprowadzenia"].Width = 120;
                        grid.Columns["komentarze"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        grid.Columns["komentarze"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        grid.Columns["komentarze"].Width = 80;
                        grid.Columns["Kamera główna"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        grid.Columns["Kamera główna"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        grid.Columns["Kamera główna"].Width = 50;
                        grid.Columns["kamery"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        grid.Columns["kamery"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                        grid.Columns["Komu zgłoszono"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                        grid.Columns["Komu zgłoszono"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    addToLog("Ilość wyświetlonych rekordów: " + grid.Rows.Count.ToString());

                    // Colors are applied before the selection is restored. grid_CellFormatting
                    // then makes a selected row keep that color.
                    colorizeRows();

                    // Same rule as in the other grids: the saved index is dropped when it is past
                    // the last row of the new result.
                    if (LastSelectedRow > grid.Rows.Count - 1)
                    {
                        LastSelectedRow = -1;
                        LastScrolledRow = -1;
                    }
                    if (LastSelectedRow != -1) //jeżeli wczesniej cos było zaznaczone.
                        grid.Rows[LastSelectedRow].Selected = true;
                    if (grid.SelectedRows.Count == 1 && LastScrolledRow != -1 && grid.Rows.Count > LastScrolledRow)
                            grid.FirstDisplayedScrollingRowIndex = LastScrolledRow;
                }
            }
            catch (NpgsqlException ne)
            {
                MessageBox.Show(ne.Message);
            }
        }

        /// <summary>
        /// Paints each row of the main grid from its hidden hkolorr, hkolorg and hkolorb values,
        /// parsing each one to an int for Color.FromArgb. grid_Sorted calls it again, so the colors
        /// are reapplied after a column sort.
        /// </summary>
        private void colorizeRows()
        {
            foreach (DataGridViewRow dr in grid.Rows)
            {
                dr.DefaultCellStyle.BackColor = Color.FromArgb(int.Parse(dr.Cells["hkolorr"].Value.ToString()),
                        int.Parse(dr.Cells["hkolorg"].Value.ToString()),
                        int.Parse(dr.Cells["hkolorb"].Value.ToString()));
            }
        }

        /// <summary>
        /// fillGrid reads the checkbox state, not whether fOperator is enabled. Enabling only lets
        /// the user pick an operator, while the check itself turns the filter on or off, and either
        /// change reloads the grid.
        /// </summary>
        private void fOperatorCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
                fOperator.Enabled = true;
            else
                fOperator.Enabled = false;

            fillGrid();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// Runs even when the operator checkbox is unchecked, and fillGrid then ignores the
        /// selection. It is also triggered when the box is filled, and the flag check in fillGrid
        /// covers that case.
        /// </summary>
        private void fOperator_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// Reloads on every camera change. The choice filters on the report's main camera only.
        /// </summary>
        private void fKamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fKameraCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
                fKamera.Enabled = true;
            else
                fKamera.Enabled = false;

            fillGrid();
        }

        /// <summary>
        /// Enables the second field, comparer and date, which form an extra AND condition. fillGrid
        /// adds it only while this box is checked, so changing those controls while it is unchecked
        /// reloads without effect.
        /// </summary>
        private void fANDCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
            {
                field2.Enabled = true;
                comparer2.Enabled = true;
                date2.Enabled = true;
            }
            else
            {
                field2.Enabled = false;
                comparer2.Enabled = false;
                date2.Enabled = false;
            }

            fillGrid();
        }

        /// <summary>
        /// Every change of the date picker runs a full query. Stepping through a date with the
        /// arrow keys therefore reloads once per step.
        /// </summary>
        private void date1_ValueChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void comparer1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void field1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void field2_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void comparer2_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void date2_ValueChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// Same pattern as the operator filter: the checkbox state decides whether the
        /// komu_zgloszono condition is added, and enabling fKomu only makes it editable.
        /// </summary>
        private void fKomuCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
                fKomu.Enabled = true;
            else
                fKomu.Enabled = false;

            fillGrid();
        }

        /// <summary>
        /// Same pattern for the co_zgloszono filter, read from fCo's SelectedValue.
        /// </summary>
        private void fCoCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked)
                fCo.Enabled = true;
            else
                fCo.Enabled = false;

            fillGrid();
        }

        private void fKomu_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        private void fCo_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// The search text is applied only when Return is pressed, so typing does not run a query
        /// on every key.
        /// </summary>
        private void opis_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                fillGrid();
        }

        /// <summary>
        /// Reloads the main grid. The protection filter itself is read from fChronione.Text inside
        /// fillGrid.
        /// </summary>
        private void wazne_SelectedIndexChanged(object sender, EventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// All tab setup runs before any fill, so each fill's flag is in place when it runs.
        /// setRowsColors comes after the fills because the menu only acts on an existing selection.
        /// The final colorizeRows repaints the main grid.
        /// </summary>
        private void FormAdmin_Load(object sender, EventArgs e)
        {
            setTabPodgladArchiwum();
            setTabPodgladAwarii();
            setTabPodgladRejestru();
            setTabTagiRejestru();
            fillGrid();
            fillAwarieGrid();
            fillRejestrGrid();
            fillTagiGrid();
            setRowsColors();
            colorizeRows();
        }

        /// <summary>
        /// A column sort can drop the row styles set earlier, so the colors are applied again to
        /// the rows in their new order.
        /// </summary>
        private void grid_Sorted(object sender, EventArgs e)
        {
            colorizeRows();
        }


        /// <summary>
        /// Giving selected cells the same colors as unselected ones hides the usual selection
        /// highlight. A selected row keeps the color set for its report.
        /// </summary>
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }
    }
}
