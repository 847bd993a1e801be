using System.Windows.Forms;

namespace OgrenciTakip
{
    partial class AnaForm
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            btnSinavDagitimi = new DevExpress.XtraEditors.SimpleButton();
            btnSmsGonder = new DevExpress.XtraEditors.SimpleButton();
            btnSmsAyarlari = new DevExpress.XtraEditors.SimpleButton();
            SuspendLayout();
            // 
            // btnSinavDagitimi
            // 
            btnSinavDagitimi.Location = new System.Drawing.Point(20, 20);
            btnSinavDagitimi.Name = "btnSinavDagitimi";
            btnSinavDagitimi.Size = new System.Drawing.Size(200, 40);
            btnSinavDagitimi.TabIndex = 0;
            btnSinavDagitimi.Text = "Sınav Dağıtımı";
            btnSinavDagitimi.Click += btnSinavDagitimi_Click;
            // 
            // btnSmsGonder
            // 
            btnSmsGonder.Location = new System.Drawing.Point(20, 70);
            btnSmsGonder.Name = "btnSmsGonder";
            btnSmsGonder.Size = new System.Drawing.Size(200, 40);
            btnSmsGonder.TabIndex = 1;
            btnSmsGonder.Text = "SMS Gönder";
            btnSmsGonder.Click += btnSmsGonder_Click;
            // 
            // btnSmsAyarlari
            // 
            btnSmsAyarlari.Location = new System.Drawing.Point(20, 120);
            btnSmsAyarlari.Name = "btnSmsAyarlari";
            btnSmsAyarlari.Size = new System.Drawing.Size(200, 40);
            btnSmsAyarlari.TabIndex = 2;
            btnSmsAyarlari.Text = "SMS Ayarları";
            btnSmsAyarlari.Click += btnSmsAyarlari_Click;
            // 
            // AnaForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(240, 180);
            Controls.Add(btnSinavDagitimi);
            Controls.Add(btnSmsGonder);
            Controls.Add(btnSmsAyarlari);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "AnaForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Öğrenci Takip";
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnSinavDagitimi;
        private DevExpress.XtraEditors.SimpleButton btnSmsGonder;
        private DevExpress.XtraEditors.SimpleButton btnSmsAyarlari;
    }
}
