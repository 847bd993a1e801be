using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace OgrenciTakip
{
    partial class SMSGonder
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SMSGonder));
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            labelControl10 = new DevExpress.XtraEditors.LabelControl();
            gridSMSListesi = new GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemButtonEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            colAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSoyadi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSinifi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSubesi = new DevExpress.XtraGrid.Columns.GridColumn();
            colNumarasi = new DevExpress.XtraGrid.Columns.GridColumn();
            colDersAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSinav = new DevExpress.XtraGrid.Columns.GridColumn();
            colMesajHM = new DevExpress.XtraGrid.Columns.GridColumn();
            colKarakterSayisi = new DevExpress.XtraGrid.Columns.GridColumn();
            colTelefonHM = new DevExpress.XtraGrid.Columns.GridColumn();
            colSalonAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            colSiraNo = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            cmbSinavListesi = new DevExpress.XtraEditors.ComboBoxEdit();
            panel1 = new Panel();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            statusStrip1 = new StatusStrip();
            panel2 = new Panel();
            btnSendMessage = new DevExpress.XtraEditors.SimpleButton();
            toolStripProgressBar1 = new ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)gridSMSListesi).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbSinavListesi.Properties).BeginInit();
            panel1.SuspendLayout();
            statusStrip1.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // labelControl10
            // 
            labelControl10.Appearance.BackColor = SystemColors.InfoText;
            labelControl10.Appearance.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            labelControl10.Appearance.ForeColor = System.Drawing.Color.White;
            labelControl10.Appearance.Options.UseBackColor = true;
            labelControl10.Appearance.Options.UseFont = true;
            labelControl10.Appearance.Options.UseForeColor = true;
            labelControl10.Appearance.Options.UseTextOptions = true;
            labelControl10.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            labelControl10.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            labelControl10.Dock = DockStyle.Top;
            labelControl10.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelControl10.ImageOptions.Alignment = System.Drawing.ContentAlignment.MiddleLeft;
            labelControl10.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("labelControl10.ImageOptions.Image");
            labelControl10.Location = new System.Drawing.Point(0, 0);
            labelControl10.Name = "labelControl10";
            labelControl10.Size = new System.Drawing.Size(963, 44);
            labelControl10.TabIndex = 22;
            labelControl10.Text = "SMS GÖNDER";
            // 
            // gridSMSListesi
            // 
            gridSMSListesi.Dock = DockStyle.Fill;
            gridSMSListesi.Location = new System.Drawing.Point(0, 100);
            gridSMSListesi.MainView = gridView1;
            gridSMSListesi.Name = "gridSMSListesi";
            gridSMSListesi.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemButtonEdit2, repositoryItemTextEdit2 });
            gridSMSListesi.Size = new System.Drawing.Size(963, 383);
            gridSMSListesi.TabIndex = 23;
            gridSMSListesi.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn5, colAdi, colSoyadi, colSinifi, colSubesi, colNumarasi, colDersAdi, colSinav, colMesajHM, colKarakterSayisi, colTelefonHM, colSalonAdi, colSiraNo });
            gridView1.GridControl = gridSMSListesi;
            gridView1.Name = "gridView1";
            gridView1.OptionsView.AutoCalcPreviewLineCount = true;
            gridView1.OptionsView.ShowPreview = true;
            gridView1.PreviewFieldName = "MesajHM";
            gridView1.PreviewIndent = 5;
            gridView1.PreviewLineCount = 1;
            gridView1.ViewCaption = "deneme";
            gridView1.ViewCaptionHeight = 10;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Sil";
            gridColumn5.ColumnEdit = repositoryItemButtonEdit2;
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 0;
            gridColumn5.Width = 55;
            // 
            // repositoryItemButtonEdit2
            // 
            repositoryItemButtonEdit2.AutoHeight = false;
            editorButtonImageOptions2.Image = (System.Drawing.Image)resources.GetObject("editorButtonImageOptions2.Image");
            repositoryItemButtonEdit2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default) });
            repositoryItemButtonEdit2.Name = "repositoryItemButtonEdit2";
            repositoryItemButtonEdit2.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            repositoryItemButtonEdit2.Click += repositoryItemButtonEdit2_Click;
            // 
            // colAdi
            // 
            colAdi.Caption = "Adı ";
            colAdi.FieldName = "Adi";
            colAdi.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("colAdi.ImageOptions.Image");
            colAdi.Name = "colAdi";
            colAdi.OptionsColumn.AllowEdit = false;
            colAdi.Visible = true;
            colAdi.VisibleIndex = 1;
            colAdi.Width = 113;
            // 
            // colSoyadi
            // 
            colSoyadi.Caption = "Soyadı";
            colSoyadi.FieldName = "Soyadi";
            colSoyadi.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("colSoyadi.ImageOptions.Image");
            colSoyadi.Name = "colSoyadi";
            colSoyadi.OptionsColumn.AllowEdit = false;
            colSoyadi.Visible = true;
            colSoyadi.VisibleIndex = 2;
            colSoyadi.Width = 135;
            // 
            // colSinifi
            // 
            colSinifi.Caption = "Sınıfı";
            colSinifi.FieldName = "Sinifi";
            colSinifi.Name = "colSinifi";
            colSinifi.OptionsColumn.AllowEdit = false;
            colSinifi.Visible = true;
            colSinifi.VisibleIndex = 3;
            colSinifi.Width = 144;
            // 
            // colSubesi
            // 
            colSubesi.Caption = "Şubesi";
            colSubesi.FieldName = "Subesi";
            colSubesi.Name = "colSubesi";
            colSubesi.OptionsColumn.AllowEdit = false;
            colSubesi.Visible = true;
            colSubesi.VisibleIndex = 4;
            colSubesi.Width = 107;
            // 
            // colNumarasi
            // 
            colNumarasi.Caption = "Numarasi";
            colNumarasi.FieldName = "Numarasi";
            colNumarasi.Name = "colNumarasi";
            colNumarasi.OptionsColumn.AllowEdit = false;
            colNumarasi.Visible = true;
            colNumarasi.VisibleIndex = 5;
            colNumarasi.Width = 102;
            // 
            // colDersAdi
            // 
            colDersAdi.Caption = "Ders";
            colDersAdi.FieldName = "DersAdi";
            colDersAdi.Name = "colDersAdi";
            colDersAdi.Visible = true;
            colDersAdi.VisibleIndex = 6;
            // 
            // colSinav
            // 
            colSinav.Caption = "Sınav";
            colSinav.FieldName = "SinavAdi";
            colSinav.Name = "colSinav";
            colSinav.Visible = true;
            colSinav.VisibleIndex = 7;
            // 
            // colMesajHM
            // 
            colMesajHM.Caption = "Mesaj";
            colMesajHM.FieldName = "MesajHM";
            colMesajHM.Name = "colMesajHM";
            colMesajHM.ShowUnboundExpressionMenu = true;
            colMesajHM.Width = 334;
            // 
            // colKarakterSayisi
            // 
            colKarakterSayisi.Caption = "Karakter";
            colKarakterSayisi.FieldName = "KarakterSayisi";
            colKarakterSayisi.Name = "colKarakterSayisi";
            // 
            // colTelefonHM
            // 
            colTelefonHM.Caption = "Cep Telefonu";
            colTelefonHM.FieldName = "CepTelefonu";
            colTelefonHM.Name = "colTelefonHM";
            colTelefonHM.Visible = true;
            colTelefonHM.VisibleIndex = 10;
            colTelefonHM.Width = 116;
            // 
            // colSalonAdi
            // 
            colSalonAdi.Caption = "Salon";
            colSalonAdi.FieldName = "SalonAdi";
            colSalonAdi.Name = "colSalonAdi";
            colSalonAdi.Visible = true;
            colSalonAdi.VisibleIndex = 8;
            // 
            // colSiraNo
            // 
            colSiraNo.Caption = "Sıra No";
            colSiraNo.FieldName = "SiraNo";
            colSiraNo.Name = "colSiraNo";
            colSiraNo.Visible = true;
            colSiraNo.VisibleIndex = 9;
            // 
            // repositoryItemTextEdit2
            // 
            repositoryItemTextEdit2.AutoHeight = false;
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // cmbSinavListesi
            // 
            cmbSinavListesi.Location = new System.Drawing.Point(111, 18);
            cmbSinavListesi.Name = "cmbSinavListesi";
            cmbSinavListesi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            cmbSinavListesi.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            cmbSinavListesi.Properties.Appearance.Options.UseFont = true;
            cmbSinavListesi.Properties.Appearance.Options.UseForeColor = true;
            cmbSinavListesi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbSinavListesi.Size = new System.Drawing.Size(277, 20);
            cmbSinavListesi.TabIndex = 25;
            cmbSinavListesi.SelectedIndexChanged += cmbSinavListesi_SelectedIndexChanged;
            // 
            // panel1
            // 
            panel1.Controls.Add(labelControl2);
            panel1.Controls.Add(cmbSinavListesi);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 44);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(963, 56);
            panel1.TabIndex = 26;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            labelControl2.Appearance.ForeColor = System.Drawing.Color.IndianRed;
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.Appearance.Options.UseForeColor = true;
            labelControl2.Location = new System.Drawing.Point(38, 21);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(58, 14);
            labelControl2.TabIndex = 26;
            labelControl2.Text = "Sınav Seç";
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripProgressBar1 });
            statusStrip1.Location = new System.Drawing.Point(0, 543);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(963, 22);
            statusStrip1.TabIndex = 27;
            statusStrip1.Text = "statusStrip1";
            // 
            // panel2
            // 
            panel2.Controls.Add(btnSendMessage);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 483);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(963, 60);
            panel2.TabIndex = 28;
            // 
            // btnSendMessage
            // 
            btnSendMessage.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSendMessage.ImageOptions.Image");
            btnSendMessage.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            btnSendMessage.Location = new System.Drawing.Point(401, 6);
            btnSendMessage.Name = "btnSendMessage";
            btnSendMessage.Size = new System.Drawing.Size(205, 44);
            btnSendMessage.TabIndex = 0;
            btnSendMessage.Text = "Mesaj Gönder";
            btnSendMessage.Click += btnSendMessage_Click;
            // 
            // toolStripProgressBar1
            // 
            toolStripProgressBar1.Name = "toolStripProgressBar1";
            toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // SMSGonder
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(963, 565);
            Controls.Add(gridSMSListesi);
            Controls.Add(panel2);
            Controls.Add(statusStrip1);
            Controls.Add(panel1);
            Controls.Add(labelControl10);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "SMSGonder";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SMS";
            Load += SMSGonder_Load;
            ((System.ComponentModel.ISupportInitialize)gridSMSListesi).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemButtonEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbSinavListesi.Properties).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            panel2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl10;
        private GridControl gridSMSListesi;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit2;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSinavListesi;
        private Panel panel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colSoyadi;
        private DevExpress.XtraGrid.Columns.GridColumn colSinifi;
        private DevExpress.XtraGrid.Columns.GridColumn colSubesi;
        private DevExpress.XtraGrid.Columns.GridColumn colNumarasi;
        private DevExpress.XtraGrid.Columns.GridColumn colDersAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colSalonAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colSinav;
        private DevExpress.XtraGrid.Columns.GridColumn colSiraNo;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private DevExpress.XtraGrid.Columns.GridColumn colMesajHM;
        private DevExpress.XtraGrid.Columns.GridColumn colKarakterSayisi;
        private Panel panel2;
        private DevExpress.XtraEditors.SimpleButton btnSendMessage;
        private DevExpress.XtraGrid.Columns.GridColumn colTelefonHM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    }
}
