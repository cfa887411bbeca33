/*
 * Starts the desktop app: it turns on visual styles, opens an INI config in a folder taken from
 * the temp path, hands that config to the SMS controller and runs the login form. The static
 * fields hold state that the whole process shares, such as the signed-in user and firm, the menu
 * flags and the config.
 */
using Teknik.Controllers;
using Teknik.Properties;
using System;
using System.Windows.Forms;

namespace Teknik
{
    internal static class Program
    {
        public static CekirdekLib.CekirdekLib Ceki = new CekirdekLib.CekirdekLib();
        public static Controllers.Base Base = new Controllers.Base();

        public static Controllers.Sms Sms = new Controllers.Sms();
        public static Model.Sys_Firma Firm = null;
        public static Model.Sys_Kullanici Kullanici = null;
        public static bool ServiceMenu = true;
        public static bool PersonalMenu = true;
        public static CekirdekLib.CekirdekLib.IniFile Cfg;
        public static int UserId = -1;
        public static string ConnectionString = "";

        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Any failure in this block is swallowed, so the login form still opens even when Cfg
            // stays null or Sms is not set up.
            try
            {
                // Every case-sensitive "Temp" in the temp path is replaced to get a sibling
                // folder; a path without "Temp" leaves the temp folder itself.
                string lcFolder = System.IO.Path.GetTempPath().Replace("Temp", "Dornedex Yazilim");
                if (!System.IO.Directory.Exists(lcFolder)) System.IO.Directory.CreateDirectory(lcFolder);
                Cfg = new CekirdekLib.CekirdekLib.IniFile(lcFolder + @"\config_ts.ini");
                Controllers.Sms.Ayarla(Cfg);
            }
            catch { }
            Application.Run(new Views.LoginForm());
        }
    }
}
