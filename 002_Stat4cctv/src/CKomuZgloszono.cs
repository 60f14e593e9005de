/*
 * Maps rows of the komu_zgloszono table to objects and loads them into Windows Forms list
 * controls. Both static fill methods run the same query ordered by kolejnosc, build one object per
 * row and add it as a list item. The list then shows ToString, while callers can read id and the
 * other properties back from a selected item. The CheckedListBox variant also checks every item it
 * loaded.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Stat4cctv
{
    public class CKomuZgloszono
    {
        public int id { get; set; }
        public string nazwa { get; set; }
        public string pelnaNazwa { get; set; }
        public int kolejnosc { get; set; }
        public bool ukryty { get; set; }

        /// <summary>
        /// ukryty arrives as an integer column: only the value 1 makes the item hidden, so 0, 2 or
        /// any other number gives false.
        /// </summary>
        public CKomuZgloszono(int id, string nazwa, string pelnaNazwa, int kolejnosc, int ukryty)
        {
            this.id = id;
            this.nazwa = nazwa;
            this.pelnaNazwa = pelnaNazwa;
            this.kolejnosc = kolejnosc;
            if (ukryty == 1)
                this.ukryty = true;
            else
                this.ukryty = false;
        }

        /// <summary>
        /// List controls display items through ToString, so a hidden entry shows its full name
        /// followed by " (U)", while a visible one shows the full name alone.
        /// </summary>
        public override string ToString()
        {
            return pelnaNazwa + (ukryty ? " (U)" : "");
        }

        public string ToShortString()
        {
            return nazwa;
        }

        #region STATIC METHODS
        /// <summary>
        /// Clears the list first so repeated calls do not duplicate entries; if the query yields no
        /// reader or no rows, the list is simply left empty.
        /// </summary>
        public static void FillKomuZgloszonoListBox(ref ListBox LB)
        {
            LB.Items.Clear();

            using (var reader = engineSQL.sql_readDR("select id, kolejnosc, nazwa, nazwa_pelna, ukryty from komu_zgloszono order by kolejnosc;"))
            {
                if (reader != null)
                    if (reader.HasRows)
                        while (reader.Read())
                        {
                            // Columns are looked up by name, so their order in the select list
                            // does not matter.
                            LB.Items.Add(new CKomuZgloszono(reader.GetInt32(reader.GetOrdinal("id")), reader.GetString(reader.GetOrdinal("nazwa")), reader.GetString(reader.GetOrdinal("nazwa_pelna")), reader.GetInt32(reader.GetOrdinal("kolejnosc")), reader.GetInt32(reader.GetOrdinal("ukryty"))));
                        }

                if (reader != null)
                    reader.Close();
            } 
        }

        /// <summary>
        /// Same query and item building as the ListBox overload, with a final pass that checks the
        /// loaded items.
        /// </summary>
        public static void FillKomuZgloszonoListBox(ref CheckedListBox LB)
        {
            LB.Items.Clear();

            using (var reader = engineSQL.sql_readDR("select id, kolejnosc, nazwa, nazwa_pelna, ukryty from komu_zgloszono order by kolejnosc;"))
            {
                if (reader != null)
                    if (reader.HasRows)
                        while (reader.Read())
                        {
                            LB.Items.Add(new CKomuZgloszono(reader.GetInt32(reader.GetOrdinal("id")), reader.GetString(reader.GetOrdinal("nazwa")), reader.GetString(reader.GetOrdinal("nazwa_pelna")), reader.GetInt32(reader.GetOrdinal("kolejnosc")), reader.GetInt32(reader.GetOrdinal("ukryty"))));
                        }

                // Runs only after all rows are added, so every loaded entry starts checked; with
                // an empty result the loop does nothing.
                for (int i = 0; i < LB.Items.Count; i++)
                    LB.SetItemCheckState(i, CheckState.Checked);

                if (reader != null)
                    reader.Close();
            } 
        }
        #endregion
    }
}
