using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Tests
{
    /// <summary>Drives a screen as a user would: its fields and handlers by name; the message boxes it
    /// shows (Mono's own form) are closed from a timer and their texts kept.</summary>
    static class Ekran
    {
        const BindingFlags Uye = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Alan<T>(object o, string ad) => (T)o.GetType().GetField(ad, Uye).GetValue(o);

        public static void Tikla(object o, string ad, object gonderen = null, EventArgs e = null)
        {
            var m = o.GetType().GetMethod(ad, Uye);
            m.Invoke(o, new[] { gonderen, e ?? (m.GetParameters()[1].ParameterType == typeof(EventArgs) ? EventArgs.Empty : null) });
        }

        /// <summary>Runs the action, closing each message box it shows; returns their texts. diger sees the
        /// other open forms and stops the timer by returning true.</summary>
        public static List<string> Mesajlar(Action is_, Func<Form, bool> diger = null)
        {
            var metinler = new List<string>();
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().FullName.Contains("MessageBox")) { metinler.Add(Alan<string>(f, "msgbox_text")); f.Close(); }
                    else if (diger != null && diger(f)) t.Stop();
            };
            t.Start();
            try { is_(); } finally { t.Stop(); t.Dispose(); }
            return metinler;
        }
    }
}
