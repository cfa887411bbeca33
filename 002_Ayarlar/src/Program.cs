using System;
using System.IO;
using System.Windows.Forms;

namespace Ayarlar
{
    internal static class Program
    {
        public static CekirdekLib.CekirdekLib Ceki = new CekirdekLib.CekirdekLib();
        public static Fonksiyon.Sql Sql = new Fonksiyon.Sql();
        public static CekirdekLib.CekirdekLib.IniFile Cfg;

        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before the first window is created, or
            // SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Every "Temp" in the path is replaced. For example, ...\AppData\Local\Temp\ becomes
            // ...\AppData\Local\ followed by the named folder.
            string lcFolder = Path.GetTempPath().Replace("Temp", "Dornedex Yazilim");
            if (!Directory.Exists(lcFolder)) Directory.CreateDirectory(lcFolder);
            // Cfg must be set before AnaSayfa opens, because the screens read settings through
            // Program.Cfg.
            Cfg = new CekirdekLib.CekirdekLib.IniFile(lcFolder + @"\config.ini");
            Application.Run(new AnaSayfa());
        }
    }
}
