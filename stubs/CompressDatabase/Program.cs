// Stand-in for the database optimiser that the main window's "Optimize Database" menu starts
// (CP.T_pCompressDatabase = "CompressDatabase.exe", launched with no arguments from the main
// program's folder after the main window has closed). It compacts the database file beside it
// (ChequePrinting.mdb, an SQLite file standing in for the Access one) with VACUUM, then starts
// ChequePrinting.exe again.

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace CompressDatabase
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            string strFolder = AppDomain.CurrentDomain.BaseDirectory;
            string strDatabase = Path.Combine(strFolder, "ChequePrinting.mdb");
            try
            {
                // A missing file is reported, not created empty by the open.
                if (!File.Exists(strDatabase))
                    throw new FileNotFoundException("Database file not found", strDatabase);

                using (SqliteConnection connection = new SqliteConnection("Data Source=" + strDatabase))
                {
                    connection.Open();
                    using (SqliteCommand command = new SqliteCommand("VACUUM", connection))
                        command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Optimize Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            Process.Start(Path.Combine(strFolder, "ChequePrinting.exe"));
        }
    }
}
