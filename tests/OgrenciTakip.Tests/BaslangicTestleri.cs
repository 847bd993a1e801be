/*
 * Starts the application and checks two things. OgrenciTakip.exe, run under mono from a fresh
 * folder, keeps running and leaves its SQLite file with the four expected tables, without losing
 * an existing row. Each main-window button opens a visible form of its own screen type.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Xunit;

namespace OgrenciTakip.Tests
{
    public class BaslangicTestleri
    {
        /// <summary>
        /// Exe, yanında DevExpress DLL'i olmadan (Costura yükleyicisiyle) açılır, veritabanını
        /// kurar ve var olan tabloya dokunmaz.
        /// </summary>
        [Fact]
        public void Exe_DevExpressDllOlmadanAcilir_VeritabaniniKurar()
        {
            // A new GUID folder per run, so repeated or parallel runs never share files or a
            // database.
            string klasor = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(klasor, "Data"));
            string cikti = AppDomain.CurrentDomain.BaseDirectory;
            // Copies every build output file whose name does not start with DevExpress, so the exe
            // can only get those assemblies from inside itself.
            foreach (var dosya in Directory.GetFiles(cikti).Where(d => !Path.GetFileName(d).StartsWith("DevExpress")))
                File.Copy(dosya, Path.Combine(klasor, Path.GetFileName(dosya)));
            File.Copy(Path.Combine(cikti, "Data", "OgrenciTakipData.sql"), Path.Combine(klasor, "Data", "OgrenciTakipData.sql"));
            string db = Path.Combine(klasor, "Data", "OgrenciTakipData.db");
            // Creates SalonKayit ahead of start-up with one row, so the later Assert.Single shows
            // that start-up neither recreated nor emptied an existing table.
            Veri.Calistir(db, "CREATE TABLE SalonKayit (SalonAdi TEXT, Kapasite INTEGER);" + Veri.Salon("10-B", 30));

            var process = Process.Start(new ProcessStartInfo("mono", "OgrenciTakip.exe")
                { WorkingDirectory = klasor, UseShellExecute = false, RedirectStandardError = true });
            // A fixed 8-second wait. A process still running then counts as started. One that
            // exited fails with its standard error as the assertion message.
            Thread.Sleep(8000);
            bool acik = !process.HasExited;
            if (acik) process.Kill();
            Assert.True(acik, process.StandardError.ReadToEnd());

            // Exactly four user tables, sorted by name. SQLite's own tables (names starting with
            // sqlite) are filtered out.
            Assert.Equal(new[] { "GozetmenKayit", "OgrenciKayit", "SalonKayit", "SinavKayit" },
                Veri.Sorgu("SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' ORDER BY name", db).Select(r => (string)r[0]));
            Assert.Single(Veri.Sorgu("SELECT * FROM SalonKayit", db));
            // Reached only when every assertion passed, so a failing run leaves its folder behind
            // for inspection.
            Directory.Delete(klasor, true);
        }

        [Theory]
        [InlineData("btnSinavDagitimi", typeof(SinavDagitimEkrani))]
        [InlineData("btnSmsGonder", typeof(SMSGonder))]
        [InlineData("btnSmsAyarlari", typeof(SmsAyarlari))]
        public void AnaPencere_HerDugmeKendiEkraniniAcar(string dugme, Type ekran)
        {
            // Called with empty SQL, so the screens open on a database with no added rows.
            Veri.Kur("");
            using var pencere = new Pencere<AnaForm>(() => new AnaForm());
            pencere.Tikla(dugme);
            // Passes when any open form has exactly the expected type and is visible. A form of a
            // derived type would not count.
            pencere.Bekle(_ => Application.OpenForms.Cast<Form>().Any(f => f.GetType() == ekran && f.Visible));
        }
    }
}
