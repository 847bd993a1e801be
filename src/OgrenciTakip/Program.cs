using System;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    // net48 lacks this attribute; the compiler recognises it by name.
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace OgrenciTakip
{
    internal static class Program
    {
        /// <summary>
        /// Exe'ye gömülü bağımlılıklar (DevExpress), herhangi bir tipleri yüklenmeden önce
        /// Costura'nın yükleyicisine bağlanır.
        /// </summary>
        [ModuleInitializer]
        internal static void ModulBaslat()
        {
            Costura.AssemblyLoader.Attach(true);
        }

        [STAThread]
        private static void Main()
        {
            VeritabaniHazirla(Application.StartupPath);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new AnaForm());
        }

        /// <summary>
        /// Data/OgrenciTakipData.db'yi programla gelen şemadan kurar; var olan tablolar korunur.
        /// </summary>
        internal static void VeritabaniHazirla(string klasor)
        {
            string dataKlasoru = Path.Combine(klasor, "Data");
            Directory.CreateDirectory(dataKlasoru);
            string sema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "OgrenciTakipData.sql"));
            using (var connection = new SQLiteConnection($"Data Source={Path.Combine(dataKlasoru, "OgrenciTakipData.db")};Version=3;"))
            using (var command = new SQLiteCommand(sema, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
