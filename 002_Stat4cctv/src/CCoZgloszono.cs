/*
 * Keeps one shared PostgreSQL connection and its connection string in the static engineSQL class,
 * and opens that connection on demand before any query runs. The connection string comes from one
 * of three places: parts passed to setConnectionString, a config.txt file read by
 * set_default_conn, or a server-side lookup in check_set_new_connection_string, which needs an
 * already working string to run. Several readers are opened with CommandBehavior.CloseConnection,
 * so closing them closes the shared connection, and the next helper call reopens it through
 * Connect. CCoZgloszono holds one row of co_zgloszono with its Kolor, and its static methods load
 * all such rows through engineSQL into a list box.
 */
namespace Stat4cctv
{
    using System;
    using Npgsql;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Data;

    public static class engineSQL
    {
        /// <summary>
        /// Used by Connect and Reconnect on every open. Connect reads it only when the connection
        /// is not already open, so a new value has no effect on an open connection until that
        /// connection closes.
        /// </summary>
        public static string connectionString = "";
        /// <summary>
        /// Set only by setConnectionString in this code. A string loaded by set_default_conn or
        /// check_set_new_connection_string leaves it unchanged.
        /// </summary>
        public static string databaseName = "";

        /// <summary>
        /// Holds the message set through set_error. set_error replaces an empty value with a fixed
        /// default text, so get_error never returns an empty string.
        /// </summary>
        private static string error = "";

        /// <summary>
        /// The single connection that every helper shares. Connect sets it to null after an
        /// NpgsqlException and creates a new one on the next call.
        /// </summary>
        private static NpgsqlConnection dbConnection = null;

        /// <summary>
        /// Only builds the string and stores the database name; nothing is opened here. For
        /// example, ("db1","5432","u","p","stat") gives
        /// "Server=db1;Port=5432;UserId=u;Password=p;Database=stat;".
        /// </summary>
        public static void setConnectionString(string server, string port, string userId, string password, string databaseName)
        {
            connectionString = string.Format("Server={0};Port={1};UserId={2};Password={3};Database={4};", server, port, userId, password, databaseName);
            engineSQL.databaseName = databaseName;
        }


