/*
 * Handles the licence-key check and the operator password and admin checks. The licence path is
 * sprawdzCzyZarejestrowane: it picks where klucz.txt lives, reads its name and code lines, and
 * validates them with sprawdzPorawnoscKlucza, while RegisterApp writes the same two-line file. The
 * operator checks query the operator table through engineSQL and compare MD5 hex strings built by
 * GetMd5Hash. As a side effect they set Global flags such as koniecznosc_zmiany_hasla and
 * superAdmin. MD5Hash is one shared instance that the key check and the login form also use, while
 * the verification methods create their own.
 */
using System;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Stat4cctv
{
    static class Security
    {
        public static MD5 MD5Hash = MD5.Create();
        /// <summary>
        /// Number of key variants tried; a valid key yields an index from 0 to IloscLicencji - 1,
        /// which is stored in Global.licencja.
        /// </summary>
        public static int IloscLicencji = 5;

        /// <summary>
        /// Returns true only when the key file exists, has exactly two lines and the pair
        /// validates; every other case returns false.
        /// </summary>
        public static bool sprawdzCzyZarejestrowane()
        {
            string ścieżka = "";
            // For a network-deployed (ClickOnce) install, a klucz.txt beside the update location
            // takes priority and sets is_global_registration_exists; otherwise the per-user
            // AppData\Stat4cctv copy is used. A non-deployed install reads from the startup
            // folder.
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv"))
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv");


                // AbsolutePath is URL-escaped, so a space in a folder name appears as %20;
                // unescaping is needed before File.Exists can find the file.
                if (File.Exists(Uri.UnescapeDataString(Path.GetDirectoryName(System.Deployment.Application.ApplicationDeployment.CurrentDeployment.UpdateLocation.AbsolutePath) + @"\klucz.txt")))
                {
                    ścieżka = Uri.UnescapeDataString(Path.GetDirectoryName(System.Deployment.Application.ApplicationDeployment.CurrentDeployment.UpdateLocation.AbsolutePath) + @"\klucz.txt");
                    Global.is_global_registration_exists = true;
                }
                else
                {
                    ścieżka = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv\klucz.txt";
                    Global.is_global_registration_exists = false;
                }
            }
            else
                ścieżka = Application.StartupPath + @"\klucz.txt";

            string[] kk = null;
            
            if (File.Exists(ścieżka))
            {
                // Reads with Encoding.Default, the same encoding RegisterApp writes with, so
                // letters outside ASCII in the name come back unchanged.
                kk = File.ReadAllLines(ścieżka, System.Text.Encoding.Default);
                // Line one is the name and line two the code; any other line count, such as an
                // added blank line, fails.
                if (kk.Length == 2)
                {
                    Global.licencja = sprawdzPorawnoscKlucza(kk[0], kk[1]);
                    if (Global.licencja == -1)
                        return false;
                    else
                    {
                        if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
                        {
                            // With a valid key in a network-deployed install, the pair is copied
                            // to both AppData and the startup folder, so a key found at the update
                            // location is also kept locally.
                            File.WriteAllText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv\klucz.txt", kk[0] + "\r\n" + kk[1]);
                            File.WriteAllText(Application.StartupPath + @"\klucz.txt", kk[0] + "\r\n" + kk[1]);
                        }
                        return true;
                    }
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Strips spaces from the name, then tries each variant i in turn and returns the first i
        /// whose generated code equals _kod, or -1. Names shorter than five characters after
        /// stripping never match. Example: "Ab Cdefg" becomes "AbCdefg" (length 7), so variant 0
        /// seeds Random with 7 + 1233 + 0 = 1240, and variant 1 with 1241.
        /// </summary>
        public static int sprawdzPorawnoscKlucza(string _imieNazwisko, string _kod)
        {
            string imieNazwisko = _imieNazwisko.Replace(" ", "");

            for (int i = 0; i < IloscLicencji; i++)
            {
                if (imieNazwisko.Length >= 5)
                {
                    string t = "";

                    Random r = new Random(imieNazwisko.Length + 1233 + i);
                    for (int j = 0; j < imieNazwisko.Length; j++)
                    {
                        // Each name character is followed by the next number from the seeded
                        // Random; the same seed gives the same sequence, so a name always yields
                        // the same code for a given variant.
                        t = t + imieNazwisko[j] + r.Next().ToString();
                    }
                    t = GetMd5Hash(MD5Hash, t).ToUpper();

                    // The uppercased MD5 hex has 32 characters; only the first 20 are kept.
                    t = t.Substring(0, 20);

                    for (int j = 0; j < 3; j++)
                    {
                        // Insert positions 5, 11 and 17 already count the dashes added before
                        // them, giving the 23-character form XXXXX-XXXXX-XXXXX-XXXXX. The
                        // comparison with _kod is case-sensitive, so the code must be uppercase.
                        t = t.Insert(j * 5 + 5 + j, "-");
                    }

                    if (t == _kod)
                        return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Writes the name and code as two CRLF-separated lines, replacing any existing file. The
        /// file goes to AppData\Stat4cctv for a network-deployed install, otherwise to the startup
        /// folder, matching where sprawdzCzyZarejestrowane looks.
        /// </summary>
        public static void RegisterApp(string imieNazwisko, string kod)
        {
            string ścieżka = "";
            if (System.Deployment.Application.ApplicationDeployment.IsNetworkDeployed)
            {
                if (!Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv"))
                    Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv");

                ścieżka = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Stat4cctv\klucz.txt";
            }
            else
                ścieżka = Application.StartupPath + @"\klucz.txt";

            File.WriteAllText(ścieżka, imieNazwisko + "\r\n" + kod, System.Text.Encoding.Default);
        }

        /// <summary>
        /// Returns the operator id when passwd hashes to the haslo stored for login_id, otherwise
        /// -1; any exception raised during the lookup also ends in -1.
        /// </summary>
        public static int isLoggingForChangePasswordCorrect(int login_id, string passwd)
        {
            try
            {
                string command = "select id, haslo from operator where id = " + login_id + ";";

                using (var reader = engineSQL.sql_readDR(command))
                {
                    if (reader != null)
                        if (reader.HasRows)
                            while (reader.Read())
                            {
                                // Hash the input.
                                using (MD5 md5Hash = MD5.Create())
                                if (VerifyMd5Hash(md5Hash, passwd, reader.GetString(reader.GetOrdinal("haslo"))))
                                {
                                    md5Hash.Clear();
                                    return reader.GetInt32(reader.GetOrdinal("id"));
                                }
                            }

                    reader.Close();
                }
            }
            catch
            {
            }

            return -1;
        }

        /// <summary>
        /// Finds the operator by Windows SID, with null treated as an empty string. For the row
        /// found it always sets koniecznosc_zmiany_hasla, then returns the id only when admin is
        /// above 0. An admin value of 2 also sets superAdmin, which this method never resets to
        /// false. No row, or admin 0 or below, gives -1.
        /// </summary>
        public static int isLoggedAdmin(string sid)
        {

            string command = "select id, konieczna_zmiana_hasla, admin from operator o where o.sid = '" + (sid ?? "").Replace("'", "''") + "' limit 1;";

            using (var reader = engineSQL.sql_readDR(command))
            {
                if (reader != null)
                    if (reader.HasRows)
                        while (reader.Read())
                        {
                            Global.koniecznosc_zmiany_hasla = reader.GetInt32(reader.GetOrdinal("konieczna_zmiana_hasla")) == 1;

                            if (reader.GetInt32(reader.GetOrdinal("admin")) > 0)
                            {
                                if (reader.GetInt32(reader.GetOrdinal("admin")) == 2)
                                    Global.superAdmin = true;
                                return reader.GetInt32(reader.GetOrdinal("id"));
                            }
                        }

                if (reader != null)
                    reader.Close();
                return -1;
            }
             
        }

        /// <summary>
        /// Same return rules as isLoggedAdmin, but the row is found by login and limit 1 restricts
        /// the check to one row. The flags are set only after the password matches, so a wrong
        /// password leaves Global untouched and returns -1.
        /// </summary>
        public static int isLoggingAsAdminCorrect(string login, string passwd)
        {
            string command = "select id, haslo, konieczna_zmiana_hasla, admin from operator o where o.login = '" + (login ?? "").Replace("'", "''") + "' limit 1;";

            using (var reader = engineSQL.sql_readDR(command))
            {
                if (reader != null)
                    if (reader.HasRows)
                        while (reader.Read())
                        {
                            // Hash the input.
                            using (MD5 md5Hash = MD5.Create())
                            if (VerifyMd5Hash(md5Hash, passwd, reader.GetString(reader.GetOrdinal("haslo"))))
                            {
                                md5Hash.Clear();
                                Global.koniecznosc_zmiany_hasla = reader.GetInt32(reader.GetOrdinal("konieczna_zmiana_hasla")) == 1;

                                if (reader.GetInt32(reader.GetOrdinal("admin")) > 0)
                                {
                                    if (reader.GetInt32(reader.GetOrdinal("admin")) == 2)
                                        Global.superAdmin = true;
                                    return reader.GetInt32(reader.GetOrdinal("id"));
                                }
                            }
                        }

                if (reader != null)
                    reader.Close();
                return -1;
            }
             
        }

        private static bool VerifyMd5Hash(MD5 md5Hash, string input, string hash)
        {
            // Hash the input.
            string hashOfInput = Security.GetMd5Hash(md5Hash, input);

            // Create a StringComparer an compare the hashes.
            StringComparer comparer = StringComparer.OrdinalIgnoreCase;

            // GetMd5Hash produces lowercase hex, so the ordinal case-insensitive compare also
            // accepts a stored hash written in uppercase.
            if (0 == comparer.Compare(hashOfInput, hash))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of input and writes each of the 16 result bytes as two lowercase
        /// hex digits, giving 32 characters; for example, a byte value of 10 becomes "0a".
        /// </summary>
        public static string GetMd5Hash(MD5 md5Hash, string input)
        {

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hash.ComputeHash(Encoding.UTF8.GetBytes(input));

            // Create a new Stringbuilder to collect the bytes
            // and create a string.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }
    }
}
