using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace OgrenciTakip
{
    partial class SinavDagitimEkrani
    {
        /// <summary>
        /// Tasarımcı gerekli değişkeni.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Bileşen Tasarımcı desteği için gerekli yöntem - bu yöntemin
        /// içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            labelControl7 = new DevExpress.XtraEditors.LabelControl();
            labelControl8 = new DevExpress.XtraEditors.LabelControl();
            labelControl9 = new DevExpress.XtraEditors.LabelControl();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            labelControl11 = new DevExpress.XtraEditors.LabelControl();
            labelControl12 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            panel1 = new Panel();
            txtSinavAdi = new TextBox();
            txtDers = new TextBox();
            dtSinavTarihi = new DateTimePicker();
            radioCinsiyet = new DevExpress.XtraEditors.RadioGroup();
            chkFarkliSinif = new DevExpress.XtraEditors.CheckEdit();
            chkSinifDagitim = new DevExpress.XtraEditors.CheckEdit();
            chkGozetmen = new DevExpress.XtraEditors.CheckEdit();
            chkArdisikSirala = new DevExpress.XtraEditors.CheckEdit();
            btnDagit = new DevExpress.XtraEditors.SimpleButton();
            btnKaydet = new DevExpress.XtraEditors.SimpleButton();
            btnIptal = new DevExpress.XtraEditors.SimpleButton();
            lstSiniflar = new CheckedListBox();
            gridOgrenciler = new GridControl();
            gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colOgrAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            colOgrSoyadi = new DevExpress.XtraGrid.Columns.GridColumn();
            colOgrSinifi = new DevExpress.XtraGrid.Columns.GridColumn();
            colOgrSubesi = new DevExpress.XtraGrid.Columns.GridColumn();
            colOgrNumarasi = new DevExpress.XtraGrid.Columns.GridColumn();
            colOgrCinsiyeti = new DevExpress.XtraGrid.Columns.GridColumn();
            colOgrDers = new DevExpress.XtraGrid.Columns.GridColumn();
            gridSalonAdlari = new GridControl();
            gridViewSalon = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSalonAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            colKapasite = new DevExpress.XtraGrid.Columns.GridColumn();
            colGozetmenAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            gridControl1 = new GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colSonSalonAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSonSiraNo = new DevExpress.XtraGrid.Columns.GridColumn();
            colSonAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSonSoyadi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSonSinifi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSonSubesi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSonNumarasi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSonCinsiyeti = new DevExpress.XtraGrid.Columns.GridColumn();
            colSonGozetmen = new DevExpress.XtraGrid.Columns.GridColumn();
            gridIstatistik = new GridControl();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridTaslak1 = new GridControl();
            gridView4 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridTaslak2 = new GridControl();
            gridView5 = new DevExpress.XtraGrid.Views.Grid.GridView();
            cmbTaslakSalonAdi = new DevExpress.XtraEditors.ComboBoxEdit();
            cmbTaslakSalonAdi2 = new DevExpress.XtraEditors.ComboBoxEdit();
            statusStrip1 = new StatusStrip();
            barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            ((System.ComponentModel.ISupportInitialize)gridOgrenciler).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridSalonAdlari).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewSalon).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridIstatistik).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridTaslak1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridTaslak2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbTaslakSalonAdi.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbTaslakSalonAdi2.Properties).BeginInit();
            panel1.SuspendLayout();
            statusStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Appearance.BackColor = SystemColors.InfoText;
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl1.Appearance.Options.UseBackColor = true;
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Appearance.Options.UseForeColor = true;
            labelControl1.Appearance.Options.UseTextOptions = true;
            labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl1.Dock = DockStyle.Top;
            labelControl1.Location = new System.Drawing.Point(0, 0);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(1172, 44);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "SINAV DAĞITIMI";
            // 
            // panel1
            // 
            panel1.Controls.Add(labelControl2);
            panel1.Controls.Add(labelControl5);
            panel1.Controls.Add(labelControl6);
            panel1.Controls.Add(txtSinavAdi);
            panel1.Controls.Add(txtDers);
            panel1.Controls.Add(dtSinavTarihi);
            panel1.Controls.Add(radioCinsiyet);
            panel1.Controls.Add(chkFarkliSinif);
            panel1.Controls.Add(chkSinifDagitim);
            panel1.Controls.Add(chkGozetmen);
            panel1.Controls.Add(chkArdisikSirala);
            panel1.Controls.Add(btnDagit);
            panel1.Controls.Add(btnKaydet);
            panel1.Controls.Add(btnIptal);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 44);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1172, 108);
            panel1.TabIndex = 2;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl2.Appearance.ForeColor = System.Drawing.Color.IndianRed;
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Appearance.Options.UseForeColor = true;
            labelControl2.Location = new System.Drawing.Point(12, 12);
            labelControl2.Name = "labelControl2";
            labelControl2.TabIndex = 3;
            labelControl2.Text = "Sınav Adı";
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl5.Appearance.ForeColor = System.Drawing.Color.IndianRed;
            labelControl5.Appearance.Options.UseFont = true;
            labelControl5.Appearance.Options.UseForeColor = true;
            labelControl5.Location = new System.Drawing.Point(12, 40);
            labelControl5.Name = "labelControl5";
            labelControl5.TabIndex = 4;
            labelControl5.Text = "Ders";
            // 
            // labelControl6
            // 
            labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl6.Appearance.ForeColor = System.Drawing.Color.IndianRed;
            labelControl6.Appearance.Options.UseFont = true;
            labelControl6.Appearance.Options.UseForeColor = true;
            labelControl6.Location = new System.Drawing.Point(12, 68);
            labelControl6.Name = "labelControl6";
            labelControl6.TabIndex = 5;
            labelControl6.Text = "Tarih";
            // 
            // labelControl7
            // 
            labelControl7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl7.Appearance.Options.UseFont = true;
            labelControl7.Location = new System.Drawing.Point(12, 164);
            labelControl7.Name = "labelControl7";
            labelControl7.TabIndex = 6;
            labelControl7.Text = "Sınıflar";
            // 
            // labelControl8
            // 
            labelControl8.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl8.Appearance.Options.UseFont = true;
            labelControl8.Location = new System.Drawing.Point(130, 164);
            labelControl8.Name = "labelControl8";
            labelControl8.TabIndex = 7;
            labelControl8.Text = "Öğrenciler";
            // 
            // labelControl9
            // 
            labelControl9.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl9.Appearance.Options.UseFont = true;
            labelControl9.Location = new System.Drawing.Point(680, 164);
            labelControl9.Name = "labelControl9";
            labelControl9.TabIndex = 8;
            labelControl9.Text = "Salonlar (sınavın salonlarını seçiniz, gözetmen yazılabilir)";
            // 
            // labelControl10
            // 
            labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl10.Appearance.Options.UseFont = true;
            labelControl10.Location = new System.Drawing.Point(12, 420);
            labelControl10.Name = "labelControl10";
            labelControl10.TabIndex = 9;
            labelControl10.Text = "Dağıtım Listesi";
            // 
            // labelControl11
            // 
            labelControl11.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl11.Appearance.Options.UseFont = true;
            labelControl11.Location = new System.Drawing.Point(680, 420);
            labelControl11.Name = "labelControl11";
            labelControl11.TabIndex = 10;
            labelControl11.Text = "Salon İstatistiği";
            // 
            // labelControl12
            // 
            labelControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl12.Appearance.Options.UseFont = true;
            labelControl12.Location = new System.Drawing.Point(680, 540);
            labelControl12.Name = "labelControl12";
            labelControl12.TabIndex = 11;
            labelControl12.Text = "Manuel Değişim (taslak salonlar)";
            // 
            // txtSinavAdi
            // 
            txtSinavAdi.Location = new System.Drawing.Point(90, 9);
            txtSinavAdi.Name = "txtSinavAdi";
            txtSinavAdi.Size = new System.Drawing.Size(200, 20);
            txtSinavAdi.TabIndex = 12;
            // 
            // txtDers
            // 
            txtDers.Location = new System.Drawing.Point(90, 37);
            txtDers.Name = "txtDers";
            txtDers.Size = new System.Drawing.Size(200, 20);
            txtDers.TabIndex = 13;
            // 
            // dtSinavTarihi
            // 
            dtSinavTarihi.CustomFormat = "dd.MM.yyyy HH:mm";
            dtSinavTarihi.Format = DateTimePickerFormat.Custom;
            dtSinavTarihi.Location = new System.Drawing.Point(90, 65);
            dtSinavTarihi.Name = "dtSinavTarihi";
            dtSinavTarihi.Size = new System.Drawing.Size(200, 20);
            dtSinavTarihi.TabIndex = 14;
            // 
            // radioCinsiyet
            // 
            radioCinsiyet.Location = new System.Drawing.Point(310, 6);
            radioCinsiyet.Name = "radioCinsiyet";
            radioCinsiyet.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] { new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Kızlar ve erkekler ayrı salonlarda"), new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Kız-erkek yan yana (çift sıra)"), new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Karışık") });
            radioCinsiyet.SelectedIndex = 2;
            radioCinsiyet.Size = new System.Drawing.Size(240, 72);
            radioCinsiyet.TabIndex = 15;
            // 
            // chkFarkliSinif
            // 
            chkFarkliSinif.AutoSize = true;
            chkFarkliSinif.Location = new System.Drawing.Point(560, 6);
            chkFarkliSinif.Name = "chkFarkliSinif";
            chkFarkliSinif.TabIndex = 16;
            chkFarkliSinif.Text = "Öğrenciler kendi sınıflarının adını taşıyan salona oturtulmasın";
            // 
            // chkSinifDagitim
            // 
            chkSinifDagitim.AutoSize = true;
            chkSinifDagitim.Location = new System.Drawing.Point(560, 30);
            chkSinifDagitim.Name = "chkSinifDagitim";
            chkSinifDagitim.TabIndex = 17;
            chkSinifDagitim.Text = "Her sınıf kendi adını taşıyan salona oturtulsun";
            // 
            // chkGozetmen
            // 
            chkGozetmen.AutoSize = true;
            chkGozetmen.Location = new System.Drawing.Point(560, 54);
            chkGozetmen.Name = "chkGozetmen";
            chkGozetmen.TabIndex = 18;
            chkGozetmen.Text = "Gözetmen atanmasın";
            // 
            // chkArdisikSirala
            // 
            chkArdisikSirala.AutoSize = true;
            chkArdisikSirala.Location = new System.Drawing.Point(560, 78);
            chkArdisikSirala.Name = "chkArdisikSirala";
            chkArdisikSirala.TabIndex = 19;
            chkArdisikSirala.Text = "Ardışık sırala";
            // 
            // btnDagit
            // 
            btnDagit.Location = new System.Drawing.Point(980, 8);
            btnDagit.Name = "btnDagit";
            btnDagit.Size = new System.Drawing.Size(180, 40);
            btnDagit.TabIndex = 20;
            btnDagit.Text = "Dağıt";
            btnDagit.Click += btnDagit_Click;
            // 
            // btnKaydet
            // 
            btnKaydet.Enabled = false;
            btnKaydet.Location = new System.Drawing.Point(980, 56);
            btnKaydet.Name = "btnKaydet";
            btnKaydet.Size = new System.Drawing.Size(85, 40);
            btnKaydet.TabIndex = 21;
            btnKaydet.Text = "Kaydet";
            btnKaydet.Click += btnKaydet_Click;
            // 
            // btnIptal
            // 
            btnIptal.Enabled = false;
            btnIptal.Location = new System.Drawing.Point(1070, 56);
            btnIptal.Name = "btnIptal";
            btnIptal.Size = new System.Drawing.Size(85, 40);
            btnIptal.TabIndex = 22;
            btnIptal.Text = "İptal";
            btnIptal.Click += btnIptal_Click;
            // 
            // lstSiniflar
            // 
            lstSiniflar.CheckOnClick = true;
            lstSiniflar.Location = new System.Drawing.Point(12, 184);
            lstSiniflar.Name = "lstSiniflar";
            lstSiniflar.Size = new System.Drawing.Size(108, 226);
            lstSiniflar.TabIndex = 23;
            lstSiniflar.ItemCheck += lstSiniflar_ItemCheck;
            // 
            // gridOgrenciler
            // 
            gridOgrenciler.Location = new System.Drawing.Point(130, 184);
            gridOgrenciler.MainView = gridView3;
            gridOgrenciler.Name = "gridOgrenciler";
            gridOgrenciler.Size = new System.Drawing.Size(540, 226);
            gridOgrenciler.TabIndex = 24;
            gridOgrenciler.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView3 });
            // 
            // gridView3
            // 
            gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colOgrAdi, colOgrSoyadi, colOgrSinifi, colOgrSubesi, colOgrNumarasi, colOgrCinsiyeti, colOgrDers });
            gridView3.GridControl = gridOgrenciler;
            gridView3.Name = "gridView3";
            // 
            // colOgrAdi
            // 
            colOgrAdi.Caption = "Adı";
            colOgrAdi.FieldName = "Adi";
            colOgrAdi.Name = "colOgrAdi";
            colOgrAdi.OptionsColumn.AllowEdit = false;
            colOgrAdi.Visible = true;
            colOgrAdi.VisibleIndex = 0;
            colOgrAdi.Width = 90;
            // 
            // colOgrSoyadi
            // 
            colOgrSoyadi.Caption = "Soyadı";
            colOgrSoyadi.FieldName = "Soyadi";
            colOgrSoyadi.Name = "colOgrSoyadi";
            colOgrSoyadi.OptionsColumn.AllowEdit = false;
            colOgrSoyadi.Visible = true;
            colOgrSoyadi.VisibleIndex = 1;
            colOgrSoyadi.Width = 90;
            // 
            // colOgrSinifi
            // 
            colOgrSinifi.Caption = "Sınıfı";
            colOgrSinifi.FieldName = "Sinifi";
            colOgrSinifi.Name = "colOgrSinifi";
            colOgrSinifi.OptionsColumn.AllowEdit = false;
            colOgrSinifi.Visible = true;
            colOgrSinifi.VisibleIndex = 2;
            colOgrSinifi.Width = 45;
            // 
            // colOgrSubesi
            // 
            colOgrSubesi.Caption = "Şubesi";
            colOgrSubesi.FieldName = "Subesi";
            colOgrSubesi.Name = "colOgrSubesi";
            colOgrSubesi.OptionsColumn.AllowEdit = false;
            colOgrSubesi.Visible = true;
            colOgrSubesi.VisibleIndex = 3;
            colOgrSubesi.Width = 45;
            // 
            // colOgrNumarasi
            // 
            colOgrNumarasi.Caption = "Numarası";
            colOgrNumarasi.FieldName = "Numarasi";
            colOgrNumarasi.Name = "colOgrNumarasi";
            colOgrNumarasi.OptionsColumn.AllowEdit = false;
            colOgrNumarasi.Visible = true;
            colOgrNumarasi.VisibleIndex = 4;
            colOgrNumarasi.Width = 60;
            // 
            // colOgrCinsiyeti
            // 
            colOgrCinsiyeti.Caption = "Cinsiyeti";
            colOgrCinsiyeti.FieldName = "Cinsiyeti";
            colOgrCinsiyeti.Name = "colOgrCinsiyeti";
            colOgrCinsiyeti.OptionsColumn.AllowEdit = false;
            colOgrCinsiyeti.Visible = true;
            colOgrCinsiyeti.VisibleIndex = 5;
            colOgrCinsiyeti.Width = 60;
            // 
            // colOgrDers
            // 
            colOgrDers.Caption = "Ders";
            colOgrDers.FieldName = "Ders";
            colOgrDers.Name = "colOgrDers";
            colOgrDers.OptionsColumn.AllowEdit = false;
            colOgrDers.Visible = true;
            colOgrDers.VisibleIndex = 6;
            colOgrDers.Width = 90;
            // 
            // gridSalonAdlari
            // 
            gridSalonAdlari.Location = new System.Drawing.Point(680, 184);
            gridSalonAdlari.MainView = gridViewSalon;
            gridSalonAdlari.Name = "gridSalonAdlari";
            gridSalonAdlari.Size = new System.Drawing.Size(480, 226);
            gridSalonAdlari.TabIndex = 25;
            gridSalonAdlari.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewSalon });
            // 
            // gridViewSalon
            // 
            gridViewSalon.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSalonAdi, colKapasite, colGozetmenAdi });
            gridViewSalon.GridControl = gridSalonAdlari;
            gridViewSalon.Name = "gridViewSalon";
            // 
            // colSalonAdi
            // 
            colSalonAdi.Caption = "Salon";
            colSalonAdi.FieldName = "SalonAdi";
            colSalonAdi.Name = "colSalonAdi";
            colSalonAdi.OptionsColumn.AllowEdit = false;
            colSalonAdi.Visible = true;
            colSalonAdi.VisibleIndex = 0;
            colSalonAdi.Width = 120;
            // 
            // colKapasite
            // 
            colKapasite.Caption = "Kapasite";
            colKapasite.FieldName = "Kapasite";
            colKapasite.Name = "colKapasite";
            colKapasite.OptionsColumn.AllowEdit = false;
            colKapasite.Visible = true;
            colKapasite.VisibleIndex = 1;
            colKapasite.Width = 70;
            // 
            // colGozetmenAdi
            // 
            colGozetmenAdi.Caption = "Gözetmen";
            colGozetmenAdi.FieldName = "GozetmenAdi";
            colGozetmenAdi.Name = "colGozetmenAdi";
            colGozetmenAdi.Visible = true;
            colGozetmenAdi.VisibleIndex = 2;
            colGozetmenAdi.Width = 180;
            // 
            // gridControl1
            // 
            gridControl1.Location = new System.Drawing.Point(12, 440);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(658, 270);
            gridControl1.TabIndex = 26;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { colSonSalonAdi, colSonSiraNo, colSonAdi, colSonSoyadi, colSonSinifi, colSonSubesi, colSonNumarasi, colSonCinsiyeti, colSonGozetmen });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            // 
            // colSonSalonAdi
            // 
            colSonSalonAdi.Caption = "Salon";
            colSonSalonAdi.FieldName = "SalonAdi";
            colSonSalonAdi.Name = "colSonSalonAdi";
            colSonSalonAdi.OptionsColumn.AllowEdit = false;
            colSonSalonAdi.Visible = true;
            colSonSalonAdi.VisibleIndex = 0;
            colSonSalonAdi.Width = 80;
            // 
            // colSonSiraNo
            // 
            colSonSiraNo.Caption = "Sıra No";
            colSonSiraNo.FieldName = "SiraNo";
            colSonSiraNo.Name = "colSonSiraNo";
            colSonSiraNo.OptionsColumn.AllowEdit = false;
            colSonSiraNo.Visible = true;
            colSonSiraNo.VisibleIndex = 1;
            colSonSiraNo.Width = 55;
            // 
            // colSonAdi
            // 
            colSonAdi.Caption = "Adı";
            colSonAdi.FieldName = "Adi";
            colSonAdi.Name = "colSonAdi";
            colSonAdi.OptionsColumn.AllowEdit = false;
            colSonAdi.Visible = true;
            colSonAdi.VisibleIndex = 2;
            colSonAdi.Width = 90;
            // 
            // colSonSoyadi
            // 
            colSonSoyadi.Caption = "Soyadı";
            colSonSoyadi.FieldName = "Soyadi";
            colSonSoyadi.Name = "colSonSoyadi";
            colSonSoyadi.OptionsColumn.AllowEdit = false;
            colSonSoyadi.Visible = true;
            colSonSoyadi.VisibleIndex = 3;
            colSonSoyadi.Width = 90;
            // 
            // colSonSinifi
            // 
            colSonSinifi.Caption = "Sınıfı";
            colSonSinifi.FieldName = "Sinifi";
            colSonSinifi.Name = "colSonSinifi";
            colSonSinifi.OptionsColumn.AllowEdit = false;
            colSonSinifi.Visible = true;
            colSonSinifi.VisibleIndex = 4;
            colSonSinifi.Width = 45;
            // 
            // colSonSubesi
            // 
            colSonSubesi.Caption = "Şubesi";
            colSonSubesi.FieldName = "Subesi";
            colSonSubesi.Name = "colSonSubesi";
            colSonSubesi.OptionsColumn.AllowEdit = false;
            colSonSubesi.Visible = true;
            colSonSubesi.VisibleIndex = 5;
            colSonSubesi.Width = 45;
            // 
            // colSonNumarasi
            // 
            colSonNumarasi.Caption = "Numarası";
            colSonNumarasi.FieldName = "Numarasi";
            colSonNumarasi.Name = "colSonNumarasi";
            colSonNumarasi.OptionsColumn.AllowEdit = false;
            colSonNumarasi.Visible = true;
            colSonNumarasi.VisibleIndex = 6;
            colSonNumarasi.Width = 60;
            // 
            // colSonCinsiyeti
            // 
            colSonCinsiyeti.Caption = "Cinsiyeti";
            colSonCinsiyeti.FieldName = "Cinsiyeti";
            colSonCinsiyeti.Name = "colSonCinsiyeti";
            colSonCinsiyeti.OptionsColumn.AllowEdit = false;
            colSonCinsiyeti.Visible = true;
            colSonCinsiyeti.VisibleIndex = 7;
            colSonCinsiyeti.Width = 60;
            // 
            // colSonGozetmen
            // 
            colSonGozetmen.Caption = "Gözetmen";
            colSonGozetmen.FieldName = "Gozetmen";
            colSonGozetmen.Name = "colSonGozetmen";
            colSonGozetmen.OptionsColumn.AllowEdit = false;
            colSonGozetmen.Visible = true;
            colSonGozetmen.VisibleIndex = 8;
            colSonGozetmen.Width = 110;
            // 
            // gridIstatistik
            // 
            gridIstatistik.Location = new System.Drawing.Point(680, 440);
            gridIstatistik.MainView = gridView2;
            gridIstatistik.Name = "gridIstatistik";
            gridIstatistik.Size = new System.Drawing.Size(480, 96);
            gridIstatistik.TabIndex = 27;
            gridIstatistik.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView2 });
            // 
            // gridView2
            // 
            gridView2.GridControl = gridIstatistik;
            gridView2.Name = "gridView2";
            // 
            // gridTaslak1
            // 
            gridTaslak1.Location = new System.Drawing.Point(680, 586);
            gridTaslak1.MainView = gridView4;
            gridTaslak1.Name = "gridTaslak1";
            gridTaslak1.Size = new System.Drawing.Size(236, 124);
            gridTaslak1.TabIndex = 28;
            gridTaslak1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView4 });
            // 
            // gridView4
            // 
            gridView4.GridControl = gridTaslak1;
            gridView4.Name = "gridView4";
            // 
            // gridTaslak2
            // 
            gridTaslak2.Location = new System.Drawing.Point(924, 586);
            gridTaslak2.MainView = gridView5;
            gridTaslak2.Name = "gridTaslak2";
            gridTaslak2.Size = new System.Drawing.Size(236, 124);
            gridTaslak2.TabIndex = 29;
            gridTaslak2.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView5 });
            // 
            // gridView5
            // 
            gridView5.GridControl = gridTaslak2;
            gridView5.Name = "gridView5";
            // 
            // cmbTaslakSalonAdi
            // 
            cmbTaslakSalonAdi.Location = new System.Drawing.Point(680, 562);
            cmbTaslakSalonAdi.Name = "cmbTaslakSalonAdi";
            cmbTaslakSalonAdi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbTaslakSalonAdi.Size = new System.Drawing.Size(236, 20);
            cmbTaslakSalonAdi.TabIndex = 30;
            cmbTaslakSalonAdi.SelectedIndexChanged += cmbTaslakSalonAdi_SelectedIndexChanged;
            // 
            // cmbTaslakSalonAdi2
            // 
            cmbTaslakSalonAdi2.Location = new System.Drawing.Point(924, 562);
            cmbTaslakSalonAdi2.Name = "cmbTaslakSalonAdi2";
            cmbTaslakSalonAdi2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbTaslakSalonAdi2.Size = new System.Drawing.Size(236, 20);
            cmbTaslakSalonAdi2.TabIndex = 31;
            cmbTaslakSalonAdi2.SelectedIndexChanged += cmbTaslakSalonAdi2_SelectedIndexChanged;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(12, 716);
            labelControl3.Name = "labelControl3";
            labelControl3.TabIndex = 32;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(300, 716);
            labelControl4.Name = "labelControl4";
            labelControl4.TabIndex = 33;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { barEditItem1 });
            statusStrip1.Location = new System.Drawing.Point(0, 738);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(1172, 22);
            statusStrip1.TabIndex = 34;
            statusStrip1.Text = "statusStrip1";
            // 
            // barEditItem1
            // 
            barEditItem1.Name = "barEditItem1";
            barEditItem1.Size = new System.Drawing.Size(200, 16);
            barEditItem1.Visible = false;
            // 
            // SinavDagitimEkrani
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1172, 760);
            Controls.Add(lstSiniflar);
            Controls.Add(gridOgrenciler);
            Controls.Add(gridSalonAdlari);
            Controls.Add(gridControl1);
            Controls.Add(gridIstatistik);
            Controls.Add(gridTaslak1);
            Controls.Add(gridTaslak2);
            Controls.Add(cmbTaslakSalonAdi);
            Controls.Add(cmbTaslakSalonAdi2);
            Controls.Add(labelControl7);
            Controls.Add(labelControl8);
            Controls.Add(labelControl9);
            Controls.Add(labelControl10);
            Controls.Add(labelControl11);
            Controls.Add(labelControl12);
            Controls.Add(labelControl3);
            Controls.Add(labelControl4);
            Controls.Add(statusStrip1);
            Controls.Add(panel1);
            Controls.Add(labelControl1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SinavDagitimEkrani";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Sınav Dağıtımı";
            Load += SinavDagitimEkrani_Load;
            ((System.ComponentModel.ISupportInitialize)gridOgrenciler).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView3).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridSalonAdlari).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewSalon).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridIstatistik).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridTaslak1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView4).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridTaslak2).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView5).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbTaslakSalonAdi.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbTaslakSalonAdi2.Properties).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private Panel panel1;
        private TextBox txtSinavAdi;
        private TextBox txtDers;
        private DateTimePicker dtSinavTarihi;
        private DevExpress.XtraEditors.RadioGroup radioCinsiyet;
        private DevExpress.XtraEditors.CheckEdit chkFarkliSinif;
        private DevExpress.XtraEditors.CheckEdit chkSinifDagitim;
        private DevExpress.XtraEditors.CheckEdit chkGozetmen;
        private DevExpress.XtraEditors.CheckEdit chkArdisikSirala;
        private DevExpress.XtraEditors.SimpleButton btnDagit;
        private DevExpress.XtraEditors.SimpleButton btnKaydet;
        private DevExpress.XtraEditors.SimpleButton btnIptal;
        private CheckedListBox lstSiniflar;
        private GridControl gridOgrenciler;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrSoyadi;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrSinifi;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrSubesi;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrNumarasi;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrCinsiyeti;
        private DevExpress.XtraGrid.Columns.GridColumn colOgrDers;
        private GridControl gridSalonAdlari;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSalon;
        private DevExpress.XtraGrid.Columns.GridColumn colSalonAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colKapasite;
        private DevExpress.XtraGrid.Columns.GridColumn colGozetmenAdi;
        private GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colSonSalonAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colSonSiraNo;
        private DevExpress.XtraGrid.Columns.GridColumn colSonAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colSonSoyadi;
        private DevExpress.XtraGrid.Columns.GridColumn colSonSinifi;
        private DevExpress.XtraGrid.Columns.GridColumn colSonSubesi;
        private DevExpress.XtraGrid.Columns.GridColumn colSonNumarasi;
        private DevExpress.XtraGrid.Columns.GridColumn colSonCinsiyeti;
        private DevExpress.XtraGrid.Columns.GridColumn colSonGozetmen;
        private GridControl gridIstatistik;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private GridControl gridTaslak1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView4;
        private GridControl gridTaslak2;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView5;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTaslakSalonAdi;
        private DevExpress.XtraEditors.ComboBoxEdit cmbTaslakSalonAdi2;
        private StatusStrip statusStrip1;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
    }
}
