/*
 * Holds one private message between operators and provides the static database operations behind
 * the message screens. Messages live in the wiadomosc_prywatna table, where each stored row also
 * has an owner column, id_wlasciciela. sendMessage writes a separate row for the sender and for
 * the recipient, so each user's folders list only the rows they own. The three FillDS methods each
 * run a query for one folder and bind the resulting table to a DataGridView, then hide the key
 * columns and fix the widths. All queries are scoped by Global.logged_user_id, so a user must be
 * logged in before any of these methods is called.
 */
using System;
using System.Linq;
using Npgsql;
using System.Windows.Forms;
using System.Data;

namespace Stat4cctv
{
    /// <summary>
    /// Plain data holder whose properties mirror the columns of one wiadomosc_prywatna row, with
    /// the sender and recipient logins carried alongside their ids.
    /// </summary>
    public class Message
    {
        private int _id;
        private DateTime _data_wyslania;
        private int _id_nadawcy;
        private string _login_nadawcy;
        private int _id_odbiorcy;
        private string _login_odbiorcy;
        private string _tresc;
        /// <summary>
        /// Read flag; the database stores it as the integer przeczytana (0 or 1), while this class
        /// keeps it as a bool.
        /// </summary>
        private bool _przeczytano;

        public int id
        {
            get 
            {
                return _id;
            }
            set 
            {
                _id = value;
            }
        }

        public DateTime data_wyslania
        {
            get
            {
                return _data_wyslania;
            }
            set
            {
                _data_wyslania = value;
            }
        }

        public int id_nadawcy
        {
            get
            {
                return _id_nadawcy;
            }
            set
            {
                _id_nadawcy = value;
            }
        }

        public string login_nadawcy
        {
            get
            {
                return _login_nadawcy;
            }
            set
            {
                _login_nadawcy = value;
            }
        }

        public int id_odbiorcy
        {
            get
            {
                return _id_odbiorcy;
            }
            set
            {
                _id_odbiorcy = value;
            }
        }

        public string login_odbiorcy
        {
            get
            {
                return _login_odbiorcy;
            }
            set
            {
                _login_odbiorcy = value;
            }
        }

        public string tresc
        {
            get
            {
                return _tresc;
            }
            set
            {
                _tresc = value;
            }
        }

        public bool przeczytano
        {
            get
            {
                return _przeczytano;
            }
            set
            {
                _przeczytano = value;
            }
        }

        /// <summary>
        /// Builds an unsaved message: -1 in the id fields marks "no row or operator yet", and the
        /// send time defaults to the local clock at construction.
        /// </summary>
        public Message()
        {
            id = -1;
            data_wyslania = System.DateTime.Now;
            id_nadawcy = -1;
            id_odbiorcy = -1;
            tresc = "";
            przeczytano = false;
        }

        /// <summary>
        /// Leaves both logins null and przeczytano at its default of false, so callers that need
        /// names must use the seven-argument overload.
        /// </summary>
        public Message(int id, DateTime data_wyslania, int id_nadawcy, int id_odbiorcy, string tresc)
        {
            this.id = id;
            this.data_wyslania = data_wyslania;
            this.id_nadawcy = id_nadawcy;
            this.id_odbiorcy = id_odbiorcy;
            this.tresc = tresc;
        }

        public Message(int id, DateTime data_wyslania, int id_nadawcy, int id_odbiorcy, string login_nadawcy, string login_odbiorcy, string tresc)
        {
            this.id = id;
            this.data_wyslania = data_wyslania;
            this.id_nadawcy = id_nadawcy;
            this.id_odbiorcy = id_odbiorcy;
            this.tresc = tresc;
            this.login_nadawcy = login_nadawcy;
            this.login_odbiorcy = login_odbiorcy;
        }

        /// <summary>
        /// Produces a list entry made of the send time as "yyyy-MM-dd HH:mm:ss", a space, a dash, a
        /// space, and then the message text.
        /// </summary>
        public override string ToString() { return(data_wyslania.ToString("yyyy-MM-dd HH:mm:ss") + " - " + tresc); }

