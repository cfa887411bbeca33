using System;
using System.Windows.Forms;

namespace ArkaOfisVeriTransfer
{
    internal static class Program
    {
        public static CekirdekLib.CekirdekLib Ceki = new CekirdekLib.CekirdekLib();

        /// <summary>
        /// Uygulamanın ana girdi noktası.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
            // Exiting ends the message loop; the transfer loop's thread ends with this flag.
            Form1.timer_enable = false;
        }
    }
}
