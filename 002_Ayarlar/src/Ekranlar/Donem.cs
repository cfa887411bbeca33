using System;
using System.Windows.Forms;

namespace Ayarlar.Ekranlar
{
    /// <summary>Asks for the name of a new period of a firm; the name is also its code.</summary>
    public class Donem : DevExpress.XtraEditors.XtraForm
    {
        public int FirmaId = -1;
        public string DonemAdi => tDonemAdi.Text.Trim();
        private readonly TextBox tDonemAdi = new TextBox { Dock = DockStyle.Top, Text = DateTime.Now.Year.ToString() };

        public Donem()
        {
            Text = "Dönem Ekle";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new System.Drawing.Size(300, 80);
            var bTamam = new Button { Text = "Tamam", DialogResult = DialogResult.OK, Dock = DockStyle.Left, Width = 150 };
            var bIptal = new Button { Text = "İptal", DialogResult = DialogResult.Cancel, Dock = DockStyle.Fill };
            var alt = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            alt.Controls.AddRange(new Control[] { bIptal, bTamam });
            Controls.AddRange(new Control[] { alt, tDonemAdi, new Label { Text = "Dönem Adı", Dock = DockStyle.Top } });
            AcceptButton = bTamam;
            CancelButton = bIptal;
        }
    }
}
