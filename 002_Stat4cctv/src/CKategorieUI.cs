/*
 * Pairs a kategorie_ui id with the name of its komu_zgloszono row, and fills a list box with the
 * entries bound to one co_zgloszono id, ordered by kolejnosc; the box shows only the name.
 */
using System.Windows.Forms;
using Npgsql;

namespace Stat4cctv
{
    /// <summary>
    /// Przycisk "komu zgłoszono" przypisany do pozycji "co zgłoszono" (tabela kategorie_ui).
    /// </summary>
    public class CKategorieUI
    {
        public int id { get; set; }
        public string nazwaKomuZgloszono { get; set; }

        public CKategorieUI(int id, string nazwaKomuZgloszono)
        {
            this.id = id;
            this.nazwaKomuZgloszono = nazwaKomuZgloszono;
        }

        public override string ToString()
        {
            return nazwaKomuZgloszono;
        }

        #region STATIC METHODS
        public static void FillKategorieUIListBox(ref ListBox LB, int idCoZgloszono)
        {
            // Cleared first, so an id with no matching rows, or a null reader, leaves the box
            // empty.
            LB.Items.Clear();

            using (NpgsqlCommand cmd = new NpgsqlCommand("select k.id, komu.nazwa from kategorie_ui k, komu_zgloszono komu where k.komu_zgloszono = komu.id and k.co_zgloszono = @co order by komu.kolejnosc;"))
            {
                // The id goes in as a typed integer parameter rather than as part of the SQL text.
                cmd.Parameters.Add("@co", NpgsqlTypes.NpgsqlDbType.Integer).Value = idCoZgloszono;
                using (var reader = engineSQL.sql_readDR(cmd))
                {
                    if (reader != null)
                    {
                        while (reader.Read())
                            LB.Items.Add(new CKategorieUI(reader.GetInt32(0), reader.GetString(1)));
                        reader.Close();
                    }
                }
            }
        }
        #endregion
    }
}