        /// <summary>
        /// Fills the grid with the current user's unread received messages, newest first, counting
        /// only the rows the user owns.
        /// </summary>
        public static void FillDSNoweWiadomosciOdebrane(ref DataGridView grid)
        {
            // Sender and recipient names come from correlated subqueries on operator, so a missing
            // operator row yields a null name rather than dropping the message. Quoted aliases
            // keep their case and spaces, while PostgreSQL folds the unquoted Nadawca and Odbiorca
            // to lowercase.
            DataSet ds = engineSQL.sql_readDS("select " +
                " w.id as id, " +
                " w.data_wyslania as \"Data wysłania\", " +
                " w.id_nadawcy as id_nadawcy, " +
                " w.id_odbiorcy as id_odbiorcy,  " +
                " (select o.nazwa from operator o where o.id = w.id_nadawcy) as Nadawca,  " +
                " (select o.nazwa from operator o where o.id = w.id_odbiorcy) as Odbiorca,  " +
                " w.tresc as \"Treść\" " +
                " from " +
                " wiadomosc_prywatna w " +
                " where " +
                " w.przeczytana = 0 and " +
                " w.id_odbiorcy = " + Global.logged_user_id +
                " and id_wlasciciela = " + Global.logged_user_id +
                " order by w.data_wyslania desc;");
            // The grid binds to the first table of the DataSet, and the column lookups below
            // depend on that table's aliases. "id", "id_nadawcy" and "id_odbiorcy" must exist, and
            // the name columns come back as "nadawca" and "odbiorca".
            grid.DataSource = ds.Tables[0];
            // The chained assignment hides all three id columns at once. The data stays in the
            // bound rows, so the selected row's id can still be read, for example to pass to
            // DeleteMessage.
            grid.Columns["id"].Visible =
            grid.Columns["id_nadawcy"].Visible =
            grid.Columns["id_odbiorcy"].Visible = false;
            // Turning off auto-sizing is required for the fixed Width to hold. The format string
            // only changes how the timestamp is displayed, not the stored value.
            grid.Columns["Data wysłania"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["Data wysłania"].Width = 70;
            grid.Columns["Data wysłania"].DefaultCellStyle.Format = "yyyy.MM.dd HH:mm:ss";
            // The lowercase name matches the alias that PostgreSQL folded from Nadawca.
            grid.Columns["nadawca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["nadawca"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["nadawca"].Width = 110;
            grid.Columns["odbiorca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["odbiorca"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["odbiorca"].Width = 110;
        }

        /// <summary>
        /// Same layout as the unread view, but without the przeczytana filter, so read and unread
        /// received messages appear together.
        /// </summary>
        public static void FillDSWiadomosciOdebrane(ref DataGridView grid)
        {
            DataSet ds = engineSQL.sql_readDS("select " +
                " w.id as id, " +
                " w.data_wyslania as \"Data wysłania\", " +
                " w.id_nadawcy as id_nadawcy, " +
                " w.id_odbiorcy as id_odbiorcy, " +
                " (select o.nazwa from operator o where o.id = w.id_nadawcy) as Nadawca, "+
                " (select o.nazwa from operator o where o.id = w.id_odbiorcy) as Odbiorca, "+
                " w.tresc as \"Treść\"" +
                " from " +
                " wiadomosc_prywatna w " +
                " where " +
                " w.id_odbiorcy = " + Global.logged_user_id + 
                " and id_wlasciciela = " + Global.logged_user_id + " " +
                " order by w.data_wyslania desc;");
            grid.DataSource = ds.Tables[0];
            grid.Columns["id"].Visible =
            grid.Columns["id_nadawcy"].Visible =
            grid.Columns["id_odbiorcy"].Visible = false;
            grid.Columns["Data wysłania"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["Data wysłania"].Width = 70;
            grid.Columns["Data wysłania"].DefaultCellStyle.Format = "yyyy.MM.dd HH:mm:ss";
            grid.Columns["nadawca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["nadawca"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["nadawca"].Width = 110;
            grid.Columns["odbiorca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["odbiorca"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["odbiorca"].Width = 110;
        }

        /// <summary>
        /// Sent folder: it selects rows where the user is the sender and the owner, which is the
        /// sender-side copy that sendMessage inserts.
        /// </summary>
        public static void FillDSWiadomosciWyslane(ref DataGridView grid)
        {
            DataSet ds = engineSQL.sql_readDS("select " +
                " w.id as id, " +
                " w.data_wyslania as \"Data wysłania\", " +
                " w.id_nadawcy as id_nadawcy, " +
                " w.id_odbiorcy as id_odbiorcy, " +
                " (select o.nazwa from operator o where o.id = w.id_nadawcy) as Nadawca, "+
                " (select o.nazwa from operator o where o.id = w.id_odbiorcy) as Odbiorca, "+
                " w.tresc as \"Treść\" " +
                " from " +
                " wiadomosc_prywatna w " +
                " where " +
                " w.id_nadawcy = " + Global.logged_user_id + 
                " and id_wlasciciela = " + Global.logged_user_id+
                " order by w.data_wyslania desc;");
            grid.DataSource = ds.Tables[0];
            grid.Columns["id"].Visible =
            grid.Columns["id_nadawcy"].Visible = 
            grid.Columns["id_odbiorcy"].Visible = false;
            grid.Columns["Data wysłania"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["Data wysłania"].Width = 70;
            grid.Columns["Data wysłania"].DefaultCellStyle.Format = "yyyy.MM.dd HH:mm:ss";
            grid.Columns["nadawca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["nadawca"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["nadawca"].Width = 110;
            grid.Columns["odbiorca"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            grid.Columns["odbiorca"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.Columns["odbiorca"].Width = 110;
        }

        /// <summary>
        /// Takes the id as object, typically a grid cell value, and removes exactly one stored row.
        /// Removing the sender's copy leaves the recipient's copy in place.
        /// </summary>
        public static void DeleteMessage(object id)
        {
            long messageId;
            // The && short-circuits: a value that is not numeric never reaches the database and is
            // reported as a failure, just like a failed delete.
            bool flag = long.TryParse(id.ToString(), out messageId) &&
                engineSQL.sql_query("delete from wiadomosc_prywatna where id = " + messageId.ToString() + ";");

            if (!flag)
                MessageBox.Show("Nie udało się usunąć wiadomości!","Informacja",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }

        /// <summary>
        /// The filter checks only the recipient, not the owner. Every row addressed to the current
        /// user is marked read, including the copy owned by the sender.
        /// </summary>
        public static void setMessagesAsRead()
        {
            //ustawianie wszystkich wiadomości w bazie danych jako przeczytane
            bool flag = engineSQL.sql_query(
                    "update wiadomosc_prywatna set przeczytana = 1 " +
                    "where id_odbiorcy = " + Global.logged_user_id + ";");
            if (!flag)
                MessageBox.Show("Nie udało się zmienić pozycji jako przeczytana!","Informacja",MessageBoxButtons.OK,MessageBoxIcon.Error);
        }

        /// <summary>
        /// Reports whether any unread message addressed to the current user exists. It reads only
        /// HasRows and never iterates the rows.
        /// </summary>
        public static bool AreThereNewMessages()
        {
            // Like setMessagesAsRead, this has no owner condition, so an unread row addressed to
            // the user counts whichever copy it is.
            using (NpgsqlDataReader dr = engineSQL.sql_readDR(
                    "select * from wiadomosc_prywatna " +
                    "where przeczytana = 0 and " +
                    "      id_odbiorcy = " + Global.logged_user_id + ";"))
            {
                // A null reader is treated as "no new messages" rather than as an error, so a
                // failed read stays silent.
                if (dr != null)
                {
                    if (dr.HasRows)
                    {
                        dr.Close();
                        return true;
                    }
                    else
                    {
                        dr.Close();
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends text to the operator whose id is given by odbiorca's string form. An empty text
        /// shows a notice, and a non-numeric id returns without any message. Otherwise the sender's
        /// copy is stored first, then the recipient's.
        /// </summary>
        public static void sendMessage(object odbiorca, string tresc)
        {
            NpgsqlCommand command = new NpgsqlCommand();
            string query = "";

            if (tresc != "")
            {
                long odbiorcaId;
                if (!long.TryParse(odbiorca.ToString(), out odbiorcaId))
                    return;

                // The text goes in as a parameter, while the numeric ids and the local-clock
                // timestamp are written into the SQL text.
                command.Parameters.Add("@tresc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = tresc;
                query = "insert into wiadomosc_prywatna " +
                            "(data_wyslania, id_nadawcy, id_odbiorcy, tresc, id_wlasciciela) " +
                            "values ('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', " +
                            Global.logged_user_id.ToString() + ", " +
                            odbiorcaId.ToString() + ", " +
                            "@tresc, " + Global.logged_user_id + ");";
                command.CommandText = query;
                // If the sender's copy fails, the method returns before inserting the recipient's
                // copy, so no recipient row exists without a sender row.
                if (!engineSQL.sql_query(command))
                {
                    MessageBox.Show("Nie udało się wysłać wiadomości!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Compares the string forms. With odbiorca "7" and logged user 7 the strings
                // match, so a message to oneself is stored only once, owned by that user.
                if (odbiorca.ToString() != Global.logged_user_id.ToString())
                {
                    query = "insert into wiadomosc_prywatna " +
                            "(data_wyslania, id_nadawcy, id_odbiorcy, tresc, id_wlasciciela) " +
                            "values ('" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "', " +
                            Global.logged_user_id.ToString() + ", " +
                            odbiorcaId.ToString() + ", " +
                            "@tresc, " + odbiorcaId.ToString() + ");";
                    // sql_query disposed the first command, so this copy gets its own, with the
                    // same @tresc parameter; only the owner in the text changes.
                    command = new NpgsqlCommand(query);
                    // The parameter must be added again because the new command starts with an
                    // empty parameter collection.
                    command.Parameters.Add("@tresc", NpgsqlTypes.NpgsqlDbType.Varchar).Value = tresc;
                    if (!engineSQL.sql_query(command))
                        MessageBox.Show("Nie udało się wysłać wiadomości!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                MessageBox.Show("Treść wiadomości jest pusta!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
