/*
 * Extension helpers used across the settings program: building SQL text by string formatting and
 * quote escaping, numeric and date conversion, incrementing serial numbers, converting loosely
 * typed objects (such as DataRow values) with fallbacks, Base64 round-tripping and mapping Turkish
 * letters to ASCII. Each method is static and stateless; several parse with the current culture,
 * while the SQL number and date helpers fix the culture to en-US.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Data;
using System.IO;
using DevExpress.Data.Extensions;
using CekirdekLib;
using System.Net.Sockets;
using System.IO.Ports;
using System.Globalization;

namespace Ayarlar
{
    public static class Uzantilar
    {
        /// <summary>
        /// Sql and arg1 are formatted first with {0}=FirmaId and {1}=Donem, then inserted as {2}
        /// and {3} of YazilanSql. Example: YazilanSql "SELECT * FROM T{0} WHERE {2}", Sql "F={0}",
        /// FirmaId 5 gives "SELECT * FROM T5 WHERE F=5". Literal braces in any template must be
        /// doubled.
        /// </summary>
        public static string SqlFormat(this string YazilanSql, int FirmaId, string Donem = "", string Sql = "", string arg1 = "")
        {
            string Format1 = string.Format(Sql, FirmaId, Donem);
            string Format2 = string.Format(arg1, FirmaId, Donem);

            return string.Format(YazilanSql, FirmaId, Donem, Format1, Format2);
        }
        /// <summary>
        /// Returns selfVal as a percentage of the argument, e.g. 25.YuzdeBul(200) = 12.5; a zero
        /// argument yields Infinity or NaN rather than throwing.
        /// </summary>
        public static double YuzdeBul(this double selfVal, double yuzdesialinacaksayi)
        {
            return (selfVal / yuzdesialinacaksayi) * 100;
        }
        public static int GunFarki(this DateTime ilkTarih, DateTime sonTarih)
        {
            // Argument order does not matter because of Math.Abs; TimeSpan.Days truncates, so 1
            // day 23 hours counts as 1.
            TimeSpan vade = ilkTarih - sonTarih;
            return Math.Abs(vade.Days);
        }
        public static double KatlarinaYuvarla(this double selfVal, double kriter = 0.1)
        {
            // Rounds up to the next multiple of kriter: for 0.23 with 0.1, remainder is about
            // 0.03, temp is 3.3*0.1 = 0.33, result about 0.30. Results carry floating-point error.
            var temp = ((selfVal / kriter) + 1) * kriter;
            return selfVal % kriter == 0 ? selfVal : temp - (selfVal % kriter);
        }
        public static string Get_Yeni_SeriNo(this string veri)
        { 
            // Increments the numeric suffix while keeping its zero padding: "ABC009" has 3
            // trailing digits, r1 "ABC", 9+1 = 10, padded to "ABC010"; "ABC999" gives "ABC1000";
            // "ABC" or "" gets "1" appended. A suffix too large for long throws OverflowException.
            char[] charArray = veri.ToCharArray();
            Array.Reverse(charArray);

            int adet = 0;
            foreach (var chr in charArray)
            {
                if (int.TryParse(chr.ToString(), out _)) adet++;
                else
                {
                    break;
                }
            }
            string sonuc = "";
            string r1 = "";
            if (adet > 0)
            {
                r1 = veri.Substring(0, (veri.Length - adet));
                long r0 = 0;
                if (r1 == "") r0 = long.Parse(veri) + 1;
                else
                    r0 = long.Parse(veri.Replace(r1, string.Empty)) + 1;
                if (r0.ToString().Length < adet)
                    sonuc = r1 + new string('0', (adet - r0.ToString().Length)) + r0.ToString();
                else
                    sonuc = r1 + r0.ToString();
            }
            else
                sonuc = veri + "1";

            return sonuc;
        }
        public static bool Numaramı(this string metin)
        {
            // Parses with the current culture, so the accepted decimal separator depends on the
            // machine settings.
            return float.TryParse(metin, out _);
        }
        public static string SqlTarihFormat(this DateTime dt)
        {
            // en-US text puts the month before the day and uses AM/PM.
            CultureInfo Culture = CultureInfo.CreateSpecificCulture("en-US");
            return Convert.ToString(dt, Culture);
        }
        public static string SqlStringFormat(this string dt)
        {
            // Doubles each single quote for SQL string literals, e.g. "it's" becomes "it''s"; null
            // becomes an empty string.
            return Regex.Replace(dt==null? "" : dt, "'", "''");
        }
        public static string SqlDecimalFormat(this double dt)
        {
            // en-US forces a period as the decimal separator whatever the current culture is.
            CultureInfo Culture = CultureInfo.CreateSpecificCulture("en-US");
            return Convert.ToString(dt, Culture);
        }
        public static bool Esitse(this string s,params string[] icerik)
        {
            // True when s equals any argument by ordinal comparison; with no arguments it returns
            // false.
            bool esit = false; 
            foreach (var item in icerik)
                if (s==item) esit=true;
            return esit;
        }
        public static string Sifrele(this string veri)
        {
            // Only Base64 over ASCII bytes: characters outside ASCII, such as Turkish letters,
            // become '?', so Coz cannot restore them. Coz throws FormatException on text that is
            // not valid Base64.
            byte[] encbuff = System.Text.Encoding.ASCII.GetBytes(veri);
            return Convert.ToBase64String(encbuff);
        }
        public static string Coz(this string veri)
        {
            byte[] encbuff = Convert.FromBase64String(veri);
            return System.Text.Encoding.ASCII.GetString(encbuff);
        }
        public static string Get_Format(this double veri, int ondalik = 2)
        {
            // The "n" specifier adds group separators from the current culture, e.g. 1234.5 with 2
            // decimals is "1,234.50" under en-US.
            return string.Format("{0:n" + ondalik.ToString() + "}", veri);
        }
        public static double Get_OndalikSayi(this string veri, double varsayilan = 0)
        {
            double d = varsayilan;
            if (!double.TryParse(veri, out d)) d = varsayilan;

            return d;
        }
        public static string ObjectToString(this object veri)
        {
            if (veri != null)
                return veri.ToString();
            else return "";
        }
        public static int ObjectToInt(this object veri, int varsayilan = -1)
        {
            if (veri != null)
            { 
                int d = -1;
                if (!int.TryParse(veri.ToString(), out d)) d = varsayilan;
                return d; 
            }
            else
                return varsayilan;
        }
        public static double ObjectToDouble(this object veri, double varsayilan = 0)
        {
            // Only boxed numeric types convert; a numeric string such as "3.5" returns varsayilan.
            if (veri != null && (veri is double || veri is decimal || veri is float || veri is long || veri is int || veri is short || veri is byte))
            {
                return Convert.ToDouble(veri); 
            }
            else
                return varsayilan;
        }
        public static DateTime ObjectToDateTime(this object veri)
        {
            if (veri is DateTime) return (DateTime)veri;
            else return DateTime.Parse("01.01.1900");
        }
        public static bool ObjectToBool(this object veri,bool varsayilan=false)
        {
            if (veri is bool) return (bool)veri;
            else return varsayilan;
        }
        public static System.Drawing.Image ObjectToImage(this object veri)
        {
            // Only a byte array is decoded; any other value gives null.
            if (veri is byte[]) return System.Drawing.Image.FromStream(new MemoryStream((byte[])veri)); 
            return null;
        }
        public static string CevirTurkceKarekter(this string veri, char BOS='_')
        {
            char[] Eskiler = { 'ğ', 'ü', 'ş', 'ı', 'ö', 'ç', 'İ', 'Ş', 'Ğ', 'Ü', 'Ö', 'Ç' };
            char[] Yeniler = { 'g', 'u', 's', 'i', 'o', 'c', 'I', 'S', 'G', 'U', 'O', 'C' };
            string yeni = "";
            // Spaces become BOS first, then each of the 12 Turkish letters is mapped by index, so
            // the two arrays must keep the same length and order: "çok güzel" becomes "cok_guzel".
            var liste = veri.Replace(" ",BOS.ToString()).ToCharArray();
            foreach (var chr in liste)
            {
                int idx = Eskiler.FindIndex(s => s == chr);
                if (idx >= 0)
                    yeni += Yeniler[idx];
                    else yeni += chr;
            }
            return yeni;
        }
    }
}
