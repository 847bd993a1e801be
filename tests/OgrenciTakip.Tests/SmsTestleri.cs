/*
 * Drives the SMS sending form and the SMS settings form on the shared UI thread, against a freshly
 * seeded SQLite database of exam seat records. Tests that send also run a local gateway process
 * that records each received message as a tab-separated line in a file. Each test seeds data with
 * Veri.Kur, writes settings with Ayarla, then opens the form. Sending tests compare the text the
 * grid showed with the lines the gateway recorded, so the message must arrive unchanged.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using OgrenciTakip.Properties;
using Xunit;

namespace OgrenciTakip.Tests
{
    public class SmsTestleri
    {
        /// <summary>
        /// Builds one INSERT for SinavKayit where surname, class, course and exam time are fixed,
        /// and sira fills both Numarasi and SiraNo. Values are spliced into the SQL as text, so the
        /// arguments must not contain single quotes.
        /// </summary>
        private static string Kayit(string sinav, string adi, string salon, int sira, string telefon) =>
            "INSERT INTO SinavKayit (Adi, Soyadi, Sinifi, Subesi, Numarasi, DersAdi, SalonAdi, SinavAdi, SinavTarihi, SiraNo, CepTelefonu) " +
            $"VALUES ('{adi}', 'Yilmaz', 10, 'B', '{sira}', 'Fizik', '{salon}', '{sinav}', '2026-12-20 10:30:00', {sira}, '{telefon}');";

        /// <summary>
        /// Fizik 1 gets two students, with seat 2 inserted before seat 1, and Kimya 2 gets one. The
        /// reversed insert order lets the tests see that the list comes back by seat, with Veli
        /// first.
        /// </summary>
        private static readonly string IkiSinav =
            Kayit("Fizik 1", "Ali", "10-B", 2, "05321112233") + Kayit("Fizik 1", "Veli", "10-B", 1, "05321112234") +
            Kayit("Kimya 2", "Ayse", "Salon 1", 1, "05321112235");

        /// <summary>
        /// Writes every SMS setting the forms read. Tests that never reach a gateway keep the
        /// default URL on port 1.
        /// </summary>
        private static void Ayarla(string firmaId, string url = "http://127.0.0.1:1/")
        {
            Settings.Default.FirmaID = firmaId;
            Settings.Default.KullaniciNo = "77";
            Settings.Default.KullaniciAdi = "okul";
            Settings.Default.Sifre = "gizli";
            Settings.Default.Orijinator = "OKULUM";
            Settings.Default.UrlAdresi = url;
        }

        private static Pencere<SMSGonder> SinavSec(string sinav)
        {
            var pencere = new Pencere<SMSGonder>(() => new SMSGonder());
            // Setting EditValue on the UI thread selects the exam, and the form fills its grid
            // from that choice. Passing null leaves nothing selected.
            pencere.Yap(f => pencere.Kontrol<ComboBoxEdit>("cmbSinavListesi").EditValue = sinav);
            return pencere;
        }

        private static string[] Mesajlar(Pencere<SMSGonder> pencere)
        {
            // Only the GridView field is fetched here; the rows are read inside Oku so that cell
            // access runs on the UI thread.
            var view = pencere.Kontrol<GridView>("gridView1");
            return pencere.Oku(f => Enumerable.Range(0, view.RowCount).Select(i => (string)view.GetRowCellValue(i, "MesajHM")).ToArray());
        }

        private static void Gonder(Pencere<SMSGonder> pencere)
        {
            // Answers the confirmation box with Yes. The click is posted without waiting, and the
            // test then polls until a box mentioning the result appears.
            pencere.Cevap = DialogResult.Yes;
            pencere.Tikla("btnSendMessage");
            pencere.MesajBekle("sonucu");
        }

        [Fact]
        public void SinavListesi_KayitliSinavlarinAdlariniGosterir()
        {
            Veri.Kur(IkiSinav);
            Ayarla("1");
            using var pencere = new Pencere<SMSGonder>(() => new SMSGonder());
            Assert.Equal(new[] { "Fizik 1", "Kimya 2" },
                pencere.Oku(f => pencere.Kontrol<ComboBoxEdit>("cmbSinavListesi").Properties.Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void SinavSecilince_HerOgrenciMesajiylaListelenir_SilSatiriKaldirir()
        {
            Veri.Kur(IkiSinav);
            Ayarla("1");
            using var pencere = SinavSec("Fizik 1");
            // Pazar is mapped to Sunday so the check holds whether the day name comes out in
            // Turkish or English.
            Assert.Equal(new[]
            {
                "Sayın Veli Yilmaz 20.12.2026 Sunday Saat 10.30 da yapılacak Fizik sınavına 10-B salonunda 1 nolu sırada gireceksiniz. Başarılar",
                "Sayın Ali Yilmaz 20.12.2026 Sunday Saat 10.30 da yapılacak Fizik sınavına 10-B salonunda 2 nolu sırada gireceksiniz. Başarılar"
            }, Mesajlar(pencere).Select(m => m.Replace("Pazar", "Sunday")));

            var grid = pencere.Kontrol<GridControl>("gridSMSListesi");
            // Raises the cell-content click for row 0, column 0 through the non-public handler.
            // The assertions below expect this to drop Veli's row and leave only Ali's.
            pencere.Yap(f => typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) }));
            Assert.Equal(new[] { "Ali" }, pencere.Oku(f => new[] { (string)pencere.Kontrol<GridView>("gridView1").GetRowCellValue(0, "Adi") }));
            Assert.Single(Mesajlar(pencere));
        }

        [Theory]
        [InlineData("0", "VatanSMS")]
        [InlineData("1", "IlkSMS")]
        [InlineData("2", "TopluSMS")]
        public void MesajGonder_FirmanınGatewayineGider(string firmaId, string format)
        {
            Veri.Kur(IkiSinav);
            using var gateway = new Gateway();
            Ayarla(firmaId, gateway.Url);
            using var pencere = SinavSec("Fizik 1");
            var mesajlar = Mesajlar(pencere);
            Gonder(pencere);

            // The last message box reports one OK per sent message. \r is removed so that
            // line-ending style does not matter.
            Assert.Contains("OK 1\nOK 2", pencere.Mesajlar.Last().Replace("\r", ""));
            // Each gateway line holds the firm's format, the originator, the phone without its
            // leading 0 and the grid text; for example 05321112234 becomes 5321112234. Veli's line
            // comes first because seat 1 is listed first.
            Assert.Equal(new[]
            {
                $"{format}\tOKULUM\t5321112234\t{mesajlar[0]}",
                $"{format}\tOKULUM\t5321112233\t{mesajlar[1]}"
            }, gateway.Satirlar);
        }

        [Fact]
        public void MesajGonder_ArtiIsaretliMetinBozulmadanGider()
        {
            // Matching the quoted literal changes only DersAdi, because the exam name Fizik 1 has
            // no quote right after Fizik. The plus sign must then reach the gateway exactly as
            // written.
            Veri.Kur(Kayit("Fizik 1", "Ali", "10-B", 1, "05321112233").Replace("'Fizik'", "'Fizik + Kimya'"));
            using var gateway = new Gateway();
            Ayarla("2", gateway.Url);
            using var pencere = SinavSec("Fizik 1");
            var mesajlar = Mesajlar(pencere);
            Gonder(pencere);
            Assert.Equal(new[] { $"TopluSMS\tOKULUM\t5321112233\t{mesajlar[0]}" }, gateway.Satirlar);
        }

        [Fact]
        public void IlkSms_5IleBaslamayanNumarayiRaporlarGondermez()
        {
            // With its 0 dropped, Ali's number becomes 2121112233. Under firm 1 it is reported in
            // the last box, and only Veli's number reaches the gateway.
            Veri.Kur(Kayit("Fizik 1", "Ali", "10-B", 1, "02121112233") + Kayit("Fizik 1", "Veli", "10-B", 2, "05321112234"));
            using var gateway = new Gateway();
            Ayarla("1", gateway.Url);
            using var pencere = SinavSec("Fizik 1");
            Gonder(pencere);

            Assert.Contains("HATALI NUMARA: 2121112233", pencere.Mesajlar.Last());
            Assert.Equal(new[] { "5321112234" }, gateway.Satirlar.Select(s => s.Split('\t')[2]));
        }

        [Theory]
        [InlineData("1", null, "Önce mesaj gönderilecek öğrencileri/mesajları listeleyin.")]
        [InlineData("", "Fizik 1", "FirmaID ayarı bulunamadı. Lütfen SMS ayarlarını kontrol edin.")]
        public void MesajGonder_EksikteUyarirGondermez(string firmaId, string sinav, string uyari)
        {
            Veri.Kur(IkiSinav);
            using var gateway = new Gateway();
            Ayarla(firmaId, gateway.Url);
            using var pencere = SinavSec(sinav);
            // Clicked without Gonder, so any box that opens gets the default OK answer set by the
            // Pencere constructor. The first case selects no exam; the second has an empty
            // FirmaID.
            pencere.Tikla("btnSendMessage");
            pencere.MesajBekle(uyari);
            Assert.Empty(gateway.Satirlar);
        }

        [Fact]
        public void SmsAyarlari_YazilanlariKaydeder()
        {
            Ayarla("0");
            using var pencere = new Pencere<SmsAyarlari>(() => new SmsAyarlari());
            // The text box starts from the value Ayarla wrote.
            Assert.Equal("okul", pencere.Oku(f => pencere.Kontrol<TextBox>("txtKullaniciAdi").Text));
            pencere.Yap(f =>
            {
                // The combo takes the display name, and saving must store it as FirmaID 2.
                pencere.Kontrol<ComboBoxEdit>("cmbFirma").EditValue = "Toplu SMS";
                pencere.Kontrol<TextBox>("txtKullaniciAdi").Text = "yeni";
                pencere.Kontrol<TextBox>("txtUrlAdresi").Text = "http://127.0.0.1:9/";
            });
            pencere.Tikla("btnKaydet");
            pencere.MesajBekle("kaydedildi");

            // Reload rereads the stored settings, so the check sees what was saved and not only
            // in-memory values. KullaniciNo must come through unchanged.
            Settings.Default.Reload();
            Assert.Equal(("2", "yeni", "http://127.0.0.1:9/", "77"),
                (Settings.Default.FirmaID, Settings.Default.KullaniciAdi, Settings.Default.UrlAdresi, Settings.Default.KullaniciNo));
        }
    }
}
