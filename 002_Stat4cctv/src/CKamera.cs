/*
 * Camera row (database id, number, location) shown in WinForms list boxes, whose displayed text
 * comes from ToString; the static method fills a box from the kamera table ordered by number.
 */
using System.Windows.Forms;

namespace Stat4cctv
{
    public class CKamera
    {
        public int id { get; set; }
        public int numer { get; set; }
        public string lokalizacja { get; set; }

        public CKamera(int id, string lokalizacja, int nr)
        {
            this.id = id;
            this.lokalizacja = lokalizacja;
            this.numer = nr;
        }

        /// <summary>
        /// Kamera z BVMS, której jeszcze nie ma w bazie danych (id -1).
        /// </summary>
        public CKamera(string nazwa, int nr) : this(-1, nazwa, nr)
        {
        }

        /// <summary>
        /// Example: numer 5 and lokalizacja "Brama" give "5 - Brama".
        /// </summary>
        public override string ToString()
        {
            return numer.ToString() + " - " + lokalizacja;
        }

        #region STATIC METHODS
        public static void FillKameryListBox(ref ListBox LB)
        {
            // The box is cleared before querying, so a null reader leaves it empty.
            LB.Items.Clear();

            using (var reader = engineSQL.sql_readDR("select id, nr, lokalizacja from kamera order by nr;"))
            {
                if (reader != null)
                {
                    while (reader.Read())
                        LB.Items.Add(new CKamera(reader.GetInt32(reader.GetOrdinal("id")), reader.GetString(reader.GetOrdinal("lokalizacja")), reader.GetInt32(reader.GetOrdinal("nr"))));
                    reader.Close();
                }
            }
        }
        #endregion
    }
}
