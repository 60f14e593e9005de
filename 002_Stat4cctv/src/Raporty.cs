using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Npgsql;

namespace Stat4cctv
{
    /// <summary>
    /// Podgląd raportów w tabeli i ich zapis do pliku CSV.
    /// </summary>
    public class Raporty
    {
        /// <summary>
        /// Nagłówki kolumn raportu, ustawiane przez getRaportQuery.
        /// </summary>
        public List<string> headers = new List<string>();
        public string fileName = "";

        /// <summary>
        /// Pyta o nazwę pliku CSV; pusty ciąg, gdy użytkownik zrezygnował.
        /// </summary>
        public string getFileName()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Plik CSV (*.csv)|*.csv";
                dialog.DefaultExt = "csv";
                fileName = dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : "";
            }
            return fileName;
        }

        /// <summary>
        /// Zapisuje wynik zapytania do pliku fileName: wiersz nagłówków, potem wiersze danych.
        /// </summary>
        public void generujRaport(NpgsqlCommand command)
        {
            DataTable tabela = pobierz(command);
            if (tabela == null)
                return;

            StringBuilder csv = new StringBuilder();
            csv.AppendLine(string.Join(";", headers.Select(pole)));
            foreach (DataRow wiersz in tabela.Rows)
                csv.AppendLine(string.Join(";", wiersz.ItemArray.Select(w => pole(w.ToString()))));
            File.WriteAllText(fileName, csv.ToString(), Encoding.UTF8);
            MessageBox.Show("Zapisano raport: " + fileName, "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Pokazuje wynik zapytania w tabeli.
        /// </summary>
        public void generujPodglad(NpgsqlCommand command, ref DataGridView grid)
        {
            DataTable tabela = pobierz(command);
            if (tabela != null)
                grid.DataSource = tabela;
        }

        private static DataTable pobierz(NpgsqlCommand command)
        {
            if (command == null)
                return null;
            try
            {
                DataSet ds = engineSQL.sql_readDS(command);
                return ds == null ? null : ds.Tables[0];
            }
            catch (NpgsqlException ex)
            {
                MessageBox.Show(ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
        }

        private static string pole(string wartosc)
        {
            if (wartosc.IndexOfAny(new[] { ';', '"', '\n', '\r' }) < 0)
                return wartosc;
            return "\"" + wartosc.Replace("\"", "\"\"") + "\"";
        }
    }
}
