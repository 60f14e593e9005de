/*
 * Builds PostgreSQL report queries from the admin form's filter controls and passes them to a
 * shared Raporty object, either for a grid preview or for saving to a file. getRaportQuery is the
 * core: the report kind selects one of seven query shapes, and the matching column headers are
 * written into raporty.headers before the command is returned. The headers and the command must
 * therefore come from the same call. The preview button and saveToCsv first require at least one
 * checked item in each of the three checklists, because every query builds IN lists from them.
 * raportTyp_SelectedIndexChanged shows the date range and checklist panels only for the summary
 * reports, and re-checks every item when the panels are hidden.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Windows.Forms;
using Npgsql;

namespace Stat4cctv
{
    public partial class FormAdmin : Form
    {
        /// <summary>
        /// Shared report helper: getRaportQuery overwrites its headers list on every successful
        /// call, and saveToCsv relies on getFileName setting its fileName.
        /// </summary>
        private Raporty raporty = new Raporty();

        /// <summary>
        /// Returns a command for report kind typ. 0 is an event list, 1 to 5 are grouped counts
        /// with a total row, and 6 is a failure list. It returns null for any other value, or for 6
        /// when no failure types are defined. The command is built from text only, so it has no
        /// connection, and whoever executes it must assign one.
        /// </summary>
        public NpgsqlCommand getRaportQuery(int typ)
        {
            string s;
            

            // Event list: one row per zgloszenie, filtered by the checked cameras and by each
            // optional filter whose checkbox is set.
            if (typ == 0) 
            { 
                // The headers are cleared and then refilled so they match this query's ten
                // selected columns, in the same order.
                raporty.headers.Clear();

                string[] headers = { "ID", "Chronione", "Operator", "Data zdarzenia", "Godzina zdarzenia", "Kamery", "Co zgłoszono", "Komu zgłoszono", "Opis", "Notka" };
                raporty.headers.AddRange(headers);

                // Chronione is 'CHRONIONE' for czy_wazne 1 and empty for 0. Kamery collects every
                // camera number linked through zgloszenia_kamery, so an event with cameras 3 and 7
                // shows "3, 7". The trailing "where 1=1" lets every later condition be appended
                // with a leading " and".
                s = "select z.id, CASE z.czy_wazne WHEN 0 THEN '' WHEN 1 THEN 'CHRONIONE' END AS Chronione, o.login as Operator, (to_char(z.data_zdarzenia, 'YYYY-MM-DD')) as \"Data zdarzenia\", (to_char(z.data_zdarzenia, 'HH24:MI:SS')) as \"Godzina zdarzenia\", array_to_string( ARRAY( select k2.nr from kamera k2, zgloszenia_kamery zk2 where zk2.id_zgloszenia = z.id and zk2.id_kamery = k2.id), ', ') as Kamery, co.nazwa as \"Co zgłoszono\", komu.nazwa as \"Komu zgłoszono\", z.opis as Opis, z.notka as Notka from kolor kol, zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id, operator o, co_zgloszono co, komu_zgloszono komu where 1=1 ";

                // Keeps only events whose main camera is checked. Checked ids 4 and 9 produce "IN
                // ( 4 , 9)". Both callers refuse to run unless at least one camera is checked.
                s += " and z.id_kamery_glownej IN ( ";
                for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                s += ")";

                // Each optional filter is added only when its checkbox is checked and its list has
                // a selection. The text filter uses PostgreSQL's regex operator ~ on the column
                // named in szukanyTekst, and only when both that name and the search text are
                // non-empty. The colour filter switches to != when NOTcheckBox is checked. The
                // first date condition is always added and the second only with fANDCheckBox. For
                // fChronione, "Wszystkie" adds nothing, "Tylko chronione" adds czy_wazne = 1, and
                // any other text adds czy_wazne = 0. Rows come out newest event first.
                s +=
                  " and z.oznaczenie_kolor = kol.id and z.operator = o.id and z.co_zgloszono  = co.id and z.komu_zgloszono = komu.id"
                  + ((String.IsNullOrEmpty(szukanyTekst.Text) || String.IsNullOrEmpty(opis.Text)) ? "" : " and z." + szukanyTekst.Text + " ~ @opis")
                  + ((fOperatorCheckBox.CheckState == CheckState.Checked && fOperator.SelectedIndex != -1) ? " and z.operator = @operator" : "")
                  + ((fKameraCheckBox.CheckState == CheckState.Checked && fKamera.SelectedIndex != -1) ? " and k.id = @kID" : "")
                  + ((fKomuCheckBox.CheckState == CheckState.Checked && fKomu.SelectedIndex != -1) ? " and z.komu_zgloszono = @komu" : "")
                  + ((fCoCheckBox.CheckState == CheckState.Checked && fCo.SelectedIndex != -1) ? " and z.co_zgloszono = @co" : "")
                  + ((fKoloryCheckBox.CheckState == CheckState.Checked && fKolory.SelectedIndex != -1) ? " and z.oznaczenie_kolor " + ((NOTcheckBox.CheckState == CheckState.Checked) ? "!=" : "=") + " @kolor" : "")
                  + " and z." + field1.Text + comparer1.Text + " '" + date1.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'"
                  + ((fANDCheckBox.CheckState == CheckState.Checked) ?
                  " and z." + field2.Text + comparer2.Text + " '" + date2.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "")
                  + (fChronione.Text == "Wszystkie" ? 
                    "" : (fChronione.Text == "Tylko chronione" ? 
                        " and z.czy_wazne = 1" :
                        " and z.czy_wazne = 0"))
                  + " group by z.id, o.login, \"Data zdarzenia\", \"Godzina zdarzenia\", co.nazwa, komu.nazwa, z.opis, z.notka order by z.data_zdarzenia desc;";

                NpgsqlCommand cmd = new NpgsqlCommand(s);
                // Parameters are added under exactly the same conditions as their placeholders
                // above, so each @name in the text gets a value. If the two sets of conditions
                // drift apart, execution fails with a missing or unused parameter.
                if ((!String.IsNullOrEmpty(szukanyTekst.Text) && !String.IsNullOrEmpty(opis.Text)))
                    cmd.Parameters.Add("@opis", NpgsqlTypes.NpgsqlDbType.Varchar).Value = opis.Text;

                if (fOperatorCheckBox.CheckState == CheckState.Checked && fOperator.SelectedIndex != -1)
                    cmd.Parameters.Add("@operator", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)fOperator.SelectedValue;
                if (fKameraCheckBox.CheckState == CheckState.Checked && fKamera.SelectedIndex != -1)
                    cmd.Parameters.Add("@kID", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)fKamera.SelectedValue;
                if (fKomuCheckBox.CheckState == CheckState.Checked && fKomu.SelectedIndex != -1)
                    cmd.Parameters.Add("@komu", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)fKomu.SelectedValue;
                if (fCoCheckBox.CheckState == CheckState.Checked && fCo.SelectedIndex != -1)
                    cmd.Parameters.Add("@co", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)fCo.SelectedValue;
                // The colour value is read from the selected Kolor item's id, not from
                // SelectedValue as the other lists are.
                if (fKoloryCheckBox.CheckState == CheckState.Checked && fKolory.SelectedIndex != -1)
                    cmd.Parameters.Add("@kolor", NpgsqlTypes.NpgsqlDbType.Integer).Value = (fKolory.SelectedItem as Kolor).id;

                return cmd;
            }
            else if (typ == 1)
            {
                raporty.headers.Clear();

                string[] headers = { "Zgłoszenie", "Ilość zdarzeń" };
                raporty.headers.AddRange(headers);

                // Both bounds are formatted as "yyyy-MM-dd HH:mm:ss" and compared with >= and <=.
                // An event exactly at either end is counted.
                s = "select co.nazwa as \"Zgłoszenie\", count(distinct z.id) as \"Ilość zdarzeń\" "

                    +     "from " 
                    + " zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id, co_zgloszono co "
                    + "where " 
                    + "z.co_zgloszono = co.id and z.data_zdarzenia >= '" + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss")   
                    + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                    // Each IN list is built from the checked items' ids, separated by " , ".
                    // Callers make sure none of the three lists is empty.
                    s += " and z.komu_zgloszono in ( ";
                    for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                         s +=  (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                     s +=  " ) ";

                     s += " and z.co_zgloszono in ( ";
                     for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                         s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                     s += " ) ";

                     s += " and z.id_kamery_glownej IN ( ";
                     for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                         s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                     s += ")";

                     // "group by 1" groups on the first selected column. The unioned second SELECT
                     // has no grouping and returns a single row with a NULL label holding the
                     // overall distinct count. For example, groups of 5 and 3 events give a total
                     // row of 8. No ORDER BY is applied, so the row order is whatever the database
                     // returns.
                     s += " group by 1 union "

                    +  " select NULL, count(distinct z.id) as \"Ilość zdarzeń\" "

                    + "from "
                    + " zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id, co_zgloszono co "
                    + "where "
                    + "z.co_zgloszono = co.id and z.data_zdarzenia >= '" + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss")
                    + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                     s += " and z.komu_zgloszono in ( ";
                     for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                         s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                     s += " ) ";

                     s += " and z.co_zgloszono in ( ";
                     for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                         s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                     s += " ) ";

                     s += " and z.id_kamery_glownej IN ( ";
                     for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                         s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                     s += ");";

                // Unlike the event and failure lists, this query has no placeholders, so no
                // parameters are added.
                NpgsqlCommand cmd = new NpgsqlCommand(s);
                return cmd;
            }
            else if (typ == 2)
            {
                // Same structure as the previous report, but grouped by the institution's full
                // name (komu.nazwa_pelna), with the institution table joined on z.komu_zgloszono.
                raporty.headers.Clear();

                string[] headers = { "Nazwa instytucji", "Ilość zdarzeń" };
                raporty.headers.AddRange(headers);

                s = "select komu.nazwa_pelna as \"Nazwa instytucji\", count(distinct z.id) as \"Ilość zdarzeń\" "
                + "from "
                + " zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id, komu_zgloszono komu, co_zgloszono co "
                + "where "
                + "z.co_zgloszono = co.id and z.komu_zgloszono = komu.id and z.data_zdarzenia >= '"
                + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                s += " and z.komu_zgloszono in ( ";
                for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                s += " ) ";

                s += " and z.co_zgloszono in ( ";
                for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                s += " ) ";

                s += " and z.id_kamery_glownej IN ( ";
                for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                s += ") ";


                    // The total row repeats every join and filter of the grouped part, including
                    // the institution join, so both halves count the same set of events.
                    s += " group by 1 union "
                     +"select NULL, count(distinct z.id) as \"Ilość zdarzeń\" "
                     + "from "
                     + " zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id, komu_zgloszono komu, co_zgloszono co "
                     + "where "
                     + "z.co_zgloszono = co.id and z.komu_zgloszono = komu.id and z.data_zdarzenia >= '"
                     + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                    s += " and z.komu_zgloszono in ( ";
                    for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                    s += " ) ";

                    s += " and z.co_zgloszono in ( ";
                    for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                    s += " ) ";

                    s += " and z.id_kamery_glownej IN ( ";
                    for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                    s += ");";

                NpgsqlCommand cmd = new NpgsqlCommand(s);
                return cmd;
            }
            else if (typ == 3)
            {
                // Same structure again, grouped by operator login. The operator table is joined
                // through o.id = z.operator in both halves.
                raporty.headers.Clear();

                string[] headers = { "Operator", "Ilość zdarzeń" };
                raporty.headers.AddRange(headers);

                s = "select o.login as Operator, count(distinct z.id) as \"Ilość zdarzeń\" "
                + "from "
                + " zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id , komu_zgloszono komu, co_zgloszono co, operator o "
                + "where "
                + "z.co_zgloszono = co.id and z.komu_zgloszono = komu.id and o.id = z.operator and z.data_zdarzenia >= '"
                + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                s += " and z.komu_zgloszono in ( ";
                for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                s += " ) ";

                s += " and z.co_zgloszono in ( ";
                for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                s += " ) ";

                s += " and z.id_kamery_glownej IN ( ";
                for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                s += ") ";


                    s += " group by 1 union "
                     + "select NULL, count(distinct z.id) as \"Ilość zdarzeń\" "
                     + "from "
                     + " zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id, komu_zgloszono komu, co_zgloszono co, operator o "
                     + "where "
                     + "z.co_zgloszono = co.id and z.komu_zgloszono = komu.id and o.id = z.operator and z.data_zdarzenia >= '"
                     + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";


                    s += " and z.komu_zgloszono in ( ";
                    for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                    s += " ) ";

                    s += " and z.co_zgloszono in ( ";
                    for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                    s += " ) ";

                    s += " and z.id_kamery_glownej IN ( ";
                    for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                    s += ");";

                NpgsqlCommand cmd = new NpgsqlCommand(s);
                return cmd;
            }
            else if (typ == 4)
            {
                // Groups by main camera. The label comes from a subquery that looks up the camera
                // with id z.id_kamery_glownej and renders it as "nr - lokalizacja", for example
                // "12 - Rynek".
                raporty.headers.Clear();

                string[] headers = { "Kamera", "Ilość zdarzeń" };
                raporty.headers.AddRange(headers);

                s = "select array_to_string( ARRAY( select k2.nr || ' - ' || k2.lokalizacja from kamera k2 where k2.id = z.id_kamery_glownej ), ', ') as Kamery, count(distinct z.id) as \"Ilość zdarzeń\" "
                + "from "
                + " zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id , komu_zgloszono komu, co_zgloszono co, operator o "
                + "where "
                + "z.co_zgloszono = co.id and z.komu_zgloszono = komu.id and o.id = z.operator and z.data_zdarzenia >= '"
                + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                s += " and z.komu_zgloszono in ( ";
                for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                s += " ) ";

                s += " and z.co_zgloszono in ( ";
                for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                s += " ) ";

                s += " and z.id_kamery_glownej IN ( ";
                for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                s += ") ";

                // The total row counts distinct events across all grouped cameras under the same
                // filters, with a NULL label.
                s += " group by 1 union "
                 + "select NULL, count(distinct z.id) as \"Ilość zdarzeń\" "
                 + "from "
                 + " zgloszenie z LEFT JOIN kamera k ON z.id_kamery_glownej = k.id, komu_zgloszono komu, co_zgloszono co, operator o "
                 + "where "
                 + "z.co_zgloszono = co.id and z.komu_zgloszono = komu.id and o.id = z.operator and z.data_zdarzenia >= '"
                 + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";


                s += " and z.komu_zgloszono in ( ";
                for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                s += " ) ";

                s += " and z.co_zgloszono in ( ";
                for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                s += " ) ";

                s += " and z.id_kamery_glownej IN ( ";
                for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                s += ");";

                NpgsqlCommand cmd = new NpgsqlCommand(s);
                return cmd;
            }
            else if (typ == 5)
            {
                // Counts komentarz rows rather than events, per the institution named on each
                // comment. Only comments with a non-null id_komu_zgloszono that belong to events
                // in the date range are counted.
                raporty.headers.Clear();

                string[] headers = { "Nazwa instytucji", "Ilość informacji" };
                raporty.headers.AddRange(headers);

                // The join through zgloszenia_kamery can repeat a comment once per linked camera,
                // so count(distinct kom.id) counts each comment only once.
                s = "select komu.nazwa_pelna as \"Nazwa instytucji\", count(distinct kom.id) as \"Ilość informacji\" "
                + "from "
                + " zgloszenie z " 
                +"        LEFT OUTER JOIN zgloszenia_kamery zk ON z.id = zk.id_zgloszenia"
                +"        LEFT JOIN kamera k ON zk.id_kamery = k.id, komentarz kom, komu_zgloszono komu, co_zgloszono co "
                + "where "
                + "z.co_zgloszono = co.id and kom.id_komu_zgloszono = komu.id and kom.id_zgloszenia = z.id and kom.id_komu_zgloszono IS NOT NULL and z.data_zdarzenia >= '"
                + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";

                // The institution checklist filters on the comment's id_komu_zgloszono, not the
                // event's komu_zgloszono as in the other summaries.
                s += " and kom.id_komu_zgloszono in ( ";
                for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                s += " ) ";

                s += " and z.co_zgloszono in ( ";
                for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                s += " ) ";

                s += " and z.id_kamery_glownej IN ( ";
                for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                    s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                s += ") ";


                    // The total row's column alias differs from the first SELECT's, but a UNION
                    // takes its column names from the first SELECT, so the result columns match
                    // the headers set above.
                    s += " group by 1 union "
                     + "select NULL, count(distinct kom.id) as \"Ilość zdarzeń\" "
                     + "from "
                     + " zgloszenie z"
                     + "        LEFT OUTER JOIN zgloszenia_kamery zk ON z.id = zk.id_zgloszenia"
                     + "        LEFT JOIN kamera k ON zk.id_kamery = k.id, komentarz kom, komu_zgloszono komu, co_zgloszono co "
                     + "where "
                     + "z.co_zgloszono = co.id and kom.id_komu_zgloszono = komu.id and kom.id_zgloszenia = z.id and kom.id_komu_zgloszono IS NOT NULL and z.data_zdarzenia >= '"
                     + fRaportOd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "' and z.data_zdarzenia <= '" + fRaportDo.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";


                    s += " and kom.id_komu_zgloszono in ( ";
                    for (int i = 0; i < cbKomuZgloszono.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (cbKomuZgloszono.CheckedItems[i] as CKomuZgloszono).id.ToString();
                    s += " ) ";

                    s += " and z.co_zgloszono in ( ";
                    for (int i = 0; i < cbCoZgloszono.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (cbCoZgloszono.CheckedItems[i] as CCoZgloszono).id.ToString();
                    s += " ) ";

                    s += " and z.id_kamery_glownej IN ( ";
                    for (int i = 0; i < kamery.CheckedIndices.Count; i++)
                        s += (i > 0 ? " , " : "") + (kamery.CheckedItems[i] as CKamera).id.ToString();
                    s += ");";

                NpgsqlCommand cmd = new NpgsqlCommand(s);
                return cmd;
            }
            else if (typ == 6)
            {
                // Stops before touching the headers when no failure types exist, showing a message
                // and returning null.
                if (awarieTypBox.Items.Count == 0)
                {
                    MessageBox.Show("Żadne typy awarii nie są zdefiniowane.");
                    return null;
                }

                raporty.headers.Clear();

                // Eight headers, in the same order as the eight columns selected below.
                string[] headers = { "ID", "Operator", "Data zgłoszenia", "Data awarii", "Kamery", "Typ awarii", "Uwagi", "Adnotacja" };
                raporty.headers.AddRange(headers);

                // Lists awaria rows with all linked camera numbers joined by ", ". The LEFT joins
                // through awarie_kamery can repeat a failure once per camera, and grouping by a.id
                // collapses these back to one row. Rows are ordered newest report date first.
                s = "select a.id as id, o.login as Operator, a.data_zgloszenia as \"Data zgłoszenia\", a.data_awarii as \"Data awarii\", array_to_string( ARRAY( select k2.nr from kamera k2, awarie_kamery ak2 where ak2.id_awarii = a.id and ak2.id_kamery = k2.id), ', ') as Kamery, t.nazwa as \"Typ awarii\", a.opis as Uwagi, a.adnotacja as Adnotacja from "
                    +"  awaria a "
                    +"             LEFT OUTER JOIN awarie_kamery ak ON a.id = ak.id_awarii"
                    +"              LEFT JOIN kamera k ON ak.id_kamery = k.id"
                    + ", operator o, typ_awarii t where 1=1 and a.typ = t.id and a.operator = o.id";

                // Regex search on the column named in aSearch. It is added only when aUwagi has
                // text.
                s += (!String.IsNullOrEmpty(aUwagi.Text)) ? (" and a." + aSearch.Text + " ~ @uwagi") : "";
                s += ((awarieOperator.CheckState == CheckState.Checked && awarieOperatorBox.SelectedIndex != -1) ? " and o.id = @oID" : "");
                // Because k comes from the awarie_kamery join, this matches a failure if any of
                // its linked cameras is the selected one.
                s += ((awarieKamera.CheckState == CheckState.Checked && awarieKameraBox.SelectedIndex != -1) ? " and k.id = @kID" : "");
                s += ((awarieTyp.CheckState == CheckState.Checked && awarieTypBox.SelectedIndex != -1) ? " and t.id = @tID" : "");
                // The first date condition is always added. The second is added only when aAnd is
                // checked, with its field and comparer taken from the second set of controls.
                s += " and a." + aField1.Text + aComparer1.Text + " '" + aDate1.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                s += ((aAnd.CheckState == CheckState.Checked) ?
                " and a." + aField2.Text + aComparer2.Text + " '" + aDate2.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'" : "");
                s += " group by a.id, o.login, a.data_zgloszenia, a.data_awarii, t.nazwa, a.opis, a.adnotacja  order by a.data_zgloszenia desc;";

                NpgsqlCommand cmd = new NpgsqlCommand(s);
                // @uwagi is added every time, whether or not its condition was added above. The
                // other three parameters are added whenever their list has a selection.
                cmd.Parameters.Add("@uwagi", NpgsqlTypes.NpgsqlDbType.Varchar).Value = aUwagi.Text;
                if (awarieOperatorBox.SelectedIndex != -1)
                    cmd.Parameters.Add("@oID", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)awarieOperatorBox.SelectedValue;
                if (awarieKameraBox.SelectedIndex != -1)
                    cmd.Parameters.Add("@kID", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)awarieKameraBox.SelectedValue;
                if (awarieTypBox.SelectedIndex != -1)
                    cmd.Parameters.Add("@tID", NpgsqlTypes.NpgsqlDbType.Integer).Value = (int)awarieTypBox.SelectedValue;

                return cmd;
            }
               

            // Reached for any typ outside 0 to 6.
            return null;
        }

        /// <summary>
        /// Saves the current report after validation. A negative typ_raportu means no report kind
        /// is chosen. The query itself is built from raportTyp.SelectedIndex, not from the
        /// argument.
        /// </summary>
        public void saveToCsv(int typ_raportu)
        {
            if (typ_raportu < 0)
            {
                 MessageBox.Show("Wybierz typ raportu!", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                 return;
            }

            // Same check as the preview: every query builds IN lists from these three checklists,
            // so each needs at least one checked item.
            if (cbKomuZgloszono.CheckedItems.Count == 0 || cbCoZgloszono.CheckedItems.Count == 0 || kamery.CheckedItems.Count == 0)
            {
                MessageBox.Show("Zaznacz przynajmniej jedną pozycję Komu zgłoszono, Co zgłoszono i przynajmniej jedną kamerę", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

             // An empty fileName after getFileName means no file was picked, and the report is
             // skipped.
             raporty.getFileName();
          
             if (raporty.fileName != "")
                raporty.generujRaport(getRaportQuery(raportTyp.SelectedIndex));
        }

        /// <summary>
        /// Refreshes the grid whenever the ID value changes.
        /// </summary>
        private void fID_ValueChanged(object sender, EventArgs e)
        {
                fillGrid();
        }

        /// <summary>
        /// The ID box is enabled only while its checkbox is checked, and the grid is refreshed on
        /// every toggle.
        /// </summary>
        private void fIdCb_CheckedChanged(object sender, EventArgs e)
        {
            if ((sender as CheckBox).CheckState == CheckState.Checked) fID.Enabled = true; else fID.Enabled = false;

            fillGrid();
        }

        /// <summary>
        /// Also refreshes on key release, so the grid follows the ID box while it is being typed
        /// in.
        /// </summary>
        private void fID_KeyUp(object sender, KeyEventArgs e)
        {
            fillGrid();
        }

        /// <summary>
        /// Summary reports 1 to 5 show the date range and the komu/co checklist panels. For any
        /// other selection the panels are hidden and every item in both checklists is checked
        /// again. Hidden lists then neither narrow those reports nor fail the "at least one
        /// checked" validation.
        /// </summary>
        private void raportTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (raportTyp.SelectedIndex == 1 || raportTyp.SelectedIndex == 2 || raportTyp.SelectedIndex == 3 || raportTyp.SelectedIndex == 4 || raportTyp.SelectedIndex == 5)
            {
                pZakresCzasu.Visible = true;
                pKomuCoZgloszono.Visible = true;
            }
            else
            {
                pZakresCzasu.Visible = false;
                pKomuCoZgloszono.Visible = false;
                

                for (int i = 0; i < cbKomuZgloszono.Items.Count; i++)
                     cbKomuZgloszono.SetItemCheckState(i, CheckState.Checked);
                for (int i = 0; i < cbCoZgloszono.Items.Count; i++)
                     cbCoZgloszono.SetItemCheckState(i, CheckState.Checked);
            }
        }

     /// <summary>
     /// Shows the preview, then logs the report name for the logged-in user. The log entry is
     /// written even when the preview stopped at validation.
     /// </summary>
     private void button16_Click(object sender, EventArgs e)
     {
         fillRaportGrid();
         Global.add_log(Global.logged_user_id, "Podgląd raportu: " + raportTyp.Text);
     }

     /// <summary>
     /// Refuses to build a preview unless each checklist has a checked item. It then passes the
     /// query for the selected report kind to generujPodglad along with the grid by reference.
     /// </summary>
     private void fillRaportGrid()
        {
            if(cbKomuZgloszono.CheckedItems.Count == 0 || cbCoZgloszono.CheckedItems.Count == 0  || kamery.CheckedItems.Count == 0)
            {
                MessageBox.Show("Zaznacz przynajmniej jedną pozycję Komu zgłoszono, Co zgłoszono i przynajmniej jedną kamerę", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            raporty.generujPodglad(getRaportQuery(raportTyp.SelectedIndex), ref raportGrid);
        }
    }
}
