/*
 * Seeds a SQLite database per test and copies it to both paths the program reads. Arayuz keeps one
 * STA thread running a WinForms message loop, and every form call is marshalled onto it. Pencere
 * opens a single form there and drives or reads its private controls. Gateway launches a local SMS
 * gateway whose received lines land in a file. Message boxes are answered on a timer with
 * Arayuz.Cevap and their texts kept for tests to poll. All of this is static or file-based shared
 * state, which is why parallel test runs are turned off.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using OgrenciTakip;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OgrenciTakip.Tests
{
    internal static class Veri
    {
        // Programın çoğu Application.StartupPath'ten, RefreshSalonVeri BaseDirectory'den okur.
        public static string Yol => Path.Combine(Application.StartupPath, "Data", "OgrenciTakipData.db");

        /// <summary>Programın şemasıyla yeni bir veritabanı kurar ve verilen SQL'i çalıştırır.</summary>
        public static void Kur(string sql)
        {
            // The schema is built under BaseDirectory after the old file is deleted; File.Delete
            // does not fail when the file is absent. This way every test starts from an empty
            // database.
            string temel = AppDomain.CurrentDomain.BaseDirectory;
            string dosya = Path.Combine(temel, "Data", "OgrenciTakipData.db");
            File.Delete(dosya);
            Program.VeritabaniHazirla(temel);
            Calistir(dosya, sql);
            Directory.CreateDirectory(Path.GetDirectoryName(Yol));
            // Overwrites any copy from an earlier test, so both read paths see the same seeded
            // data.
            File.Copy(dosya, Yol, true);
        }

        public static void Calistir(string dosya, string sql)
        {
            // The whole string goes as one command, so several semicolon-joined INSERTs, as the
            // tests build them, run in one call.
            using var conn = new SQLiteConnection($"Data Source={dosya};Version=3;");
            conn.Open();
            using var cmd = new SQLiteCommand(sql, conn);
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reads from the StartupPath copy unless a file is given. Each row becomes an object array
        /// sized to the column count, in column order.
        /// </summary>
        public static List<object[]> Sorgu(string sql, string dosya = null)
        {
            using var conn = new SQLiteConnection($"Data Source={dosya ?? Yol};Version=3;");
            conn.Open();
            using var reader = new SQLiteCommand(sql, conn).ExecuteReader();
            var satirlar = new List<object[]>();
            while (reader.Read())
            {
                var satir = new object[reader.FieldCount];
                reader.GetValues(satir);
                satirlar.Add(satir);
            }
            return satirlar;
        }

        /// <summary>
        /// The phone is 05 followed by 321000000 plus the number; for example numarasi 7 gives
        /// 05321000007 and surname Soy7.
        /// </summary>
        public static string Ogrenci(string adi, int sinifi, string subesi, int numarasi, string cinsiyeti) =>
            $"INSERT INTO OgrenciKayit (Adi, Soyadi, Sinifi, Subesi, Numarasi, Cinsiyeti, CepTelefonu) VALUES ('{adi}', 'Soy{numarasi}', {sinifi}, '{subesi}', '{numarasi}', '{cinsiyeti}', '05{321000000 + numarasi}');";

        /// <summary>
        /// There is no column list, so the values fill SalonKayit's columns in their declared
        /// order: name, then capacity.
        /// </summary>
        public static string Salon(string adi, int kapasite) => $"INSERT INTO SalonKayit VALUES ('{adi}', {kapasite});";
    }

    /// <summary>
    /// Bütün ekranlar tek bir STA iş parçacığında, Application.Run içinde açılır (Mono'da await
    /// dönüşleri bu iş parçacığına gelir). Açılan her mesaj kutusu kaydedilir ve Cevap ile kapatılır.
    /// </summary>
    internal static class Arayuz
    {
        /// <summary>
        /// Filled by the UI-thread timer and read by the test thread, so every access locks the
        /// list itself.
        /// </summary>
        public static readonly List<string> Mesajlar = new List<string>();
        /// <summary>
        /// The result given to every box the timer closes; Pencere resets it to OK when
        /// constructed.
        /// </summary>
        public static DialogResult Cevap;
        private static Control kontrol;

        static Arayuz()
        {
            // hazir is set once the control and timer exist, or once creation has failed. The
            // constructor therefore never returns before kontrol is usable.
            var hazir = new ManualResetEventSlim();
            Control yeni = null;
            Exception hata = null;
            var thread = new Thread(() =>
            {
                try
                {
                    yeni = new Control();
                    // CreateControl gives the control a handle on this thread, which Invoke needs
                    // to marshal calls here.
                    yeni.CreateControl();
                    // Ticks on this thread every 50 ms and closes any open message box, so modal
                    // boxes never hold a test.
                    var timer = new System.Windows.Forms.Timer { Interval = 50 };
                    timer.Tick += (s, e) => MesajlariCevapla();
                    timer.Start();
                }
                catch (Exception e) { hata = e; }
                hazir.Set();
                // Run with no form keeps the message loop going. The thread is background, so it
                // does not keep the test host alive.
                if (hata == null) Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            hazir.Wait();
            // Mono bazen X ekranını açamaz: bekleyen teste hata olarak döner, test asılı kalmaz.
            if (hata != null) throw hata;
            // Statik alanlar ancak statik kurucu bitince yazılabilir; iş parçacığı beklemez.
            kontrol = yeni;
        }

        private static void MesajlariCevapla()
        {
            // Boxes are matched by type name and their text read from a private field. ToList
            // copies the set first, because closing a form changes OpenForms mid-loop.
            foreach (var kutu in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                lock (Mesajlar)
                    Mesajlar.Add((string)kutu.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(kutu));
                kutu.DialogResult = Cevap;
                kutu.Close();
            }
        }

        /// <summary>
        /// Invoke blocks the caller until the action has run on the UI thread.
        /// </summary>
        public static void Yap(Action eylem) => kontrol.Invoke(eylem);
    }
    /// <summary>Bir ekranı arayüz iş parçacığında açar; test bitince kapatır.</summary>
    internal sealed class Pencere<T> : IDisposable where T : Form
    {
        public T Form;

        /// <summary>O ana kadar açılan mesaj kutularının metinleri (kopya).</summary>
        public List<string> Mesajlar
        {
            get { lock (Arayuz.Mesajlar) return Arayuz.Mesajlar.ToList(); }
        }

        public void MesajlariSil()
        {
            lock (Arayuz.Mesajlar) Arayuz.Mesajlar.Clear();
        }

        public Pencere(Func<T> olustur)
        {
            // Clears texts left by earlier tests and resets the answer to OK before the form is
            // built.
            MesajlariSil();
            Arayuz.Cevap = DialogResult.OK;
            Arayuz.Yap(() =>
            {
                Form = olustur();
                Form.Show();
            });
        }

        public DialogResult Cevap { set => Arayuz.Cevap = value; }

        /// <summary>
        /// Looks controls up by the form's private field name, not by the control's Name property.
        /// </summary>
        public C Kontrol<C>(string ad) =>
            (C)typeof(T).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public void Yap(Action<T> eylem) => Arayuz.Yap(() => eylem(Form));

        /// <summary>Mesaj kutusu açabilecek eylemler için: beklemeden gönderir.</summary>
        public void Tikla(string dugme) => Form.BeginInvoke(new Action(() => Kontrol<Button>(dugme).PerformClick()));

        public R Oku<R>(Func<T, R> oku)
        {
            R sonuc = default;
            // Invoke is synchronous, so sonuc is set before this returns.
            Arayuz.Yap(() => sonuc = oku(Form));
            return sonuc;
        }

        /// <summary>
        /// Polls the condition on the UI thread every 100 ms. After saniye seconds (60 by default),
        /// the assert fails and lists every collected message text.
        /// </summary>
        public void Bekle(Func<T, bool> kosul, int saniye = 60)
        {
            var sure = Stopwatch.StartNew();
            while (!Oku(kosul))
            {
                Assert.True(sure.Elapsed.TotalSeconds < saniye, "Beklenen durum gelmedi: " + string.Join(" | ", Mesajlar));
                Thread.Sleep(100);
            }
        }

        public void MesajBekle(string parca) => Bekle(_ => Mesajlar.Any(m => m.Contains(parca)));

        public void Dispose() => Arayuz.Yap(() => Form.Close());
    }

    /// <summary>stubs/SmsGateway'i boş bir yerel portta başlatır.</summary>
    internal sealed class Gateway : IDisposable
    {
        /// <summary>
        /// Outbox is a fresh temp file. The gateway gets its path as its last argument, and
        /// Satirlar reads it back.
        /// </summary>
        public readonly string Url, Outbox = Path.GetTempFileName();
        private readonly Process process;

        public Gateway()
        {
            // Binding to port 0 lets the OS pick a free port, which is released at once so the
            // gateway can bind it.
            var bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();
            Url = $"http://127.0.0.1:{port}/";
            // Runs under mono with the port, the same user name and password Ayarla writes, and
            // the outbox path. Stdout is redirected so the constructor can wait for the first
            // line.
            process = Process.Start(new ProcessStartInfo("mono",
                $"\"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmsGateway.exe")}\" {port} okul gizli \"{Outbox}\"")
                { UseShellExecute = false, RedirectStandardOutput = true });
            // The stand-in writes its first line once it listens.
            process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// Rereads the file on every access, one entry per line written.
        /// </summary>
        public string[] Satirlar => File.ReadAllLines(Outbox);

        public void Dispose()
        {
            // The process is stopped before its outbox file is deleted.
            process.Kill();
            File.Delete(Outbox);
        }
    }
}
