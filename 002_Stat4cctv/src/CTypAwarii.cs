/*
 * Failure type row (id, name, hidden flag) and a filler that lists every row of typ_awarii sorted
 * by name, hidden ones included and marked " (U)" by ToString, while ToShortString gives the bare
 * name.
 */
using System.Windows.Forms;

namespace Stat4cctv
{
    public class CTypAwarii
    {
        public int id { get; set; }
        public string nazwa { get; set; }
        public bool ukryty { get; set; }

        public CTypAwarii(int id, string nazwa, int ukryty)
        {
            this.id = id;
            this.nazwa = nazwa;
            // Only the value 1 marks the type as hidden.
            this.ukryty = ukryty == 1;
        }

        public override string ToString()
        {
            return nazwa + (ukryty ? " (U)" : "");
        }

        public string ToShortString()
        {
            return nazwa;
        }

        #region STATIC METHODS
        public static void FillTypAwariiListBox(ref ListBox LB)
        {
            // Cleared before the query, so a null reader leaves the box empty.
            LB.Items.Clear();

            using (var reader = engineSQL.sql_readDR("select id, nazwa, ukryty from typ_awarii order by nazwa;"))
            {
                if (reader != null)
                {
                    while (reader.Read())
                        LB.Items.Add(new CTypAwarii(reader.GetInt32(reader.GetOrdinal("id")), reader.GetString(reader.GetOrdinal("nazwa")), reader.GetInt32(reader.GetOrdinal("ukryty"))));
                    reader.Close();
                }
            }
        }
        #endregion
    }
}
