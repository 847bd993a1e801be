/*
 * Drives the exam seating screen, SinavDagitimEkrani, end to end. Dagit seeds the database, opens
 * the window, ticks every class, selects the given halls, picks the radio mode and presses Dağıt.
 * It then waits for the expected message and for the button to be enabled again. Sonuc reads the
 * distributed students back from the result grid as a list of SinavOgrenci, and each test checks
 * one placement rule or warning against that list, the messages shown or the SinavKayit table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Xunit;
using static OgrenciTakip.SinavDagitimEkrani;

namespace OgrenciTakip.Tests
{
    public class SinavDagitimTestleri
    {
        /// <summary>
        /// Dagit waits for this message by default. Tests that expect a warning instead pass it as
        /// bekle.
        /// </summary>
        private const string Basarili = "Dağıtım işlemi başarılı";

        /// <summary>sinif-sube sınıfından kız ve erkek öğrenciler; numaralar ilk numaradan başlar.</summary>
        private static string Sinif(int sinif, string sube, int kiz, int erkek, int ilkNumara) =>
            string.Concat(Enumerable.Range(0, kiz + erkek).Select(i =>
                Veri.Ogrenci("Ogr" + (ilkNumara + i), sinif, sube, ilkNumara + i, i < kiz ? "Kız" : "Erkek")));

        /// <summary>
        /// Sets up 12 students in two classes. Class 9-A has numbers 100–105 and 10-B has 200–205,
        /// each with three girls followed by three boys. There are three 8-seat halls (24 seats)
        /// and two proctors.
        /// </summary>
        private static readonly string Okul =
            Sinif(9, "A", 3, 3, 100) + Sinif(10, "B", 3, 3, 200) +
            Veri.Salon("Salon 1", 8) + Veri.Salon("Salon 2", 8) + Veri.Salon("Salon 3", 8) +
            "INSERT INTO GozetmenKayit VALUES ('Hasan Hoca'); INSERT INTO GozetmenKayit VALUES ('Fatma Hoca');";

        /// <summary>Ekranı açar, bütün sınıfları işaretler, salonları seçer, modu seçip Dağıt'a basar.</summary>
        private static Pencere<SinavDagitimEkrani> Dagit(string sql, int mod, string[] salonlar,
            Action<Pencere<SinavDagitimEkrani>> ayar = null, string bekle = Basarili)
        {
            // Runs before the window is constructed, so the screen opens on this data.
            Veri.Kur(sql);
            var pencere = new Pencere<SinavDagitimEkrani>(() => new SinavDagitimEkrani());
            pencere.Yap(f =>
            {
                var siniflar = pencere.Kontrol<CheckedListBox>("lstSiniflar");
                for (int i = 0; i < siniflar.Items.Count; i++) siniflar.SetItemChecked(i, true);
                var salonGrid = pencere.Kontrol<GridControl>("gridSalonAdlari");
                // A DataGridView usually marks its first row as selected after binding. Clearing
                // first leaves exactly the listed halls selected, or none when salonlar is empty.
                salonGrid.ClearSelection();
                foreach (DataGridViewRow satir in salonGrid.Rows)
                    satir.Selected = salonlar.Contains(satir.Cells["colSalonAdi"].Value);
                // The tests use indexes 0, 1 and 2. The rules of modes 0 and 1 are checked by
                // their own tests below.
                pencere.Kontrol<RadioGroup>("radioCinsiyet").SelectedIndex = mod;
                // Runs after the defaults above, so a test can add ticks or edit a hall row just
                // before the click.
                ayar?.Invoke(pencere);
            });
            pencere.Tikla("btnDagit");
            pencere.MesajBekle(bekle);
            // Returns only once btnDagit is enabled again, so the result grid is read after the
            // run has finished.
            pencere.Bekle(f => pencere.Kontrol<SimpleButton>("btnDagit").Enabled);
            return pencere;
        }

        private static List<SinavOgrenci> Sonuc(Pencere<SinavDagitimEkrani> pencere) =>
            pencere.Oku(f => ((List<SinavOgrenci>)pencere.Kontrol<GridControl>("gridControl1").DataSource)?.ToList());

        private static void Isaretle(Pencere<SinavDagitimEkrani> pencere, string kutu) =>
            pencere.Kontrol<CheckEdit>(kutu).Checked = true;

        [Fact]
        public void Dagit_OgrencileriSecilenSalonlaraEsitDagitirGozetmenAtar()
        {
            // 12 students in two 8-seat halls. Each hall must get 6 distinct seat numbers between
            // 1 and 8, so no two students share a seat. chkGozetmen is left unticked, so each hall
            // gets exactly one proctor, and the two proctors go to different halls.
            using var pencere = Dagit(Okul, 2, new[] { "Salon 1", "Salon 2" });
            var sonuc = Sonuc(pencere);

            Assert.Equal(Enumerable.Range(100, 6).Concat(Enumerable.Range(200, 6)).Select(n => n.ToString()),
                sonuc.Select(s => s.Numarasi).OrderBy(n => n));
            Assert.Equal(new[] { ("Salon 1", 6), ("Salon 2", 6) },
                sonuc.GroupBy(s => s.SalonAdi).Select(g => (g.Key, g.Select(s => s.SiraNo).Distinct().Count(n => n >= 1 && n <= 8))).OrderBy(x => x.Key));
            var gozetmenler = sonuc.GroupBy(s => s.SalonAdi).Select(g => g.Select(s => s.Gozetmen).Distinct().Single()).OrderBy(g => g);
            Assert.Equal(new[] { "Fatma Hoca", "Hasan Hoca" }, gozetmenler);
            Assert.Contains(pencere.Mesajlar, m => m.StartsWith("Gözetmen seçmediniz."));
            Assert.Equal("Toplam Öğrenci Sayısı : 12", pencere.Oku(f => pencere.Kontrol<LabelControl>("labelControl3").Text));
            Assert.True(pencere.Oku(f => pencere.Kontrol<SimpleButton>("btnKaydet").Enabled));
        }

        [Fact]
        public void Mod0_KizlarIlkSalonlarda_ErkeklerKalanlarda()
        {
            using var pencere = Dagit(Okul, 0, new[] { "Salon 1", "Salon 2" });
            // Mode 0 puts all 6 girls in Salon 1 and all 6 boys in Salon 2.
            Assert.Equal(new[] { ("Salon 1", "Kız", 6), ("Salon 2", "Erkek", 6) },
                Sonuc(pencere).GroupBy(s => (s.SalonAdi, s.Cinsiyeti)).Select(g => (g.Key.SalonAdi, g.Key.Cinsiyeti, g.Count())).OrderBy(x => x.SalonAdi));
        }

        [Fact]
        public void Mod1_HerSiraCiftiAyniCinsiyetFarkliSinif()
        {
            // 8 students (2 girls and 2 boys each from grades 9 and 10) exactly fill the 8 seats,
            // so every seat 1–8 appears once as a dictionary key. Seats (1,2), (3,4), (5,6) and
            // (7,8) must each pair the same gender from different grades.
            using var pencere = Dagit(Sinif(9, "A", 2, 2, 100) + Sinif(10, "A", 2, 2, 200) + Veri.Salon("Salon 1", 8), 1, new[] { "Salon 1" },
                p => Isaretle(p, "chkGozetmen"));
            var sira = Sonuc(pencere).ToDictionary(s => s.SiraNo);
            Assert.Equal(Enumerable.Range(1, 8), sira.Keys.OrderBy(k => k));
            foreach (int tek in new[] { 1, 3, 5, 7 })
            {
                Assert.Equal(sira[tek].Cinsiyeti, sira[tek + 1].Cinsiyeti);
                Assert.NotEqual(sira[tek].Sinifi, sira[tek + 1].Sinifi);
            }
        }

        [Fact]
        public void FarkliSinif_KimseKendiSinifininSalonundaOturmaz()
        {
            // The halls are named like classes, Sinifi-Subesi. With chkFarkliSinif no student may
            // sit in the hall that carries their own class name, and all 8 students still get a
            // seat among the 20.
            using var pencere = Dagit(Sinif(9, "A", 2, 2, 100) + Sinif(10, "A", 2, 2, 200) + Veri.Salon("9-A", 10) + Veri.Salon("10-A", 10),
                2, new[] { "9-A", "10-A" }, p => Isaretle(p, "chkFarkliSinif"));
            var sonuc = Sonuc(pencere);
            Assert.Equal(8, sonuc.Count);
            Assert.All(sonuc, s => Assert.NotEqual($"{s.Sinifi}-{s.Subesi}", s.SalonAdi));
        }

        [Fact]
        public void SinifDagitim_HerSinifKendiSalonunda_SalonuOlmayanUyarilir()
        {
            // No hall is named 9-B, so its 2 students are left out with the warning. Of the 10
            // students, 8 are placed, each in the hall named after their class. The four 9-A
            // students take four distinct seats.
            using var pencere = Dagit(Sinif(9, "A", 2, 2, 100) + Sinif(9, "B", 1, 1, 150) + Sinif(10, "A", 2, 2, 200) +
                Veri.Salon("9-A", 10) + Veri.Salon("10-A", 10), 2, new[] { "9-A", "10-A" }, p => Isaretle(p, "chkSinifDagitim"));
            var sonuc = Sonuc(pencere);
            Assert.Contains("9B sınıfı için uygun salon bulunamadı!", pencere.Mesajlar);
            Assert.Equal(8, sonuc.Count);
            Assert.All(sonuc, s => Assert.Equal($"{s.Sinifi}-{s.Subesi}", s.SalonAdi));
            Assert.Equal(4, sonuc.Where(s => s.SalonAdi == "9-A").Select(s => s.SiraNo).Distinct().Count(n => n >= 1 && n <= 10));
        }

        [Theory]
        [InlineData(2, false)]
        [InlineData(2, true)]
        [InlineData(1, false)]
        public void SalonlarYetmezse_KapasiteAsilmaz_YerlesmeyenlerUyarilir(int mod, bool farkliSinif)
        {
            // 12 students and one 8-seat hall: 12 − 8 = 4 are left out. Every seat 1–8 must be
            // used exactly once in each mode tried.
            using var pencere = Dagit(Okul, mod, new[] { "Salon 1" }, p => { Isaretle(p, "chkGozetmen"); if (farkliSinif) Isaretle(p, "chkFarkliSinif"); });
            Assert.Contains("Salon kapasitesi yetersiz! 4 öğrenci yerleştirilemedi.", pencere.Mesajlar);
            Assert.Equal(Enumerable.Range(1, 8), Sonuc(pencere).Select(s => s.SiraNo).OrderBy(n => n));
        }

        [Fact]
        public void Gozetmen_GridtekiKorunur_KalanlarListedenYetmezseGozetmenYok()
        {
            // Only Hasan Hoca remains in the proctor list. The second hall row, expected to be
            // Salon 2, is given Ayşe Hoca in the grid beforehand. Of three halls, Salon 2 keeps
            // Ayşe, Hasan goes to one of the other two, and the last one gets "GÖZETMEN YOK".
            using var pencere = Dagit(Okul.Replace("INSERT INTO GozetmenKayit VALUES ('Fatma Hoca');", ""), 2,
                new[] { "Salon 1", "Salon 2", "Salon 3" },
                p => ((DataTable)p.Kontrol<GridControl>("gridSalonAdlari").DataSource).Rows[1]["GozetmenAdi"] = "Ayşe Hoca");
            var gozetmen = Sonuc(pencere).GroupBy(s => s.SalonAdi).ToDictionary(g => g.Key, g => g.First().Gozetmen);
            Assert.Equal("Ayşe Hoca", gozetmen["Salon 2"]);
            Assert.Equal(new[] { "GÖZETMEN YOK", "Hasan Hoca" }, new[] { gozetmen["Salon 1"], gozetmen["Salon 3"] }.OrderBy(g => g));
            Assert.DoesNotContain(pencere.Mesajlar, m => m.StartsWith("Gözetmen seçmediniz."));
        }

        [Fact]
        public void GozetmenIsaretliyse_GozetmenAtanmaz()
        {
            // With chkGozetmen ticked every student's Gozetmen stays null, and the missing-proctor
            // warning is not shown.
            using var pencere = Dagit(Okul, 2, new[] { "Salon 1", "Salon 2" }, p => Isaretle(p, "chkGozetmen"));
            Assert.All(Sonuc(pencere), s => Assert.Null(s.Gozetmen));
            Assert.DoesNotContain(pencere.Mesajlar, m => m.StartsWith("Gözetmen seçmediniz."));
        }

        [Theory]
        [InlineData(false, "Lütfen dağıtım yapacağınız öğrencileri seçiniz.")]
        [InlineData(true, "Lütfen Salon seçiniz.")]
        public void Dagit_OgrenciVeyaSalonYoksaUyarir(bool ogrenciVar, string uyari)
        {
            // No hall is selected in either case. Without Okul only a hall is seeded, so there are
            // no students and the student warning comes first. With Okul the hall warning is
            // expected. Either way btnKaydet stays disabled.
            using var pencere = Dagit(ogrenciVar ? Okul : Veri.Salon("Salon 1", 8), 2, new string[0], bekle: uyari);
            Assert.False(pencere.Oku(f => pencere.Kontrol<SimpleButton>("btnKaydet").Enabled));
        }

        [Fact]
        public void AyniSinifDuzeyiYanYanaysa_BosSirayaTasinir()
        {
            // Three students from the same class in a 6-seat hall end up on seats 1, 3 and 5, one
            // seat apart, never side by side.
            using var pencere = Dagit(Sinif(9, "A", 3, 0, 100) + Veri.Salon("Salon 1", 6), 2, new[] { "Salon 1" }, p => Isaretle(p, "chkGozetmen"));
            Assert.Equal(new[] { 1, 3, 5 }, Sonuc(pencere).Select(s => s.SiraNo).OrderBy(n => n));
        }

        [Fact]
        public void TaslakSalonlar_SalonunSiralariniGosterir_AyniSalonReddedilir()
        {
            using var pencere = Dagit(Okul, 2, new[] { "Salon 1", "Salon 2" }, p => Isaretle(p, "chkGozetmen"));
            var salon1 = Sonuc(pencere).Where(s => s.SalonAdi == "Salon 1").ToDictionary(s => s.SiraNo, s => s.Numarasi);
            // Choosing Salon 1 fills gridTaslak1 with one row per seat, 8 in all. Seats nobody was
            // given show a null Numarasi, as the expected list built from salon1 shows.
            pencere.Yap(f => pencere.Kontrol<ComboBoxEdit>("cmbTaslakSalonAdi").EditValue = "Salon 1");
            var taslak = pencere.Kontrol<GridControl>("gridTaslak1");
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)taslak.MainView;
            Assert.Equal(Enumerable.Range(1, 8).Select(n => salon1.TryGetValue(n, out var no) ? no : null),
                pencere.Oku(f => Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetRowCellValue(i, "Numarasi")).ToList()));

            // BeginInvoke returns without waiting for the change to run. The change raises a
            // message box, and MesajBekle has to be free to find it.
            pencere.Form.BeginInvoke(new Action(() => pencere.Kontrol<ComboBoxEdit>("cmbTaslakSalonAdi2").EditValue = "Salon 1"));
            pencere.MesajBekle("Zaten bu salon adını seçtiniz.");
            // The duplicate choice is undone by setting the second combo back to null.
            pencere.Bekle(f => pencere.Kontrol<ComboBoxEdit>("cmbTaslakSalonAdi2").EditValue == null);
        }

        [Fact]
        public void Kaydet_SinavKayitaTelefonlariylaYazar_AyniAdTekrarYazilir_IptalSonucuBirakir()
        {
            using var pencere = Dagit(Okul, 2, new[] { "Salon 1", "Salon 2" });
            // Saving without an exam name gives a warning and writes nothing to SinavKayit.
            pencere.Tikla("btnKaydet");
            pencere.MesajBekle("Lütfen sınav adını giriniz.");
            Assert.Empty(Veri.Sorgu("SELECT * FROM SinavKayit"));

            // Ders, sınıflar işaretlendikten sonra yazılsa da kaydedilir.
            pencere.Yap(f => { pencere.Kontrol<TextBox>("txtSinavAdi").Text = "Deneme"; pencere.Kontrol<TextBox>("txtDers").Text = "Matematik"; });
            // Saving twice under the same name. The later comparison against exactly one row per
            // student shows the second save replaced the first instead of adding to it.
            for (int i = 0; i < 2; i++)
            {
                pencere.Tikla("btnKaydet");
                pencere.MesajBekle("Sınav kaydedildi.");
                pencere.MesajlariSil();
            }
            // The expected phone is 05 followed by 321000000 plus the student number. For example,
            // number 100 gives 05321000100.
            var beklenen = Sonuc(pencere).Select(s => $"{s.Numarasi} {s.SalonAdi} {s.SiraNo} 05{321000000 + int.Parse(s.Numarasi)} Matematik").OrderBy(x => x);
            Assert.Equal(beklenen, Veri.Sorgu("SELECT Numarasi, SalonAdi, SiraNo, CepTelefonu, DersAdi FROM SinavKayit WHERE SinavAdi = 'Deneme'")
                .Select(r => string.Join(" ", r)).OrderBy(x => x));

            // İptal disables both Kaydet and İptal and removes the result grid's source, so Sonuc
            // returns null.
            pencere.Tikla("btnIptal");
            pencere.Bekle(f => !pencere.Kontrol<SimpleButton>("btnKaydet").Enabled && !pencere.Kontrol<SimpleButton>("btnIptal").Enabled);
            Assert.Null(Sonuc(pencere));
        }
    }
}
