using DevExpress.XtraEditors;
using System.Drawing;
using System.Windows.Forms;

namespace CekirdekLib.Ekranlar
{
    /// <summary>Layout helpers of the screens written in code: a named caption and a placed, named control.</summary>
    public static class Yerlesim
    {
        public static LabelControl Etiket(string ad, string metin, int x, int y) => new LabelControl { Name = ad, Text = metin, Location = new Point(x, y + 3) };
        public static LabelControl Etiket(string metin, int x, int y) => Etiket("", metin, x, y);
        public static T Kutu<T>(T c, string ad, int x, int y, int en, int boy = 22) where T : Control { c.Name = ad; c.Location = new Point(x, y); c.Size = new Size(en, boy); return c; }
    }
}
