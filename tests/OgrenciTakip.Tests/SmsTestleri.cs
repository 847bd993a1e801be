using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace OgrenciTakip.Tests
{
    public class SmsTestleri
    {
        private static string Kayit(string sinav, string adi, string salon, int sira, string telefon) =>
            "INSERT INTO SinavKayit (Adi, Soyadi, Sinifi, Subesi, Numarasi, DersAdi, SalonAdi, SinavAdi, SinavTarihi, SiraNo, CepTelefonu) " +
            $"VALUES ('{adi}', 'Yilmaz', 10, 'B', '{sira}', 'Fizik', '{salon}', '{sinav}', '2026-12-20 10:30:00', {sira}, '{telefon}');";

        [Fact]
        public void SinavListesi_KayitliSinavlarinAdlariniGosterir()
        {
            Veri.Kur(Kayit("Fizik 1", "Ali", "10-B", 1, "05321112233") + Kayit("Fizik 1", "Veli", "10-B", 2, "05321112234") +
                     Kayit("Kimya 2", "Ayse", "Salon 1", 1, "05321112235"));
            using var pencere = new Pencere<SMSGonder>(() => new SMSGonder());
            Assert.Equal(new[] { "Fizik 1", "Kimya 2" },
                pencere.Oku(f => pencere.Kontrol<ComboBoxEdit>("cmbSinavListesi").Properties.Items.Cast<string>().ToArray()));
        }
    }
}
