/*
 * Lists exam registrations from a local SQLite database and posts one SMS per grid row to an HTTP
 * endpoint read from application settings. On load, the credential fields are filled from settings
 * and the exam combo gets the distinct exam names. Choosing an exam loads its registrations,
 * builds a message per student and binds the rows, sorted by hall and seat, to the grid. The send
 * button checks the grid and FirmaId, asks for confirmation, then runs one of three sender methods
 * chosen by FirmaId. Each sender walks the grid rows, posts a provider-specific XML body and
 * appends every response to one shared report.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;

namespace OgrenciTakip
{
    public partial class SMSGonder : XtraForm
    {
        /// <summary>
        /// Shared by XmlPostAsync for every request and disposed in Dispose.
        /// </summary>
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Built once in the constructor; each query creates and disposes its own connection from
        /// it.
        /// </summary>
        private string _connectionString;

        /// <summary>
        /// Filled by LoadSettings on form load; every sender builds its XML from these fields, and
        /// FirmaId picks which sender runs.
        /// </summary>
        private string KullaniciAdi;
        private string Sifre;
        private string Orijinator;
        private string KullaniciNo;
        private string UrlAdresi;
        private string FirmaId;

        public SMSGonder()
        {
            _httpClient = new HttpClient();
            InitializeComponent();
            // DB bağlantı dizgesi
            string dbFolder = Path.Combine(Application.StartupPath, "Data");
            string dbPath = Path.Combine(dbFolder, "OgrenciTakipData.db");
            // The database file is expected in a Data subfolder under the executable's startup
            // folder.
            _connectionString = $"Data Source={dbPath};Version=3;";

            // Set before any request is sent, because HttpClient rejects changes to Timeout after
            // its first request; a timed-out post throws and ends the whole send.
            _httpClient.Timeout = TimeSpan.FromSeconds(30);

        }
        /// <summary>
        /// LoadSettings runs first, so a missing-settings warning appears before the exam list is
        /// queried.
        /// </summary>
        private void SMSGonder_Load(object sender, EventArgs e)
        {
            // Sınav listesini doldur
            LoadSettings();
            LoadSinavAdlari();
        }


        private void LoadSettings()
        {
            // Properties.Settings'ten
            KullaniciAdi = Properties.Settings.Default.KullaniciAdi;
            Sifre = Properties.Settings.Default.Sifre;
            Orijinator = Properties.Settings.Default.Orijinator;
            KullaniciNo = Properties.Settings.Default.KullaniciNo;
            UrlAdresi = Properties.Settings.Default.UrlAdresi;
            FirmaId = Properties.Settings.Default.FirmaID;

            // FirmaId is not part of this check; ValidateGridForSms checks it separately just
            // before sending, and this warning does not block the form.
            if (string.IsNullOrWhiteSpace(KullaniciAdi) ||
                string.IsNullOrWhiteSpace(Sifre) ||
                string.IsNullOrWhiteSpace(Orijinator) ||
                string.IsNullOrWhiteSpace(KullaniciNo) ||
                string.IsNullOrWhiteSpace(UrlAdresi))
            {
                MessageBox.Show("SMS ayarları eksik görünüyor. Lütfen ayarları kontrol edin.",
                                "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Returns every SinavKayit row whose SinavAdi exactly equals the given name, or an empty
        /// table for an unknown name; Fill opens and closes the connection itself, so no explicit
        /// Open is needed.
        /// </summary>
        private DataTable GetSinavKayitBySinavAdi(string sinavAdi)
        {
            using (var conn = new SQLiteConnection(_connectionString))
            using (var cmd = new SQLiteCommand(@"
                SELECT Adi, Soyadi, Sinifi, Subesi, Numarasi, DersAdi, 
                       SalonAdi, SinavAdi, SinavTarihi, SiraNo, CepTelefonu
                FROM   SinavKayit
                WHERE  SinavAdi = @SinavAdi
            ", conn))
            {
                cmd.Parameters.AddWithValue("@SinavAdi", sinavAdi);

                using (var da = new SQLiteDataAdapter(cmd))
                {
                    var dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
            }
        }
        private void LoadSinavAdlari()
        {
            // Cleared first so that calling this again does not add duplicate entries.
            cmbSinavListesi.Properties.Items.Clear();

            using (var conn = new SQLiteConnection(_connectionString))
            using (var cmd = new SQLiteCommand("SELECT DISTINCT SinavAdi FROM SinavKayit ORDER BY SinavAdi", conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // A NULL value becomes an empty string through ToString, so null and blank
                        // names are both skipped.
                        string sinavAdi = reader["SinavAdi"]?.ToString();
                        if (!string.IsNullOrWhiteSpace(sinavAdi))
                            cmbSinavListesi.Properties.Items.Add(sinavAdi);
                    }
                }
            }
        }
        /// <summary>
        /// The grid is rebuilt from the database each time the selection changes, discarding any
        /// rows deleted earlier.
        /// </summary>
        private void cmbSinavListesi_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSalonListesi();
        }

        /// <summary>
        /// Each row needs a SinavTarihi convertible to a date and numeric SiraNo and Sinifi;
        /// otherwise Convert throws and nothing is bound. Sorting orders by hall name, then seat
        /// number: (B,3), (A,7), (A,2) becomes (A,2), (A,7), (B,3).
        /// </summary>
        private void LoadSalonListesi()
        {
            // Seçili sınavın adı
            string sinavAdi = cmbSinavListesi.SelectedItem?.ToString();
            // With nothing selected the grid keeps whatever it showed before.
            if (string.IsNullOrWhiteSpace(sinavAdi))
                return;

            // Sınav kayıtlarını getir
            var sinavDt = GetSinavKayitBySinavAdi(sinavAdi);

            // DataGridView'e bind etmek yerine anonim liste 
            var rows = sinavDt
                    .AsEnumerable()
                    .Select(row =>
                    {
                        DateTime sinavTarihi = Convert.ToDateTime(row["SinavTarihi"]);
                        int siraNo = Convert.ToInt32(row["SiraNo"]);
                        // The weekday name comes from the current culture, and HH.mm renders a
                        // 14:05 start as 14.05 after the literal word in quotes.
                        string tarihMetni = sinavTarihi.ToString("dd.MM.yyyy dddd 'Saat' HH.mm");
                        // This text becomes MesajHM, which the senders read back from the grid as
                        // the SMS body and which the grid also shows as the row preview.
                        string mesaj = "Sayın " + row["Adi"]?.ToString() + " " + row["Soyadi"]?.ToString() + " " +
                                       tarihMetni + " da yapılacak " + row["DersAdi"]?.ToString() + " sınavına " +
                                       row["SalonAdi"]?.ToString() + " salonunda " + siraNo.ToString() +
                                       " nolu sırada gireceksiniz. Başarılar";

                        // Property names must match the grid columns' FieldName values, since the
                        // columns bind by name; SinavTarihi holds the already formatted text, not
                        // a DateTime.
                        return new
                        {
                            Adi = row["Adi"].ToString(),
                            Soyadi = row["Soyadi"].ToString(),
                            Sinifi = Convert.ToInt32(row["Sinifi"]),
                            Subesi = row["Subesi"].ToString(),
                            Numarasi = row["Numarasi"].ToString(),
                            DersAdi = row["DersAdi"].ToString(),
                            SalonAdi = row["SalonAdi"].ToString(),
                            SinavAdi = row["SinavAdi"].ToString(),
                            SinavTarihi = tarihMetni,
                            SiraNo = siraNo,
                            CepTelefonu = row["CepTelefonu"].ToString(),
                            MesajHM = mesaj
                        };
                    })
                    .OrderBy(x => x.SalonAdi)
                    .ThenBy(x => x.SiraNo)
                    .ToList();

            // MesajHM prop ile bind edelim
            gridSMSListesi.DataSource = rows;
        }

        /// <summary>
        /// Removes the selected rows from the view, so the senders, which loop up to
        /// gridView1.RowCount, no longer reach them.
        /// </summary>
        private void repositoryItemButtonEdit2_Click(object sender, EventArgs e)
        {
            gridView1.DeleteSelectedRows();
        }

        /// <summary>
        /// Sends the same form body as XmlPostAsync, but blocks while waiting and does no
        /// status-code check.
        /// </summary>
        private string XmlPostLegacy(string postAddress, string xmlData)
        {

            using (var client = new WebClient())
            {
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");
                var postData = Encoding.UTF8.GetBytes("data=" + WebUtility.UrlEncode(xmlData));
                var responseData = client.UploadData(postAddress, "POST", postData);
                return Encoding.UTF8.GetString(responseData);
            }
        }

        /// <summary>
        /// The XML is URL-encoded and sent as the value of a single form field named data, so
        /// "&lt;sms&gt;" goes out as "%3Csms%3E"; a non-success status throws HttpRequestException
        /// out of the calling sender.
        /// </summary>
        private async Task<string> XmlPostAsync(string postAddress, string xmlData)
        {
            var content = new StringContent("data=" + WebUtility.UrlEncode(xmlData), Encoding.UTF8, "application/x-www-form-urlencoded");
            using (var response = await _httpClient.PostAsync(postAddress, content))
            {
                response.EnsureSuccessStatusCode();
                return await response.Content.ReadAsStringAsync();
            }
        }

        private bool ValidateGridForSms()
        {
            // RowCount counts rows still in the view, so it is zero when no exam is chosen or
            // every row was deleted.
            if (gridView1 == null || gridView1.RowCount == 0)
            {
                MessageBox.Show("Önce mesaj gönderilecek öğrencileri/mesajları listeleyin.", "Uyarı",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Only checks that FirmaId is present; an unknown value is caught later by the
            // dispatch in btnSendMessage_Click.
            if (string.IsNullOrWhiteSpace(FirmaId))
            {
                MessageBox.Show("FirmaID ayarı bulunamadı. Lütfen SMS ayarlarını kontrol edin.", "Hata",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Async void event handler, so every exception has to be caught here; the try block covers
        /// the whole send.
        /// </summary>
        private async void btnSendMessage_Click(object sender, EventArgs e)
        {
            // 1) Gridde veri var mı?
            if (!ValidateGridForSms()) return;

            // 2) Onay al
            var result = MessageBox.Show($"Mesajlar gönderilecektir. Devam etmek istiyor musunuz?", "Onay",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                MessageBox.Show("İşlem iptal edildi.");
                return;
            }

            // 3) ProgressBar hazırlığı
            toolStripProgressBar1.Minimum = 0;
            // Senders set Value to i + 1 after each posted row, so a skipped row leaves the bar
            // where it is until the next posted row moves it past.
            toolStripProgressBar1.Maximum = gridView1.RowCount;
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Visible = true;

            // 4) Butonu pasif yap
            btnSendMessage.Enabled = false;

            // One report is shared by whichever sender runs and collects every response or error
            // line in row order.
            var raporBuilder = new StringBuilder();

            try
            {
                // 5) Firma ID’ye göre hangi Task’ı çalıştırsak:
                if (FirmaId == "0")   // Vatan SMS
                {
                    // FirmaId is compared as an exact string, so a value such as " 0" falls
                    // through to the unsupported branch.
                    await SendSms_VatanAsync(raporBuilder);
                }
                else if (FirmaId == "1")  // İLK SMS Standard API
                {
                    await SendSms_IlkSmsAsync(raporBuilder);
                }
                else if (FirmaId == "2") // Toplu SMS
                {
                    await SendSms_TopluAsync(raporBuilder);
                }
                else
                {
                    // After this error the report dialog below still opens, with an empty report.
                    MessageBox.Show($"Desteklenmeyen FirmaID: {FirmaId}", "Hata",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                // 6) Rapor gösterelim
                MessageBox.Show($"Hazır Mesaj gönderimi sonucu:\n{raporBuilder}");
            }
            catch (Exception ex)
            {
                // An exception from any row stops the loop; rows posted before it are not rolled
                // back, and the partial report is not shown.
                MessageBox.Show($"SMS gönderimi sırasında hata oluştu:\n{ex.Message}", "Hata",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // 7) İşlem bitiminde progress kapat, butonu aç
                toolStripProgressBar1.Visible = false;
                // Runs on success, on an error and on an unsupported FirmaId, so the button is
                // always re-enabled.
                btnSendMessage.Enabled = true;
            }
        }

        // Vatan SMS gönderimi (Task)
        private async Task SendSms_VatanAsync(StringBuilder raporBuilder)
        {
            // Rows are posted one at a time, each awaited before the next, and the continuation
            // returns to the UI thread, so the progress bar can be updated directly.
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                string gonderilecekNumara = gridView1.GetRowCellValue(i, colTelefonHM)?.ToString();
                string gonderilecekMesaj = gridView1.GetRowCellValue(i, colMesajHM)?.ToString();

                if (string.IsNullOrWhiteSpace(gonderilecekNumara) || string.IsNullOrWhiteSpace(gonderilecekMesaj))
                    continue;

                // Trims first, then drops one leading zero, so " 05XXXXXXXXX " becomes
                // "5XXXXXXXXX"; other prefixes pass through unchanged.
                gonderilecekNumara = gonderilecekNumara.Trim();
                if (gonderilecekNumara.StartsWith("0"))
                    gonderilecekNumara = gonderilecekNumara.Substring(1);

                string tur = "Turkce"; // Vatan SMS'te 'Turkce'
                // Text fields go through SecurityElement.Escape, which turns characters such as &
                // and < into entities; KullaniciNo, the number and tur are inserted as they are.
                string xml =
                    $"<sms>" +
                    $"<kno>{KullaniciNo}</kno>" +
                    $"<kulad>{SecurityElement.Escape(KullaniciAdi)}</kulad>" +
                    $"<sifre>{SecurityElement.Escape(Sifre)}</sifre>" +
                    $"<gonderen>{SecurityElement.Escape(Orijinator)}</gonderen>" +
                    $"<telmesajlar><telmesaj><tel>{gonderilecekNumara}</tel><mesaj>{SecurityElement.Escape(gonderilecekMesaj)}</mesaj></telmesaj></telmesajlar>" +
                    $"<tur>{tur}</tur>" +
                    $"</sms>";

                // Each raw response string is added to the report unparsed, so the report shows
                // exactly what the endpoint returned.
                var sonuc = await XmlPostAsync(UrlAdresi, xml);
                raporBuilder.AppendLine(sonuc);

                toolStripProgressBar1.Value = i + 1;
                // Pumps pending window messages so the bar repaints between rows.
                Application.DoEvents();
            }
        }

        // Toplu SMS gönderimi (Task)
        private async Task SendSms_TopluAsync(StringBuilder raporBuilder)
        {
            // Toplu SMS API
            // FirmaId = 2
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                // Same per-row flow as SendSms_VatanAsync, with a different XML layout posted to
                // the same UrlAdresi.
                string gonderilecekNumara = gridView1.GetRowCellValue(i, colTelefonHM)?.ToString();
                string gonderilecekMesaj = gridView1.GetRowCellValue(i, colMesajHM)?.ToString();

                // Eğer numara veya mesaj yoksa atla
                if (string.IsNullOrWhiteSpace(gonderilecekNumara) || string.IsNullOrWhiteSpace(gonderilecekMesaj))
                    continue;

                // Numara formatlama
                gonderilecekNumara = gonderilecekNumara.Trim();
                if (gonderilecekNumara.StartsWith("0"))
                    gonderilecekNumara = gonderilecekNumara.Substring(1);

                // The message and the text settings are escaped; the number is inserted as it is.
                string xml =
                    $"<MultiTextSMS><UserName>{SecurityElement.Escape(KullaniciAdi)}</UserName><PassWord>{SecurityElement.Escape(Sifre)}</PassWord><Action>2</Action><Mesgbody>" +
                    $"{SecurityElement.Escape(gonderilecekMesaj)}</Mesgbody><Numbers>{gonderilecekNumara}</Numbers><Originator>" +
                    $"{SecurityElement.Escape(Orijinator)}</Originator><SDate></SDate></MultiTextSMS>";

                // The response is appended unparsed, one line per posted row.
                string xmldonen = await XmlPostAsync(UrlAdresi, xml);
                raporBuilder.AppendLine(xmldonen);

                // Progress Bar
                toolStripProgressBar1.Value = i + 1;
                Application.DoEvents();
            }
        }

        // İLK SMS Standard API
        private async Task SendSms_IlkSmsAsync(StringBuilder raporBuilder)
        {
            // Unlike the other senders, this one also reports numbers it rejects.
            for (int i = 0; i < gridView1.RowCount; i++)
            {
                // Ham numereyi al
                var rawNumber = gridView1.GetRowCellValue(i, colTelefonHM)?.ToString();
                var mesaj = gridView1.GetRowCellValue(i, colMesajHM)?.ToString();

                // boş mesajları atla
                if (string.IsNullOrWhiteSpace(rawNumber) || string.IsNullOrWhiteSpace(mesaj))
                    continue;

                // başındaki ve sonundaki boşlukları temizle
                rawNumber = rawNumber.Trim();

                // Baştaki '0' kaldırılır (ör: 5XXXXXXXXX)
                if (rawNumber.StartsWith("0"))
                    rawNumber = rawNumber.Substring(1);

                // '5' ile başlamayan numaralar raporlanıp atlanır
                if (!rawNumber.StartsWith("5"))
                {
                    // After the zero is dropped the number must start with 5; a number written
                    // with a country prefix such as "90..." is reported here and never posted.
                    raporBuilder.AppendLine("HATALI NUMARA: " + rawNumber);
                    continue;
                }

                // XML Body Oluştur
                string xml =
                    $"<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                    $"<sms>" +
                    $"<username>{SecurityElement.Escape(KullaniciAdi)}</username>" +
                    $"<password>{SecurityElement.Escape(Sifre)}</password>" +
                    $"<header>{SecurityElement.Escape(Orijinator)}</header>" +
                    $"<message>" +
                    $"<gsm>{rawNumber}</gsm>" +
                    $"<text>{SecurityElement.Escape(mesaj)}</text>" +
                    $"</message>" +
                    $"</sms>";

                // HTTP POST
                var response = await XmlPostAsync(UrlAdresi, xml);
                // Rejected numbers and raw responses end up interleaved in the same report, in row
                // order.
                raporBuilder.AppendLine(response);

                // Progress Bar
                toolStripProgressBar1.Value = i + 1;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// The designer's components and the shared HttpClient are disposed only when disposing is
        /// true, that is, on an explicit Dispose and not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                _httpClient.Dispose();
            base.Dispose(disposing);
        }
    }
}
