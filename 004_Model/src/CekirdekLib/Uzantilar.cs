/*
 * Extension helpers that build SQL text fragments, convert loosely typed objects with fallbacks,
 * and step serial codes. SqlFormat reads the static CekirdekLib.FirmaId and Donem, so these must
 * be set before it is called. The number and date helpers format with en-US, so the result does
 * not depend on the machine's culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace CekirdekLib
{
    public static class Uzantilar
    {
        /// <summary>Fills {0} FirmaId, {1} Donem, {2} and {3} (which may hold {0}/{1} themselves).</summary>
        public static string SqlFormat(this string YazilanSql, string Sql = "", string arg1 = "")
        {
            // For example, with FirmaId 5 the Sql value "F{0}_Cari" becomes "F5_Cari" here and is
            // then placed at {2} of YazilanSql.
            string Format1 = string.Format(Sql, CekirdekLib.FirmaId, CekirdekLib.Donem);
            string Format2 = string.Format(arg1, CekirdekLib.FirmaId, CekirdekLib.Donem);

            return string.Format(YazilanSql, CekirdekLib.FirmaId, CekirdekLib.Donem, Format1, Format2);
        }
        public static string Get_Yeni_SeriNo(this string veri)
        {
            // The trailing digits are counted by walking the reversed text until the first
            // non-digit.
            char[] charArray = veri.ToCharArray();
            Array.Reverse(charArray);
            int adet = 0;
            foreach (var chr in charArray)
            {
                if (int.TryParse(chr.ToString(), out _)) adet++;
                else break;
            }
            string sonuc;
            if (adet > 0)
            {
                string onEk = veri.Substring(0, veri.Length - adet);
                // A run of digits too long for a long makes long.Parse throw.
                long yeniNo = long.Parse(veri.Substring(veri.Length - adet)) + 1;
                // The result is padded back to the old width: "M0009" gives "M0010", while "M9999"
                // grows to "M10000". Text with no trailing digit, such as "ABC", becomes "ABC1".
                if (yeniNo.ToString().Length < adet)
                    sonuc = onEk + new string('0', adet - yeniNo.ToString().Length) + yeniNo.ToString();
                else
                    sonuc = onEk + yeniNo.ToString();
            }
            else
                sonuc = veri + "1";
            return sonuc;
        }
        public static string SqlTarihFormat(this DateTime dt)
        {
            // The en-US culture puts the month before the day, whatever the machine culture is.
            return Convert.ToString(dt, CultureInfo.CreateSpecificCulture("en-US"));
        }
        public static string SqlStringFormat(this string metin)
        {
            // Null becomes empty, and each single quote is doubled, so it's becomes it''s.
            return Regex.Replace(metin == null ? "" : metin, "'", "''");
        }
        public static string SqlDecimalFormat(this double sayi, int ondalik = -1)
        {
            // A negative ondalik skips rounding. Math.Round rounds half to even, so 1.25 with
            // ondalik 1 gives "1.2", and en-US keeps a dot as the decimal separator.
            return Convert.ToString(ondalik >= 0 ? Math.Round(sayi, ondalik) : sayi, CultureInfo.CreateSpecificCulture("en-US"));
        }
        public static bool Esitse(this string s, params string[] icerik)
        {
            // Each argument is compared with ordinal equality. With no arguments the result is
            // false.
            bool esit = false;
            foreach (var item in icerik)
                if (s == item) esit = true;
            return esit;
        }
        public static string Coz(this string veri)
        {
            // Under ASCII decoding, any byte above 127 comes out as '?'.
            return System.Text.Encoding.ASCII.GetString(Convert.FromBase64String(veri));
        }
        /// <summary>The text followed by a space when the next part is not empty.</summary>
        public static string Bosluk(this string veri, string sonraki = "")
        {
            return (veri ?? "") + (!string.IsNullOrEmpty(veri) && !string.IsNullOrEmpty(sonraki) ? " " : "");
        }
        public static string ObjectToString(this object veri)
        {
            if (veri != null)
                return veri.ToString();
            else return "";
        }
        public static int ObjectToInt(this object veri, int varsayilan = -1)
        {
            // The value goes through ToString, so the string "12" and a boxed 12 both give 12,
            // while "12.5" gives the default.
            if (veri != null && int.TryParse(veri.ToString(), out int d))
                return d;
            return varsayilan;
        }
        public static double ObjectToDouble(this object veri, double varsayilan = 0)
        {
            // Only boxed numeric types convert. A numeric string such as "3" returns the default.
            if (veri != null && (veri is double || veri is decimal || veri is float || veri is int || veri is long))
                return Convert.ToDouble(veri);
            else
                return varsayilan;
        }
        public static DateTime ObjectToDateTime(this object veri)
        {
            // Anything that is not a DateTime, null included, yields the fixed year-1900 value
            // rather than DateTime.MinValue.
            if (veri is DateTime) return (DateTime)veri;
            else return new DateTime(1900, 1, 1);
        }
        public static bool ObjectToBool(this object veri, bool varsayilan = false)
        {
            if (veri is bool) return (bool)veri;
            else if (veri is int || veri is long || veri is short || veri is byte) return Convert.ToInt64(veri) != 0;
            else return varsayilan;
        }
        public static System.Drawing.Image ObjectToImage(this object veri)
        {
            // Null, a value that is not a byte array, or an empty array gives null.
            if (veri is byte[] && ((byte[])veri).Length > 0) return System.Drawing.Image.FromStream(new MemoryStream((byte[])veri));
            return null;
        }
    }
}
