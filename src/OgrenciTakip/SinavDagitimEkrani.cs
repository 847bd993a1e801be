/*
 * Lets the user pick classes and exam rooms, hands them to a DagitimManager to seat the students,
 * then shows, adjusts and saves the result. On load the room grid is filled and gets an extra
 * GozetmenAdi column, and the class list is read from OgrenciKayit. Checking a class rebuilds
 * sinavOgrenciListesi. The Dagit button creates a new manager from a copy of that list, the
 * supervisor names and callbacks into this form, and awaits its run. The draft combos, the
 * statistics, the draft seat tables and saving all read the manager's result through SonListe, and
 * Iptal drops the manager so that SonListe is empty again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OgrenciTakip.Helpers;

namespace OgrenciTakip
{
    public partial class SinavDagitimEkrani : XtraForm
    {
        /// <summary>
        /// One student row for the exam. Ders is filled from txtDers when the class is checked.
        /// This form never assigns SalonAdi, SiraNo or Gozetmen itself; it reads them back through
        /// SonListe after distribution.
        /// </summary>
        public class SinavOgrenci
        {
            public int Id { get; set; }
            public string Adi { get; set; }
            public string Soyadi { get; set; }
            public int Sinifi { get; set; }
            public string Subesi { get; set; }
            public string Numarasi { get; set; }
            public string Cinsiyeti { get; set; }
            public string Ders { get; set; }
            public string SalonAdi { get; set; }
            public int SiraNo { get; set; }
            public string Gozetmen { get; set; }
        }

        /// <summary>
        /// SeciliSalonlar fills only SalonAdi and Kapasite, so Gozetmen stays null in the rooms it
        /// returns.
        /// </summary>
        public class Room
        {
            public string SalonAdi { get; set; }
            public int Kapasite { get; set; }
            public string Gozetmen { get; set; }
        }

        /// <summary>
        /// Built once in the constructor; every query below opens and closes its own connection
        /// with it.
        /// </summary>
        private readonly string _connectionString;
        // Seçilen sınıfların öğrencileri; öğrenci tablosu bunu gösterir.
        private readonly List<SinavOgrenci> sinavOgrenciListesi = new List<SinavOgrenci>();
        /// <summary>
        /// Null until the first Dagit click, and again after Iptal.
        /// </summary>
        private DagitimManager dagitimManager;

        public SinavDagitimEkrani()
        {
            InitializeComponent();
            // The database is looked up under a Data folder beside the executable, not in the
            // current directory.
            string dbPath = Path.Combine(Application.StartupPath, "Data", "OgrenciTakipData.db");
            _connectionString = $"Data Source={dbPath};Version=3;";
        }

        /// <summary>
        /// Evaluated anew on every access. A null manager, or a null result from it, gives a fresh
        /// empty list, so the readers below never see null.
        /// </summary>
        private List<SinavOgrenci> SonListe => dagitimManager?.GetSonListe() ?? new List<SinavOgrenci>();

        private void SinavDagitimEkrani_Load(object sender, EventArgs e)
        {
            // The cast below requires the grid's DataSource to be a DataTable after this call.
            RefreshSalonVeri.SalonVerileriniYenile(gridSalonAdlari);
            // Gözetmen sütunu kullanıcı tarafından doldurulur; DagitimManager buradan okur.
            var salonTablosu = (DataTable)gridSalonAdlari.DataSource;
            salonTablosu.Columns.Add("GozetmenAdi", typeof(string));
            gridSalonAdlari.DataSource = salonTablosu;

            using (var conn = new SQLiteConnection(_connectionString))
            using (var cmd = new SQLiteCommand("SELECT DISTINCT Sinifi FROM OgrenciKayit ORDER BY Sinifi", conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        lstSiniflar.Items.Add(Convert.ToInt32(reader["Sinifi"]));
                }
            }
        }

        /// <summary>
        /// Reads the whole OgrenciKayit table on every check change and keeps only rows whose
        /// Sinifi is in the new set. For example, with 9 checked and 10 being checked, siniflar
        /// becomes {9, 10} and students of both classes are loaded, sorted by class, branch and
        /// number.
        /// </summary>
        private void lstSiniflar_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck kutu değişmeden gelir; yeni durum e'den alınır.
            var siniflar = lstSiniflar.CheckedItems.Cast<int>().ToList();
            int sinif = (int)lstSiniflar.Items[e.Index];
            if (e.NewValue == CheckState.Checked) siniflar.Add(sinif);
            else siniflar.Remove(sinif);

            // Cleared and refilled in place, so the grid keeps the same list instance and
            // unchecking a class drops its students.
            sinavOgrenciListesi.Clear();
            using (var conn = new SQLiteConnection(_connectionString))
            using (var cmd = new SQLiteCommand("SELECT Id, Adi, Soyadi, Sinifi, Subesi, Numarasi, Cinsiyeti FROM OgrenciKayit ORDER BY Sinifi, Subesi, Numarasi", conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        if (!siniflar.Contains(Convert.ToInt32(reader["Sinifi"])))
                            continue;
                        // Ders is copied from txtDers now; editing txtDers later does not change
                        // rows already loaded, although saving takes txtDers.Text again.
                        sinavOgrenciListesi.Add(new SinavOgrenci
                        {
                            Id = Convert.ToInt32(reader["Id"]),
                            Adi = reader["Adi"].ToString(),
                            Soyadi = reader["Soyadi"].ToString(),
                            Sinifi = Convert.ToInt32(reader["Sinifi"]),
                            Subesi = reader["Subesi"].ToString(),
                            Numarasi = reader["Numarasi"].ToString(),
                            Cinsiyeti = reader["Cinsiyeti"].ToString(),
                            Ders = txtDers.Text
                        });
                    }
                }
            }
            gridOgrenciler.DataSource = sinavOgrenciListesi;
        }

        /// <summary>
        /// Builds a new DagitimManager on every click, passing a copy of the student list, the
        /// supervisor names read now, the method groups SeciliSalonAdlari, SeciliSalonlar,
        /// getSalonAdi and istatistikGetir as callbacks, and the save and cancel buttons.
        /// </summary>
        private async void btnDagit_Click(object sender, EventArgs e)
        {
            // Sums Kapasite over the selected room rows; for example, rooms of 30 and 24 give
            // 54.0.
            double kapasiteToplam = gridViewSalon.GetSelectedRows()
                .Sum(i => Convert.ToDouble(gridViewSalon.GetRowCellValue(i, "Kapasite")));

            // DagitimManager listeyi yerinde yeniden yazar; öğrenci tablosunun listesi korunur.
            dagitimManager = new DagitimManager(barEditItem1, gridControl1, gridView3, gridViewSalon, radioCinsiyet,
                chkFarkliSinif, chkSinifDagitim, chkGozetmen, chkArdisikSirala, labelControl3, labelControl4,
                kapasiteToplam, new List<SinavOgrenci>(sinavOgrenciListesi), GozetmenleriGetir(),
                SeciliSalonAdlari, SeciliSalonlar, getSalonAdi, istatistikGetir, btnKaydet, btnIptal);

            // Save and cancel are disabled before the run, and Dagit is disabled so it cannot
            // start a second run while this one is awaited.
            btnKaydet.Enabled = false;
            btnIptal.Enabled = false;
            btnDagit.Enabled = false;
            try
            {
                await dagitimManager.DagitimYapAsync();
            }
            finally
            {
                // Only Dagit is re-enabled here, even when the run throws; the exception then
                // leaves this async void handler.
                btnDagit.Enabled = true;
            }
        }

        /// <summary>
        /// Returns every name in GozetmenKayit in the order SQLite reads them, since there is no
        /// ORDER BY. A NULL name becomes an empty string through DBNull.ToString.
        /// </summary>
        private List<string> GozetmenleriGetir()
        {
            var gozetmenler = new List<string>();
            using (var conn = new SQLiteConnection(_connectionString))
            using (var cmd = new SQLiteCommand("SELECT GozetmenAdi FROM GozetmenKayit", conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                        gozetmenler.Add(reader["GozetmenAdi"].ToString());
                }
            }
            return gozetmenler;
        }

        private List<string> SeciliSalonAdlari()
        {
            // Follows the order GetSelectedRows gives; a row with no SalonAdi value yields a null
            // entry.
            return gridViewSalon.GetSelectedRows()
                .Select(i => gridViewSalon.GetRowCellValue(i, "SalonAdi")?.ToString())
                .ToList();
        }

        /// <summary>
        /// Verilen adların salonları, SalonKayit'tan ve verilen sırayla.
        /// </summary>
        private List<Room> SeciliSalonlar(SQLiteConnection connection, List<string> salonAdlari)
        {
            // Expects the caller to pass an already opened connection; this method never opens it.
            // It runs one query for each name.
            var salonlar = new List<Room>();
            foreach (var salonAdi in salonAdlari)
            {
                using (var cmd = new SQLiteCommand("SELECT SalonAdi, Kapasite FROM SalonKayit WHERE SalonAdi = @SalonAdi", connection))
                {
                    cmd.Parameters.AddWithValue("@SalonAdi", salonAdi);
                    using (var reader = cmd.ExecuteReader())
                    {
                        // A name missing from SalonKayit is skipped, so the result can be shorter
                        // than the input; a name given twice yields the room twice.
                        if (reader.Read())
                            salonlar.Add(new Room { SalonAdi = reader["SalonAdi"].ToString(), Kapasite = Convert.ToInt32(reader["Kapasite"]) });
                    }
                }
            }
            return salonlar;
        }

        private void getSalonAdi()
        {
            // Distinct room names, sorted, go into both draft combos; when SonListe is empty both
            // combos end up empty.
            var salonAdlari = SonListe.Select(s => s.SalonAdi).Distinct().OrderBy(s => s).ToArray();
            foreach (var cmb in new[] { cmbTaslakSalonAdi, cmbTaslakSalonAdi2 })
            {
                cmb.Properties.Items.Clear();
                cmb.Properties.Items.AddRange(salonAdlari);
            }
        }

        private void istatistikGetir()
        {
            // One row for each room, with the first student's Gozetmen and the counts. Cinsiyeti
            // must equal "Kız" or "Erkek" exactly; other values count only toward Ogrenci. For
            // example, 3 Kız, 2 Erkek and 1 blank give Ogrenci 6, Kiz 3, Erkek 2.
            gridIstatistik.DataSource = SonListe
                .GroupBy(s => s.SalonAdi)
                .Select(g => new
                {
                    Salon = g.Key,
                    Gozetmen = g.First().Gozetmen,
                    Ogrenci = g.Count(),
                    Kiz = g.Count(s => s.Cinsiyeti == "Kız"),
                    Erkek = g.Count(s => s.Cinsiyeti == "Erkek")
                })
                .ToList();
        }

        private void cmbTaslakSalonAdi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Hands both combos, the current result and the first table's display callback to
            // ManuelDegisim.
            ManuelDegisim.TaslakSalon1Degisti(cmbTaslakSalonAdi, cmbTaslakSalonAdi2, SonListe, DisplayStudentsInTable);
        }

        private void cmbTaslakSalonAdi2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as the first combo, but with the second table's display callback.
            ManuelDegisim.TaslakSalon2Degisti(cmbTaslakSalonAdi, cmbTaslakSalonAdi2, SonListe, DisplayStudentsInTable2);
        }

        private void DisplayStudentsInTable(List<SinavOgrenci> ogrenciler, int kapasite)
        {
            gridTaslak1.DataSource = SiraListesi(ogrenciler, kapasite);
        }

        private void DisplayStudentsInTable2(List<SinavOgrenci> ogrenciler, int kapasite)
        {
            gridTaslak2.DataSource = SiraListesi(ogrenciler, kapasite);
        }

        // Her sıra için bir satır; boş sıralarda öğrenci alanları boş kalır.
        private static object SiraListesi(List<SinavOgrenci> ogrenciler, int kapasite)
        {
            // Seats run from 1 to kapasite; students whose SiraNo falls outside that range are not
            // shown, and when two share a seat only the first is shown. For example, kapasite 4
            // with students on seats 1 and 3 gives four rows with 2 and 4 blank. A kapasite of 0
            // gives an empty list, and a negative one makes Enumerable.Range throw.
            return Enumerable.Range(1, kapasite)
                .Select(siraNo =>
                {
                    var ogrenci = ogrenciler.FirstOrDefault(s => s.SiraNo == siraNo);
                    return new
                    {
                        SiraNo = siraNo,
                        ogrenci?.Adi,
                        ogrenci?.Soyadi,
                        Sinifi = ogrenci?.Sinifi,
                        ogrenci?.Subesi,
                        ogrenci?.Numarasi,
                        ogrenci?.Cinsiyeti
                    };
                })
                .ToList();
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            string sinavAdi = txtSinavAdi.Text.Trim();
            // The name is trimmed first, so a name of only spaces is refused as well.
            if (string.IsNullOrWhiteSpace(sinavAdi))
            {
                MessageBox.Show("Lütfen sınav adını giriniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (var conn = new SQLiteConnection(_connectionString))
            {
                conn.Open();
                // The delete and all inserts commit together; if any step throws before Commit,
                // disposing the transaction rolls everything back and the old exam stays.
                using (var transaction = conn.BeginTransaction())
                {
                    // Aynı adla önceden kaydedilen sınav yerine yenisi yazılır.
                    using (var sil = new SQLiteCommand("DELETE FROM SinavKayit WHERE SinavAdi = @SinavAdi", conn, transaction))
                    {
                        sil.Parameters.AddWithValue("@SinavAdi", sinavAdi);
                        sil.ExecuteNonQuery();
                    }

                    // With an empty SonListe the delete still commits, so an exam saved under that
                    // name is removed and nothing is written in its place.
                    foreach (var ogrenci in SonListe)
                    {
                        // The phone number is looked up by Numarasi. No match stores NULL, and
                        // when several students share a number SQLite takes the first row the
                        // subquery returns.
                        using (var cmd = new SQLiteCommand(@"
                            INSERT INTO SinavKayit (Adi, Soyadi, Sinifi, Subesi, Numarasi, DersAdi, SalonAdi,
                                                    SinavAdi, SinavTarihi, SiraNo, CepTelefonu)
                            VALUES (@Adi, @Soyadi, @Sinifi, @Subesi, @Numarasi, @DersAdi, @SalonAdi, @SinavAdi, @SinavTarihi, @SiraNo,
                                    (SELECT CepTelefonu FROM OgrenciKayit WHERE Numarasi = @Numarasi))", conn, transaction))
                        {
                            cmd.Parameters.AddWithValue("@Adi", ogrenci.Adi);
                            cmd.Parameters.AddWithValue("@Soyadi", ogrenci.Soyadi);
                            cmd.Parameters.AddWithValue("@Sinifi", ogrenci.Sinifi);
                            cmd.Parameters.AddWithValue("@Subesi", ogrenci.Subesi);
                            cmd.Parameters.AddWithValue("@Numarasi", ogrenci.Numarasi);
                            // DersAdi comes from txtDers at save time, not from each student's
                            // Ders field.
                            cmd.Parameters.AddWithValue("@DersAdi", txtDers.Text);
                            cmd.Parameters.AddWithValue("@SalonAdi", ogrenci.SalonAdi);
                            cmd.Parameters.AddWithValue("@SinavAdi", sinavAdi);
                            cmd.Parameters.AddWithValue("@SinavTarihi", dtSinavTarihi.Value);
                            cmd.Parameters.AddWithValue("@SiraNo", ogrenci.SiraNo);
                            cmd.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
            MessageBox.Show("Sınav kaydedildi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            // With the manager gone, SonListe is empty. The checked classes, the student list and
            // the room grid stay as they are, so Dagit can be run again at once.
            dagitimManager = null;
            gridControl1.DataSource = null;
            gridIstatistik.DataSource = null;
            gridTaslak1.DataSource = null;
            gridTaslak2.DataSource = null;
            cmbTaslakSalonAdi.Properties.Items.Clear();
            cmbTaslakSalonAdi2.Properties.Items.Clear();
            labelControl3.Text = "";
            labelControl4.Text = "";
            btnKaydet.Enabled = false;
            btnIptal.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
