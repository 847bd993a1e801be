/*
 * Main menu form whose buttons each open a new screen owned by it; the exam and SMS screens open
 * modeless, the settings screen modal.
 */
using System;
using DevExpress.XtraEditors;

namespace OgrenciTakip
{
    public partial class AnaForm : XtraForm
    {
        public AnaForm()
        {
            // Also wires the three button Click handlers below.
            InitializeComponent();
        }

        private void btnSinavDagitimi_Click(object sender, EventArgs e)
        {
            new SinavDagitimEkrani().Show(this);
        }

        private void btnSmsGonder_Click(object sender, EventArgs e)
        {
            new SMSGonder().Show(this);
        }

        private void btnSmsAyarlari_Click(object sender, EventArgs e)
        {
            new SmsAyarlari().ShowDialog(this);
        }
    }
}
