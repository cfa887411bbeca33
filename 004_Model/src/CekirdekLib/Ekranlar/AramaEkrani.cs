using System;
using System.Windows.Forms;

namespace CekirdekLib
{
    /// <summary>Asks for a search text and whether only active records are wanted.</summary>
    public class AramaEkrani : DevExpress.XtraEditors.XtraForm
    {
        public TextBox tArama = new TextBox { Dock = DockStyle.Top };
        public CheckBox tAktif = new CheckBox { Dock = DockStyle.Top, Text = "Sadece Aktifler", Checked = true };

        public AramaEkrani()
        {
            Text = "Arama";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(320, 90);
            var bTamam = new Button { Text = "Ara", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { bTamam, tAktif, tArama });
            AcceptButton = bTamam;
        }
    }
}
