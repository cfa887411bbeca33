/*
 * A small fixed dialog that asks for a new period name, prefilled with the current year. OK and
 * Cancel close it through DialogResult, and Enter and Escape map to them. The caller reads the
 * trimmed DonemAdi; FirmaId stays -1 unless the caller sets it.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace Ayarlar.Ekranlar
{
    /// <summary>Asks for the name of a new period of a firm; the name is also its code.</summary>
    public class Donem : XtraForm
    {
        public int FirmaId = -1;
        public string DonemAdi => tDonemAdi.Text.Trim();

        public Donem()
        {
            InitializeComponent();
            tDonemAdi.Text = DateTime.Now.Year.ToString();
        }

        private void InitializeComponent()
        {
            this.lDonemAdi = Etiket("lDonemAdi", "Dönem Adı", 12, 12);
            this.tDonemAdi = Kutu(new TextEdit(), "tDonemAdi", 90, 12, 198);
            this.bTamam = Kutu(new SimpleButton { Text = "Tamam" }, "bTamam", 90, 46, 95, 28);
            this.bIptal = Kutu(new SimpleButton { Text = "İptal" }, "bIptal", 193, 46, 95, 28);
            this.bTamam.DialogResult = DialogResult.OK;
            this.bIptal.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { this.lDonemAdi, this.tDonemAdi, this.bTamam, this.bIptal });
            this.AcceptButton = this.bTamam;
            this.CancelButton = this.bIptal;
            this.ClientSize = new System.Drawing.Size(300, 86);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Donem";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Dönem Ekle";
        }

        private LabelControl lDonemAdi;
        internal TextEdit tDonemAdi;
        private SimpleButton bTamam;
        private SimpleButton bIptal;
    }
}
