/*
 * Extension helpers for rounding, stepping serial numbers, SQL literal text, Base64, number
 * formatting, lenient object casts and Turkish-to-ASCII text. Each method stands alone and none
 * keeps state.
 */
using DevExpress.XtraGrid.Columns;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using static DevExpress.Data.Extensions.IListExtensions;

namespace Teknik
{
    public static class Uzantilar
    {
        /// <summary>
        /// Rounds up to the next multiple of kriter: 0.25 with 0.1 gives (2.5 + 1) × 0.1 − 0.05,
        /// about 0.3, and an exact multiple comes back unchanged.
        /// </summary>
        public static double KatlarinaYuvarla(this Double a, Double kriter = 0.1)
        { return a % kriter == 0 ? a : (a / kriter + 1) * kriter - (a % kriter); }

        /// <summary>
        /// Increments the trailing digit run and keeps its width: "AB009" splits into prefix "AB"
        /// and 10, which is padded to "AB010". "AB999" grows to "AB1000", and text with no trailing
        /// digits gets "1" appended, so "" gives "1".
        /// </summary>
        public static string Get_Yeni_SeriNo(this string veri)
        {
            char[] charArray = veri.ToCharArray();
            Array.Reverse(charArray);
            string ters = new string(charArray);

            char[] terscharArray = ters.ToCharArray();
            int sayiadet = 0;
            foreach (char c in terscharArray)
            {
                int sayi;
                if (int.TryParse(c.ToString(), out sayi)) sayiadet++; else { break; }
            }
            string sonuc = ""; string onharf = "";
            string baslangic = "1";
            if (sayiadet > 0)
            {
                onharf = veri.Substring(0, veri.Length - sayiadet);
                long say = 0;
                if (onharf == "") say = long.Parse(veri) + 1; else say = long.Parse(veri.Replace(onharf, string.Empty)) + 1;
                if (say.ToString().Length < sayiadet)
                    sonuc = onharf + new string('0', sayiadet - say.ToString().Length) + say.ToString();
                else sonuc = onharf + say.ToString();
            }
            else sonuc = veri + baslangic;
            return sonuc;
        }

        /// <summary>
        /// Formats with en-US, so the text is month-first with AM/PM on any machine culture.
        /// </summary>
        public static string SqlTarihFormat(this DateTime dt)
        {
            var culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            return Convert.ToString(dt, culture);
        }
        /// <summary>
        /// Doubles single quotes for a SQL literal, so a'b becomes a''b; null gives an empty
        /// string.
        /// </summary>
        public static string SqlStringFormat(this string dt)
        {
            return Regex.Replace(dt == null ? "" : dt, "'", "''");
        }
        /// <summary>
        /// en-US keeps a dot as the decimal separator.
        /// </summary>
        public static string SqlDecimalFormat(this double dt)
        {
            var culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
            return Convert.ToString(dt, culture);
        }
        /// <summary>
        /// Returns true when s equals any argument, using ordinal ==; no arguments gives false.
        /// </summary>
        public static bool Esitse(this string s, params string[] icerik)
        {
            bool f = false;
            foreach (var ic in icerik)
                if (s == ic) f = true;
            return f;
        }

        /// <summary>
        /// Plain Base64 of ASCII bytes that Coz reverses; non-ASCII characters such as Turkish
        /// letters come back as '?'.
        /// </summary>
        public static string Sifrele(this string veri)
        {
            byte[] item = Encoding.ASCII.GetBytes(veri);
            return Convert.ToBase64String(item);
        }

        public static string Coz(this string veri)
        {
            byte[] item = Convert.FromBase64String(veri);
            return Encoding.ASCII.GetString(item);
        }

        /// <summary>
        /// Uses the current culture's separators; for example, 1234.567 gives 1,234.57 under en-US.
        /// </summary>
        public static string Get_Format(this double veri, int ondalik = 2)
        { return string.Format("{0:n" + ondalik.ToString() + "}", veri); }

        public static double Get_OndalikSayi(this string veri, double varsayilan = 0.0)
        {
            double a = varsayilan;
            // TryParse writes 0 on failure, so varsayilan is assigned again; parsing follows the
            // current culture.
            if (!double.TryParse(veri, out a)) a = varsayilan;
            return a;
        }

        /// <summary>
        /// Only a real string passes; null, numbers and other types give "".
        /// </summary>
        public static string ObjectToString(this object veri)
        {
            if (veri is String)
                return veri.ToString();
            else return "";
        }
        /// <summary>
        /// Only a boxed int passes; long, string or null gives varsayilan.
        /// </summary>
        public static int ObjectToInt(this object veri, int varsayilan = -1)
        {
            if (veri is int)
                return (int)veri;
            else
                return varsayilan;
        }
        /// <summary>
        /// Accepts only a boxed double or decimal; int or float fall back to varsayilan.
        /// </summary>
        public static double ObjectToDouble(this object veri, double varsayilan = 0)
        {
            if (veri != null && (veri is double || veri is decimal))
            {
                return Convert.ToDouble(veri);
            }
            else
                return varsayilan;
        }
        /// <summary>
        /// Any input that is not a DateTime gets a fixed fallback, which is parsed under the
        /// current culture.
        /// </summary>
        public static DateTime ObjectToDateTime(this object veri)
        {
            if (veri is DateTime)
                return (DateTime)veri;
            else
                return DateTime.Parse("01.01.1900");
        }
        public static bool ObjectToBool(this object veri, bool varsayilan = false)
        {
            if (veri is bool)
                return (bool)veri;
            else
                return varsayilan;
        }
        /// <summary>
        /// The stream is left undisposed because GDI+ needs it open for the Image's lifetime;
        /// invalid bytes make FromStream throw.
        /// </summary>
        public static Image ObjectToImage(this object veri)
        {
            if (veri is byte[])
            {
                return Image.FromStream(new MemoryStream((byte[])veri));
            }

            else
                return null;
        }
        /// <summary>
        /// Spaces become BOS first, then each Turkish letter maps by index to its ASCII twin: "Işık
        /// ağ" gives "Isik_ag".
        /// </summary>
        public static string CevirTurkceKarekter(this string veri, char BOS = '_')
        {
            char[] TR = { 'ğ', 'ü', 'ş', 'ı', 'ö', 'ç', 'İ', 'Ş', 'Ğ', 'Ü', 'Ö', 'Ç' };
            char[] EN = { 'g', 'u', 's', 'i', 'o', 'c', 'I', 'S', 'G', 'U', 'O', 'C' };
            string sonuc = "";
            char[] vrc = veri.Replace(" ", BOS.ToString()).ToCharArray();
            foreach (char c in vrc)
            {
                int ts = TR.FindIndex(s => s == c);
                if (ts >= 0)
                    sonuc += EN[ts];
                else
                    sonuc += c;
            }
            return sonuc;
        }
    }
}