        /// <summary>
        /// Closes the connection if it is open, then opens it again with the current
        /// connectionString, so a string changed while the connection was open takes effect here.
        /// Any exception is shown in a message box and gives false, and dbConnection is kept rather
        /// than set to null.
        /// </summary>
        public static bool Reconnect()
        {
            try
            {
                if (dbConnection == null)
                    dbConnection = new NpgsqlConnection();
                if (dbConnection.State == ConnectionState.Open)
                    dbConnection.Close();

                dbConnection.ConnectionString = connectionString;
                dbConnection.Open();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Returns true at once if the connection is already open, without checking whether
        /// connectionString has changed. Otherwise it opens with the stored string plus ";". Only
        /// NpgsqlException is caught; other exceptions from a malformed string reach the caller.
        /// </summary>
        public static bool Connect()
        {
            if (dbConnection == null)
            {
                dbConnection = new NpgsqlConnection();
            }

            if (dbConnection != null)
            {
                if (dbConnection.State != ConnectionState.Open)
                {
                    try
                    {
                        dbConnection.ConnectionString = connectionString + ";";
                        dbConnection.Open();
                        return true;
                    }
                    catch (NpgsqlException)
                    {
                        // Dropping the failed connection makes the next call build a fresh
                        // NpgsqlConnection instead of reusing a broken one.
                        dbConnection = null;
                        return false;
                    }
                }

                return true;
            }
            else
            {
                try
                {
                    string[] cs = connectionString.Split(';');
                    if (cs.Length >= 5)
                    {
                        connectionString = "Server=[servername];Port=5432;UserId=[user];Password=[password];Database=[databasename]";

                        if (cs[0].Split('=')[0] == "Server" &&
                            cs[1].Split('=')[0] == "Port" &&
                            cs[2].Split('=')[0] == "UserId" &&
                            cs[3].Split('=')[0] == "Password" &&
                            cs[4].Split('=')[0] == "Database")
                        {
                            connectionString = cs[0] + ";" + cs[1] + ";" + cs[2] + ";" + cs[3] + ";" + cs[4] + ";";
                        }
                    }

                    dbConnection.ConnectionString = connectionString + ";";
                    dbConnection.Open();
                    return true;
                }
                catch (NpgsqlException)
                {
                    dbConnection = null;
                    return false;
                }
            }
           
        }

        /// <summary>
        /// Reads LASTVAL() on the shared connection and returns the first row's value narrowed from
        /// long to int. It returns -1 when Connect fails, when there are no rows, or after an
        /// NpgsqlException, which is shown in a message box.
        /// </summary>
        public static int get_last_insert_id()
        {
            if (engineSQL.Connect())
            {
                if (engineSQL.dbConnection != null)
                {
                    try
                    {
                        using (NpgsqlCommand cmd = new NpgsqlCommand("select LASTVAL();", engineSQL.dbConnection))
                        {
                            // CloseConnection means that disposing this reader also closes the
                            // shared connection, so the next helper call reopens it.
                            using (NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                            {
                                if (dr != null)
                                    if (dr.HasRows)
                                        while (dr.Read())
                                            return (int)dr.GetInt64(0);
                                dr.Close();
                            }
                        }
                    }
                    catch (NpgsqlException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// After this call connectionString is empty, so Connect cannot succeed until one of the
        /// setters runs again.
        /// </summary>
        public static void free_conn()
        {
            if (dbConnection != null)
                dbConnection.Close();
            engineSQL.connectionString = "";
        }


        private static string get_error()
        {
            if (error == "")
            {
                return "Wystąpił problem z wykonaniem polecenia. Spróbować ponownie?";
            }

            return error;
        }

        public static void set_error(string err)
        {
            if (err == "")
            {
                error = "Wystąpił problem z wykonaniem polecenia. Spróbować ponownie?";
            }
            else
            {
                error = err;
            }
        }


        /// <summary>
        /// Binds the given command to the shared connection and fills a new DataSet through an
        /// adapter. Because the connection is already open, Fill leaves it open. The method returns
        /// null only when Connect fails, and an NpgsqlException goes back to the caller.
        /// </summary>
        public static DataSet sql_readDS(NpgsqlCommand command)
        {
            if (engineSQL.Connect())
            {
                if (engineSQL.dbConnection != null)
                {
                    try
                    {
                        DataSet ds = new DataSet();

                        command.Connection = engineSQL.dbConnection;

                        using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(command))
                        {
                            da.Fill(ds);
                            return ds;
                        }
                    }
                    catch (NpgsqlException ex)
                    {
                        throw ex;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same as the command overload, but the adapter builds its own select command from the raw
        /// query text.
        /// </summary>
        public static DataSet sql_readDS(string query)
        {
            if (engineSQL.Connect())
            {
                if (engineSQL.dbConnection != null)
                {
                    try
                    {
                        DataSet ds = new DataSet();

                        using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(query, engineSQL.dbConnection))
                        {
                            da.Fill(ds);
                            return ds;
                        }
                    }
                    catch (NpgsqlException ex)
                    {
                        throw ex;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The returned reader is opened with CloseConnection, so the caller must close it; doing
        /// so also closes the shared connection. The result is null when Connect fails.
        /// </summary>
        public static NpgsqlDataReader sql_readDR(NpgsqlCommand command)
        {
            if (engineSQL.Connect())
            {
                if (engineSQL.dbConnection != null)
                {
                    try
                    {
                        command.Connection = engineSQL.dbConnection;

                        return command.ExecuteReader(System.Data.CommandBehavior.CloseConnection);
                    }
                    catch (NpgsqlException ex)
                    {
                        throw ex;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Unlike the command overload, this reader is opened without CloseConnection, so closing
        /// it leaves the shared connection open.
        /// </summary>
        public static NpgsqlDataReader sql_readDR(string query)
        {
            if (engineSQL.Connect())
            {
                if (engineSQL.dbConnection != null)
                {
                    try
                    {
                        using (NpgsqlCommand command = new NpgsqlCommand(query, engineSQL.dbConnection))
                        {
                            return command.ExecuteReader();
                        }
                    }
                    catch (NpgsqlException ex)
                    {
                        throw ex;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns true after ExecuteNonQuery succeeds. It returns false only when Connect fails,
        /// since database errors are thrown.
        /// </summary>
        public static bool sql_query(string query)
        {
            if (engineSQL.Connect())
            {
                if (engineSQL.dbConnection != null)
                {
                    try
                    {
                        using (NpgsqlCommand command = new NpgsqlCommand(query, engineSQL.dbConnection))
                        {
                            command.ExecuteNonQuery();
                        }

                        return true;
                    }
                    catch (NpgsqlException ex)
                    {
                        throw ex;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The using block takes ownership of the passed command and disposes it on every path, so
        /// callers must not reuse it afterwards.
        /// </summary>
        public static bool sql_query(NpgsqlCommand command)
        {
            using (command)
            {
                if (engineSQL.Connect())
                {
                    if (engineSQL.dbConnection != null)
                    {
                        try
                        {
                            command.Connection = engineSQL.dbConnection;

                            command.ExecuteNonQuery();
                            return true;
                        }
                        catch (NpgsqlException ex)
                        {
                            throw ex;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Asks the server for the user's connection details and expects a single text value of the
        /// form "id|login|connectionString", e.g. "7|user1|Server=h;Port=5432;...". On a three-part
        /// match it replaces connectionString and sets the logged-in id and login on Global. It
        /// returns false for "-1", for any other shape, or when no row comes back.
        /// </summary>
        public static bool check_set_new_connection_string(string login, string haslo_md5)
        {
            try
            {
                NpgsqlDataReader dr = null;
                
                // Without LDAP, login and hashed password are sent as parameters. With LDAP, the
                // current Windows user's SID is placed into the query text instead.
                if (!Global.ldap)
                {
                    using (NpgsqlCommand cmd = new NpgsqlCommand("select get_conn_string(:login, :haslo);"))
                    {
                        cmd.Parameters.AddWithValue("login", login);
                        cmd.Parameters.AddWithValue("haslo", haslo_md5);
                        // This reader closes the shared connection when it is closed, so the next
                        // Connect opens with the replaced string. The LDAP branch's reader does
                        // not close the connection, so there the new string applies only after a
                        // close or Reconnect.
                        dr = engineSQL.sql_readDR(cmd);
                    }
                }
                else
                    dr = engineSQL.sql_readDR("select get_conn_string_ldap('" + System.DirectoryServices.AccountManagement.UserPrincipal.Current.Sid.ToString() + "');");

                if (dr != null)
                    if (dr.HasRows)
                    {
                        while (dr.Read())
                        {
                            string odp = dr.GetString(0);
                            if (odp != "-1")
                            {
                                string[] odpwszystkie = odp.Split('|');
                                // A connection string that itself contains '|' splits into more
                                // than three parts and is rejected. int.Parse throws
                                // FormatException for a non-numeric id, and that exception is not
                                // caught here.
                                if (odpwszystkie.Length == 3)
                                {
                                    engineSQL.connectionString = odpwszystkie[2];
                                    Global.logged_user_id = int.Parse(odpwszystkie[0]);
                                    Global.logged_user_login = odpwszystkie[1];
                                    dr.Close();
                                    return true;
                                }
                            }
                        }

                        dr.Close();

                        return false;
                    }
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message);
            }

            return false;
        }

        /// <summary>
        /// Picks the config file, creates it from a placeholder template if it is missing, loads it
        /// into connectionString and, when network-deployed, copies the result back to both local
        /// config locations.
        /// </summary>
        public static void set_default_conn()
        {
            string localconfigfilename = "";

            string config = "Server=[servername];Port=5432;UserId=[user];Password=[password];Database=[databasename]";
            // For a network-deployed app, a config.txt beside the deployment's update location
            // wins and sets is_global_config_exists. Otherwise the per-user AppData\Stat4cctv copy
            // is used. A non-deployed app reads config.txt from its startup folder.
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                if (!System.IO.Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv"))
                    System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv");

                // UnescapeDataString turns escaped characters in the URI path, such as %20, back
                // into real characters before the file check.
                if (System.IO.File.Exists(Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(System.Deployment.Application.ApplicationDeployment.CurrentDeployment.UpdateLocation.AbsolutePath) + @"\config.txt")))
                {
                    localconfigfilename = Uri.UnescapeDataString(System.IO.Path.GetDirectoryName(System.Deployment.Application.ApplicationDeployment.CurrentDeployment.UpdateLocation.AbsolutePath) + @"\config.txt");
                    Global.is_global_config_exists = true;
                }
                else
                {
                    localconfigfilename = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv\config.txt";
                    Global.is_global_config_exists = false;
                }
            }
            else
                localconfigfilename = Application.StartupPath + @"\config.txt";

            if (!System.IO.File.Exists(localconfigfilename))
            {
                System.IO.File.WriteAllText(localconfigfilename, config);
                // The file is opened in its associated program, but nothing waits for it to close,
                // so on this run the placeholder template is what gets read below.
                System.Diagnostics.Process.Start(localconfigfilename);
            }

            // Trailing semicolons are collapsed to exactly one, e.g. "Server=a;Port=5432;;"
            // becomes "Server=a;Port=5432;".
            engineSQL.connectionString = System.IO.File.ReadAllText(localconfigfilename).TrimEnd(';') + ";";

            //ustawienie pliku konfiguracyjnego global i local
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                // The normalized string overwrites the AppData copy, and the write on the next
                // line overwrites the startup-folder copy, even when the text was read from the
                // shared file next to the update location.
                System.IO.File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv\config.txt", connectionString);

                System.IO.File.WriteAllText(Application.StartupPath + @"\config.txt", connectionString);
            }
        }


        /// <summary>
        /// Reads every key/value pair from the info table and counts rows whose key is "wersja" and
        /// whose value equals Global.wersja. It returns true only for exactly one match, so zero or
        /// duplicate matching rows both give false. Errors are shown in a message box and give
        /// false.
        /// </summary>
        public static bool sprawdz_wersje_bazy()
        {
            if (engineSQL.Connect())
            {
                if (engineSQL.dbConnection != null)
                {
                    try
                    {
                        int czybazaok = 0;
                        using (NpgsqlCommand cmd = new NpgsqlCommand("select klucz, wartosc from info;", engineSQL.dbConnection))
                        {
                            // CloseConnection closes the shared connection when this reader is
                            // disposed.
                            using (NpgsqlDataReader dr = cmd.ExecuteReader(System.Data.CommandBehavior.CloseConnection))
                            {
                                if (dr != null)
                                    if (dr.HasRows)
                                    {
                                        while (dr.Read())
                                        {
                                            if (dr.GetString(dr.GetOrdinal("klucz")) == "wersja")
                                                if (dr.GetString(dr.GetOrdinal("wartosc")) == Global.wersja)
                                                    czybazaok++;
                                        }

                                    }

                                if(czybazaok == 1)
                                    return true;
                                else
                                    return false;
                            }
                        }
                    }
                    catch (NpgsqlException ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }

            return false;
        }
    }

    /// <summary>
    /// One entry of co_zgloszono: id, display name, linked Kolor, sort position and a hidden flag.
    /// </summary>
    public class CCoZgloszono
    {
        private int FId;
        private Kolor Fkolor;
        private string Fnazwa;
        private int Fkolejnosc;
        private bool Fukryty;

        public int id { get { return FId; } set { FId = value; } }
        public Kolor kolor { get { return Fkolor; } set { Fkolor = value; } }
        public string nazwa { get { return Fnazwa; } set { Fnazwa = value; } }
        public int kolejnosc { get { return Fkolejnosc; } set { Fkolejnosc = value; } }
        public bool ukryty { get { return Fukryty; } set { Fukryty = value; } }

        /// <summary>
        /// ukryty comes in as a number from the database; only 1 means hidden, and any other value,
        /// such as 0 or 2, means visible.
        /// </summary>
        public CCoZgloszono(int id, string nazwa, Kolor kolor, int kolejnosc, int ukryty)
        {
            this.id = id;
            this.nazwa = nazwa;
            this.kolor = kolor;
            this.kolejnosc = kolejnosc;
            if (ukryty == 1)
                this.ukryty = true;
            else
                this.ukryty = false;

        }

        /// <summary>
        /// List boxes display items through ToString, so hidden entries show with " (U)" after the
        /// name, e.g. "Name (U)". ToShortString gives the bare name.
        /// </summary>
        public override string ToString()
        {
            return nazwa + (ukryty ? " (U)" : "");
        }

        public string ToShortString()
        {
            return nazwa;
        }

        /// <summary>
        /// Clears the box and adds one CCoZgloszono per row of co_zgloszono joined to kolor,
        /// ordered by kolejnosc, then kolor, then nazwa. If Connect fails the reader is null and
        /// the box stays empty.
        /// </summary>
        public static void FillCoZgloszonoListBox(ref CheckedListBox LB)
        {
            LB.Items.Clear();
            using (NpgsqlDataReader dr = engineSQL.sql_readDR("select co.id id, co.nazwa nazwa, co.kolor kolor, ko.id koid, ko.r r, ko.g g, ko.b b, ko.znaczenie znaczenie, co.kolejnosc kolejnosc, co.ukryty ukryty from co_zgloszono co, kolor ko where ko.id = co.kolor order by co.kolejnosc, co.kolor, co.nazwa;"))
            {
                if (dr != null)
                    if (dr.HasRows)
                        while (dr.Read())
                        {
                            // The koid, r, g, b and znaczenie columns build the Kolor. ukryty is
                            // read with GetInt16, so that column must be a 2-byte integer or the
                            // read throws.
                            LB.Items.Add(new CCoZgloszono(dr.GetInt32(dr.GetOrdinal("id")), dr.GetString(dr.GetOrdinal("nazwa")), new Kolor(dr.GetInt32(dr.GetOrdinal("koid")), dr.GetInt32(dr.GetOrdinal("r")), dr.GetInt32(dr.GetOrdinal("g")), dr.GetInt32(dr.GetOrdinal("b")), dr.GetString(dr.GetOrdinal("znaczenie"))), dr.GetInt32(dr.GetOrdinal("kolejnosc")), dr.GetInt16(dr.GetOrdinal("ukryty"))));
                        }

                // Every loaded entry starts checked, including hidden ones.
                for (int i = 0; i < LB.Items.Count; i++)
                    LB.SetItemCheckState(i, CheckState.Checked);

                if (dr != null)
                    dr.Close();
            }
        }

        /// <summary>
        /// Same query and mapping as the CheckedListBox overload, but items are only added and no
        /// check state is set.
        /// </summary>
        public static void FillCoZgloszonoListBox(ref ListBox LB)
        {
            LB.Items.Clear();
            using (NpgsqlDataReader dr = engineSQL.sql_readDR("select co.id id, co.nazwa nazwa, co.kolor kolor, ko.id koid, ko.r r, ko.g g, ko.b b, ko.znaczenie znaczenie, co.kolejnosc kolejnosc, co.ukryty ukryty from co_zgloszono co, kolor ko where ko.id = co.kolor order by co.kolejnosc, co.kolor, co.nazwa;"))
            {
                if (dr != null)
                    if (dr.HasRows)
                        while (dr.Read())
                        {
                            LB.Items.Add(new CCoZgloszono(dr.GetInt32(dr.GetOrdinal("id")), dr.GetString(dr.GetOrdinal("nazwa")), new Kolor(dr.GetInt32(dr.GetOrdinal("koid")), dr.GetInt32(dr.GetOrdinal("r")), dr.GetInt32(dr.GetOrdinal("g")), dr.GetInt32(dr.GetOrdinal("b")), dr.GetString(dr.GetOrdinal("znaczenie"))), dr.GetInt32(dr.GetOrdinal("kolejnosc")), dr.GetInt16(dr.GetOrdinal("ukryty"))));
                        }

                if (dr != null)
                    dr.Close();
            }
        }
    }

  
}
