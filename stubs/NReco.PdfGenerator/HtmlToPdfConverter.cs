// Stand-in for the vendor's HTML-to-PDF converter (NReco.PdfGenerator): only the member this repo calls.
// GeneratePdf writes a plain text PDF (Helvetica, A4) of the HTML's text with its tags stripped.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace NReco.PdfGenerator
{
    public class HtmlToPdfConverter
    {
        /// <summary>
        /// The NReco converter renders the page with its layout, styles and images through
        /// wkhtmltopdf; this one keeps only the text. Each line is cut every 90 characters even
        /// mid-word, 55 lines go on a page, and characters outside printable Latin-1, other than
        /// the six Turkish letters, become '?'.
        /// </summary>
        public byte[] GeneratePdf(string htmlContent)
        {
            string t = Regex.Replace(htmlContent ?? "", @"<(head|style|script)\b.*?</\1\s*>|<!--.*?-->", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            t = Regex.Replace(t, @"<br\b[^>]*>|</(p|div|tr|li|h\d|table|title)\s*>", "\n", RegexOptions.IgnoreCase);
            t = Regex.Replace(t, @"</t[dh]\s*>", " ", RegexOptions.IgnoreCase);
            t = WebUtility.HtmlDecode(Regex.Replace(t, "<[^>]*>", ""));
            var satirlar = new List<string>();
            foreach (var s in t.Split('\n').Select(x => Regex.Replace(x, @"\s+", " ").Trim()).Where(x => x.Length > 0))
                for (int i = 0; i < s.Length; i += 90) satirlar.Add(s.Substring(i, Math.Min(90, s.Length - i)));
            return Pdf(satirlar);
        }

        // Turkish letters outside WinAnsi go to codes 128-133, named in the font's /Differences.
        private const string Ozel = "ĞğŞşİı";

        private static byte[] Pdf(List<string> satirlar)
        {
            var sayfalar = new List<List<string>>();
            for (int i = 0; i < Math.Max(1, satirlar.Count); i += 55) sayfalar.Add(satirlar.Skip(i).Take(55).ToList());
            var nesneler = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", sayfalar.Select((s, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + sayfalar.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [128 /Gbreve /gbreve /Scedilla /scedilla /Idotaccent /dotlessi] >> >>"
            };
            foreach (var s in sayfalar)
            {
                var icerik = new StringBuilder("BT /F1 10 Tf 14 TL 50 800 Td\n");
                foreach (var satir in s) icerik.Append('(').Append(Kacis(satir)).Append(") '\n");
                icerik.Append("ET");
                nesneler.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (nesneler.Count + 2) + " 0 R >>");
                nesneler.Add("<< /Length " + icerik.Length + " >>\nstream\n" + icerik + "\nendstream");
            }
            var enc = Encoding.GetEncoding(28591);
            var ms = new MemoryStream();
            void Yaz(string x) { var b = enc.GetBytes(x); ms.Write(b, 0, b.Length); }
            Yaz("%PDF-1.4\n");
            var ofs = new List<long>();
            for (int i = 0; i < nesneler.Count; i++) { ofs.Add(ms.Length); Yaz((i + 1) + " 0 obj\n" + nesneler[i] + "\nendobj\n"); }
            long xref = ms.Length;
            Yaz("xref\n0 " + (nesneler.Count + 1) + "\n0000000000 65535 f \n" + string.Concat(ofs.Select(o => o.ToString("D10") + " 00000 n \n")));
            Yaz("trailer\n<< /Size " + (nesneler.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return ms.ToArray();
        }

        private static string Kacis(string s)
        {
            var sb = new StringBuilder();
            foreach (char c in s)
            {
                int k = Ozel.IndexOf(c);
                if (k >= 0) sb.Append((char)(128 + k));
                else if (c == '(' || c == ')' || c == '\\') sb.Append('\\').Append(c);
                else sb.Append(c < 256 && (c >= 32 && c < 127 || c >= 160) ? c : '?');
            }
            return sb.ToString();
        }
    }
}
