/*
 * Shows and edits the SMS settings kept in Properties.Settings.Default. Load copies them into the
 * controls, and Kaydet writes them back, saves them and closes the form.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace OgrenciTakip
{
    /// <summary>
    /// SMSGonder'in okuduğu ayarlar; FirmaID, firmanın listedeki sırasıdır (0 Vatan SMS,
    /// 1 İLK SMS, 2 Toplu SMS).
    /// </summary>
    public partial class SmsAyarlari : XtraForm
    {
        public SmsAyarlari()
        {
            InitializeComponent();
        }

        private void SmsAyarlari_Load(object sender, EventArgs e)
        {
            var ayarlar = Properties.Settings.Default;
            // FirmaID holds the combo index as text. Text that is not a number, or a number past
            // the last item, leaves no firm selected.
            cmbFirma.SelectedIndex = int.TryParse(ayarlar.FirmaID, out int firmaId) && firmaId < cmbFirma.Properties.Items.Count ? firmaId : -1;
            txtKullaniciNo.Text = ayarlar.KullaniciNo;
            txtKullaniciAdi.Text = ayarlar.KullaniciAdi;
            txtSifre.Text = ayarlar.Sifre;
            txtOrijinator.Text = ayarlar.Orijinator;
            txtUrlAdresi.Text = ayarlar.UrlAdresi;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            var ayarlar = Properties.Settings.Default;
            // No selection is stored as an empty string. Every field except the password is
            // trimmed, so spaces in a password are kept.
            ayarlar.FirmaID = cmbFirma.SelectedIndex < 0 ? "" : cmbFirma.SelectedIndex.ToString();
            ayarlar.KullaniciNo = txtKullaniciNo.Text.Trim();
            ayarlar.KullaniciAdi = txtKullaniciAdi.Text.Trim();
            ayarlar.Sifre = txtSifre.Text;
            ayarlar.Orijinator = txtOrijinator.Text.Trim();
            ayarlar.UrlAdresi = txtUrlAdresi.Text.Trim();
            ayarlar.Save();
            MessageBox.Show("SMS ayarları kaydedildi.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
