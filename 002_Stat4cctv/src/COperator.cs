/*
 * Operator account built from a row of the operator table, with its integer flag columns turned
 * into booleans, plus a filler that lists every operator ordered by nr. ToString gives the long
 * list-box text and ToShortString only the login.
 */
using System.Windows.Forms;

namespace Stat4cctv
{
    public class COperator
    {
        public int id { get; set; }
        public int nr { get; set; }
        public string login { get; set; }
        public string nazwa { get; set; }
        public bool koniecznosc_zmiany_hasla { get; set; }
        public bool ukryty { get; set; }
        public bool isAdmin { get; set; }
        public bool superUser { get; set; }

        /// <summary>
        /// admin: 0 - operator, 1 - administrator, 2 - super administrator.
        /// </summary>
        public COperator(int id, int nr, string login, string nazwa, int konieczna_zmiana_hasla, int ukryty, int admin)
        {
            this.id = id;
            this.nr = nr;
            this.login = login;
            this.nazwa = nazwa;
            // Only the value 1 counts as true; 0, 2 or any other value gives false.
            this.koniecznosc_zmiany_hasla = konieczna_zmiana_hasla == 1;
            this.ukryty = ukryty == 1;
            // admin 0 gives neither flag, 1 gives isAdmin only, 2 gives both; 3 would give isAdmin
            // without superUser.
            this.isAdmin = admin > 0;
            this.superUser = admin == 2;
        }

        public override string ToString()
        {
            // Example: nr 3, login "op1", nazwa "Dyżur", admin 1, ukryty 1 give "3 - op1 (Dyżur)
            // [A] (U)"; a super administrator gets the same [A] marker.
            return nr.ToString() + " - " + login + " (" + nazwa + ")" + (isAdmin ? " [A]" : "") + (ukryty ? " (U)" : "");
        }

        public string ToShortString()
        {
            return login;
        }

        #region STATIC METHODS
        public static void FillOperatorzyListBox(ref ListBox LB)
        {
            LB.Items.Clear();

            // No filter on ukryty, so hidden operators are listed too and marked by ToString.
            using (var reader = engineSQL.sql_readDR("select id, nr, login, nazwa, konieczna_zmiana_hasla, ukryty, admin from operator order by nr;"))
            {
                if (reader != null)
                {
                    while (reader.Read())
                        LB.Items.Add(new COperator(reader.GetInt32(reader.GetOrdinal("id")), reader.GetInt32(reader.GetOrdinal("nr")), reader.GetString(reader.GetOrdinal("login")), reader.GetString(reader.GetOrdinal("nazwa")), reader.GetInt32(reader.GetOrdinal("konieczna_zmiana_hasla")), reader.GetInt32(reader.GetOrdinal("ukryty")), reader.GetInt32(reader.GetOrdinal("admin"))));
                    reader.Close();
                }
            }
        }
        #endregion
    }
}
