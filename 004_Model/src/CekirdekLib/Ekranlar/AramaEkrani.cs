using DevExpress.XtraEditors;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace CekirdekLib
{
    /// <summary>Asks for a search text and whether only active records are wanted.</summary>
    public class AramaEkrani : XtraForm
    {
        public AramaEkrani()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lArama = Etiket("lArama", "Aranacak", 12, 12);
            this.tArama = Kutu(new TextEdit(), "tArama", 90, 12, 218);
            this.tAktif = Kutu(new CheckEdit(), "tAktif", 88, 40, 220);
            this.bAra = Kutu(new SimpleButton { Text = "Ara" }, "bAra", 198, 70, 110, 30);
            this.tAktif.Properties.Caption = "Sadece Aktifler";
            this.tAktif.Checked = true;
            this.bAra.DialogResult = DialogResult.OK;
            this.Controls.AddRange(new Control[] { this.lArama, this.tArama, this.tAktif, this.bAra });
            this.AcceptButton = this.bAra;
            this.ClientSize = new System.Drawing.Size(320, 112);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AramaEkrani";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Arama";
        }

        private LabelControl lArama;
        /// <summary>
        /// Public so the caller can read the search text and the active-only choice after the
        /// dialog returns OK.
        /// </summary>
        public TextEdit tArama;
        public CheckEdit tAktif;
        private SimpleButton bAra;
    }
}
