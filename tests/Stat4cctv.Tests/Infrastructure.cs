/*
 * Test infrastructure shared by the test classes. Db rebuilds and queries a PostgreSQL test
 * database, and Ui drives Windows Forms on an STA thread, answering message boxes and playing
 * steps from a timer. Parallel test runs are disabled for the whole assembly, because these
 * helpers and the program's Global and engineSQL statics they reset are process-wide. A test calls
 * Db.Reset, usually from its constructor, then runs program code directly or inside Ui.Run, and
 * finally inspects Ui.Messages and the database through Count and Scalar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Stat4cctv.Tests
{
    /// <summary>
    /// The test database: its public schema is built anew from schema.sql before each test.
    /// </summary>
    public static class Db
    {
        /// <summary>
        /// When the environment variable is set, it replaces the whole server part of the
        /// connection string; the database name is always appended separately.
        /// </summary>
        public static readonly string Server = Environment.GetEnvironmentVariable("STAT4CCTV_TEST_PG") ?? "Server=127.0.0.1;Port=55432;UserId=postgres;Password=";
        public static readonly string ConnectionString = Server + ";Database=stat4cctv_test";

        /// <summary>
        /// Seed rows layered on top of the schema. Ids are serial, so tests refer to rows by
        /// insertion order, for example zgloszenie 1 linked to cameras 3 and 2. Operator 1 and the
        /// info rows come from schema.sql, since tests rely on them even after Reset(false).
        /// </summary>
        public const string Seed =
            "insert into operator (nr, login, nazwa, haslo, admin) values (2, 'jan', 'Jan Kowalski', '81dc9bdb52d04dc20036dbd8313ed055', 0);" +
            "insert into kamera (nr, lokalizacja) values (1, 'Brama'), (2, 'Parking'), (3, 'Rynek');" +
            "insert into kamera (nr, lokalizacja, ukryty) values (9, 'Stara', 1);" +
            "insert into komu_zgloszono (nazwa, nazwa_pelna, kolejnosc) values ('Policja', 'Komenda Policji', 1), ('SM', 'Straż Miejska', 2);" +
            "insert into co_zgloszono (nazwa, kolor, kolejnosc) values ('Kradzież', 2, 1), ('Wandalizm', 3, 2);" +
            "insert into typ_awarii (nazwa) values ('Brak obrazu'), ('Uszkodzona obudowa');" +
            "insert into zgloszenie (operator, data_zdarzenia, id_kamery_glownej, co_zgloszono, komu_zgloszono, opis, notka, oznaczenie_kolor) values (1, date_trunc('second', now()) - interval '2 hours', 3, 1, 1, 'Kradzież roweru', 'sprawdzić nagranie', 2);" +
            "insert into zgloszenia_kamery values (1, 3), (1, 2);" +
            "insert into komentarz (id_zgloszenia, id_operatora, id_komu_zgloszono, opis) values (1, 1, 1, 'Przekazano policji');" +
            "insert into awaria (operator, data_awarii, typ, opis) values (1, now() - interval '3 hours', 1, 'Kamera 2 bez obrazu');" +
            "insert into awarie_kamery values (1, 2);" +
            "insert into rec (data_reca, id_kamery, id_operatora, opis) values (date_trunc('second', now()) - interval '30 minutes', 2, 1, 'Podejrzany samochód');" +
            "insert into rejestr (data, operator, tresc) values (now() - interval '1 hour', 1, 'Wpis testowy');";

        /// <summary>
        /// Runs once per process on the first use of Db. It connects to the postgres maintenance
        /// database and creates stat4cctv_test when pg_database has no row for it.
        /// </summary>
        static Db()
        {
            using (NpgsqlConnection c = new NpgsqlConnection(Server + ";Database=postgres"))
            {
                c.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand("select count(*) from pg_database where datname = 'stat4cctv_test'", c))
                    if ((long)cmd.ExecuteScalar() == 0)
                        new NpgsqlCommand("create database stat4cctv_test", c).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Loads the schema (and the seed unless told otherwise), writes config.txt beside the
        /// program and puts the program's static state back to that of a fresh start.
        /// </summary>
        public static void Reset(bool seed = true)
        {
            // Walks up from the test binary's directory until it finds
            // 002_Stat4cctv/sql/schema.sql. The trailing '/' is trimmed first because
            // GetDirectoryName of "a/b/" gives "a/b", so without trimming the first pass would not
            // go up a level.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "002_Stat4cctv", "sql", "schema.sql")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            // Dropping the public schema with cascade removes every table and sequence, so serial
            // ids restart at 1 and the ids the seed relies on hold.
            Exec("drop schema public cascade; create schema public;" + File.ReadAllText(Path.Combine(dir, "002_Stat4cctv", "sql", "schema.sql")) + (seed ? Seed : ""));
            // @p0 is bound by Scalar, which names its parameters p0, p1 and so on by position.
            Exec("update info set wartosc = @p0 where klucz = 'conn_string'", ConnectionString);
            // config.txt beside the executable gets the same string, for program code that reads
            // it at start-up.
            File.WriteAllText(Path.Combine(Application.StartupPath, "config.txt"), ConnectionString);

            // Static fields survive between tests in one process, so every field a test or the
            // program can change is put back here. user_want_exit starts as true, and the tests
            // expect a successful login to clear it.
            engineSQL.connectionString = ConnectionString;
            Global.user_want_exit = true;
            Global.logged_user_id = -1;
            Global.logged_user_login = "";
            Global.is_admin = Global.superAdmin = Global.ldap = Global.bvms = Global.tagiBvms = false;
            Global.czasPotwerdzeniaTozsamosci = 60;
            Global.ostatniaAktywnosc = 0;
            Global.bvmsLogin = Global.bvmsPassword = Global.tagiBvmsServer = "";
            // Messages is shared by all Ui.Run calls and is emptied only here.
            Ui.Messages.Clear();
        }

        /// <summary>
        /// Opens a fresh connection for each call and binds values by position as p0, p1 and so on.
        /// The SQL may hold several statements, and the result is the first cell of the first
        /// result, or null when it has no rows.
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (NpgsqlConnection c = new NpgsqlConnection(ConnectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, c))
            {
                c.Open();
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs statements only for their effects and discards any scalar result.
        /// </summary>
        public static void Exec(string sql, params object[] values)
        {
            Scalar(sql, values);
        }

        public static long Count(string sql, params object[] values)
        {
            // Callers pass the query starting at its from clause. PostgreSQL returns count(*) as a
            // bigint, which is converted to long.
            return Convert.ToInt64(Scalar("select count(*) " + sql, values));
        }
    }

    /// <summary>
    /// Runs Windows Forms code as a user would meet it: on its own STA thread, with a timer that
    /// plays the given steps (each is tried again until it returns true) and closes every message
    /// box, keeping its text.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Texts of the windows the timer closed, in order. A message box contributes its
        /// msgbox_text field, and any other window contributes "(okno " plus its title.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Runs body on a new STA thread while a 100 ms WinForms timer ticks. Each tick first
        /// closes one message box, or any open window once the 60 s deadline has passed, and
        /// records it. Only a tick that closed nothing runs the next step.
        /// </summary>
        public static void Run(Action body, params Func<bool>[] steps)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                // next is the index of the step to try. It is touched only by timer ticks on this
                // thread.
                int next = 0;
                // The deadline bounds both the step loop and the moment after which the timer
                // closes any window, so a stuck modal dialog can return.
                DateTime deadline = DateTime.Now.AddSeconds(60);
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
                {
                    timer.Interval = 100;
                    timer.Tick += (s, e) =>
                    {
                        // ToList takes a copy, because closing a form changes
                        // Application.OpenForms while it is being iterated.
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        {
                            if (form.GetType().Name == "MessageBoxForm" || DateTime.Now > deadline)
                            {
                                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                                Messages.Add(text == null ? "(okno " + form.Text + ")" : (string)text.GetValue(form));
                                form.Close();
                                // At most one window is closed per tick, so steps run only on a
                                // tick when no box is open.
                                return;
                            }
                        }
                        if (next < steps.Length)
                        {
                            // next moves on before the step runs, so a tick arriving while the
                            // step is still inside a nested message loop does not start it again.
                            // A false result puts next back, and the same step is retried on a
                            // later tick.
                            int i = next++;
                            if (!steps[i]())
                                next = i;
                        }
                    };
                    // The timer ticks only while messages are pumped, whether by body's own modal
                    // loops or by the DoEvents loop below.
                    timer.Start();
                    try
                    {
                        // If body returns before all steps have run, DoEvents keeps pumping so the
                        // timer can play the remaining steps until the deadline.
                        body();
                        while (next < steps.Length && DateTime.Now < deadline)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is kept and rethrown from Run, so the test fails on its
                        // own thread.
                        error = e;
                    }
                }
                // Unfinished steps count as an error only if body did not already throw, so the
                // first error is the one reported. The message lists the boxes seen, to show where
                // the run stalled.
                if (next < steps.Length && error == null)
                    error = new TimeoutException("step " + next + " never finished; messages: " + string.Join(" | ", Messages));
            });
            // Windows Forms and its dialogs need a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The outer limit is twice the inner deadline, which leaves time for the timer to
            // close windows after the deadline passes.
            if (!thread.Join(TimeSpan.FromSeconds(120)))
                throw new TimeoutException("the window never closed");
            // InnerException keeps the original exception and its stack.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T Open<T>() where T : Form
        {
            // Returns the first visible open form of type T, or null, so a step can keep polling
            // until the window appears.
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        public static T Get<T>(object owner, string name)
        {
            // Reads a private designer field by name. A wrong name makes GetField return null, and
            // the GetValue call then throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(owner, args);
        }

        /// <summary>
        /// Types the login and password into the open login window and presses "Zaloguj".
        /// </summary>
        public static bool Login(string login, string haslo)
        {
            // Returns false while the login window is not shown yet, so Run retries this step on a
            // later tick.
            FormApplicationLogin form = Open<FormApplicationLogin>();
            if (form == null)
                return false;
            Get<TextBox>(form, "login").Text = login;
            Get<TextBox>(form, "haslo").Text = haslo;
            Click(Get<Button>(form, "button1"));
            return true;
        }

        /// <summary>
        /// Presses the button from the message loop, not from the timer: Mono fires no timer tick
        /// while one is running, so a dialog opened inside a tick would never be answered.
        /// </summary>
        public static void Click(Button button)
        {
            button.BeginInvoke((Action)button.PerformClick);
        }

        public static bool Close<T>() where T : Form
        {
            T form = Open<T>();
            if (form == null)
                return false;
            // The close is posted to the form's message queue, as Click does with a press, so the
            // step returns before the form's closing code runs.
            form.BeginInvoke((Action)form.Close);
            return true;
        }

        /// <summary>
        /// Opens the administration window as the program does after an administrator logged in,
        /// brings the named tab forward and runs the body on it.
        /// </summary>
        public static void Admin(string tab, Action<FormAdmin> body, params Func<bool>[] steps)
        {
            // Sets the logged-in state of the administrator, operator 1, directly, without going
            // through the login window.
            Global.logged_user_id = 1;
            Global.logged_user_login = "admin";
            Global.is_admin = Global.superAdmin = true;
            Run(() =>
            {
                using (FormAdmin form = new FormAdmin())
                {
                    form.Show();
                    TabControl tabs = Get<TabControl>(form, "tabs");
                    TabPage page = tabs.TabPages.Cast<TabPage>().First(p => p.Text == tab);
                    // If the wanted tab is already selected, another tab is selected first, so
                    // that the assignment below is a real change of selection and its event fires.
                    if (tabs.SelectedTab == page)
                        tabs.SelectedIndex = tabs.TabCount - 1;
                    tabs.SelectedTab = page;
                    // Lets the selection events and layout run before body touches the page.
                    Application.DoEvents();
                    body(form);
                    // Any steps still pending go on running in Run's DoEvents loop after the form
                    // has closed.
                    form.Close();
                }
            }, steps);
        }
    }
}
