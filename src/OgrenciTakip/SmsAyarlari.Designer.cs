using System.Windows.Forms;

namespace OgrenciTakip
{
    partial class SmsAyarlari
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            cmbFirma = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            txtKullaniciNo = new TextBox();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            txtKullaniciAdi = new TextBox();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            txtSifre = new TextBox();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            txtOrijinator = new TextBox();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            txtUrlAdresi = new TextBox();
            btnKaydet = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)cmbFirma.Properties).BeginInit();
            SuspendLayout();
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(15, 18);
            labelControl1.Name = "labelControl1";
            labelControl1.TabIndex = 0;
            labelControl1.Text = "Firma";
            // 
            // cmbFirma
            // 
            cmbFirma.Location = new System.Drawing.Point(120, 15);
            cmbFirma.Name = "cmbFirma";
            cmbFirma.Properties.Items.AddRange(new object[] { "Vatan SMS", "İLK SMS", "Toplu SMS" });
            cmbFirma.Size = new System.Drawing.Size(260, 20);
            cmbFirma.TabIndex = 1;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(15, 48);
            labelControl2.Name = "labelControl2";
            labelControl2.TabIndex = 2;
            labelControl2.Text = "Kullanıcı No";
            // 
            // txtKullaniciNo
            // 
            txtKullaniciNo.Location = new System.Drawing.Point(120, 45);
            txtKullaniciNo.Name = "txtKullaniciNo";
            txtKullaniciNo.Size = new System.Drawing.Size(260, 20);
            txtKullaniciNo.TabIndex = 3;
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(15, 78);
            labelControl3.Name = "labelControl3";
            labelControl3.TabIndex = 4;
            labelControl3.Text = "Kullanıcı Adı";
            // 
            // txtKullaniciAdi
            // 
            txtKullaniciAdi.Location = new System.Drawing.Point(120, 75);
            txtKullaniciAdi.Name = "txtKullaniciAdi";
            txtKullaniciAdi.Size = new System.Drawing.Size(260, 20);
            txtKullaniciAdi.TabIndex = 5;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(15, 108);
            labelControl4.Name = "labelControl4";
            labelControl4.TabIndex = 6;
            labelControl4.Text = "Şifre";
            // 
            // txtSifre
            // 
            txtSifre.Location = new System.Drawing.Point(120, 105);
            txtSifre.Name = "txtSifre";
            txtSifre.PasswordChar = '*';
            txtSifre.Size = new System.Drawing.Size(260, 20);
            txtSifre.TabIndex = 7;
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(15, 138);
            labelControl5.Name = "labelControl5";
            labelControl5.TabIndex = 8;
            labelControl5.Text = "Orijinatör";
            // 
            // txtOrijinator
            // 
            txtOrijinator.Location = new System.Drawing.Point(120, 135);
            txtOrijinator.Name = "txtOrijinator";
            txtOrijinator.Size = new System.Drawing.Size(260, 20);
            txtOrijinator.TabIndex = 9;
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(15, 168);
            labelControl6.Name = "labelControl6";
            labelControl6.TabIndex = 10;
            labelControl6.Text = "Url Adresi";
            // 
            // txtUrlAdresi
            // 
            txtUrlAdresi.Location = new System.Drawing.Point(120, 165);
            txtUrlAdresi.Name = "txtUrlAdresi";
            txtUrlAdresi.Size = new System.Drawing.Size(260, 20);
            txtUrlAdresi.TabIndex = 11;
            // 
            // btnKaydet
            // 
            btnKaydet.Location = new System.Drawing.Point(120, 200);
            btnKaydet.Name = "btnKaydet";
            btnKaydet.Size = new System.Drawing.Size(120, 34);
            btnKaydet.TabIndex = 12;
            btnKaydet.Text = "Kaydet";
            btnKaydet.Click += btnKaydet_Click;
            // 
            // SmsAyarlari
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(400, 250);
            Controls.Add(labelControl1);
            Controls.Add(cmbFirma);
            Controls.Add(labelControl2);
            Controls.Add(txtKullaniciNo);
            Controls.Add(labelControl3);
            Controls.Add(txtKullaniciAdi);
            Controls.Add(labelControl4);
            Controls.Add(txtSifre);
            Controls.Add(labelControl5);
            Controls.Add(txtOrijinator);
            Controls.Add(labelControl6);
            Controls.Add(txtUrlAdresi);
            Controls.Add(btnKaydet);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SmsAyarlari";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SMS Ayarları";
            Load += SmsAyarlari_Load;
            ((System.ComponentModel.ISupportInitialize)cmbFirma.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit cmbFirma;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private TextBox txtKullaniciNo;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private TextBox txtKullaniciAdi;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private TextBox txtSifre;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private TextBox txtOrijinator;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private TextBox txtUrlAdresi;
        private DevExpress.XtraEditors.SimpleButton btnKaydet;
    }
}
