// Stand-in for the vendor's report renderer (FastReport): only the members this repo calls.
// Load keeps the template (.frx, XML); the registered DataSet fills its [Tablo.Kolon] texts;
// Show/Design open a plain preview window, Print draws the text with System.Drawing.Printing.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Utils;

namespace FastReport
{
    public class PrintSettings
    {
        public string Printer { get; set; } = "";
        public bool Collate { get; set; } = true;
        public int Copies { get; set; } = 1;
        public bool ShowDialog { get; set; } = true;
        public string PageNumbers { get; set; } = "";
    }

    public class Report
    {
        private XDocument sablon;
        private string dosya = "";
        private DataSet veri;

        public PrintSettings PrintSettings { get; } = new PrintSettings();

        public void RegisterData(DataSet data) => veri = data;

        public void Load(string fileName)
        {
            using (var fs = File.OpenRead(fileName)) sablon = XDocument.Load(fs);
            dosya = fileName;
        }

        public void Show(bool modal, IWin32Window owner) => Ac("Önizleme", modal, owner);

        public void Design(bool modal) => Ac("Tasarım", modal, null);

        private void Ac(string baslik, bool modal, IWin32Window owner)
        {
            var f = new Onizleme(baslik + " - " + Path.GetFileName(dosya), Sayfalar.Hazirla(sablon, veri));
            if (modal) f.ShowDialog(owner); else f.Show(owner);
        }

        public void Print()
        {
            var sayfalar = Sayfalar.Hazirla(sablon, veri);
            var secili = (PrintSettings.PageNumbers ?? "").Split(',').Select(s => int.TryParse(s.Trim(), out int n) ? n : 0).Where(n => n > 0).ToList();
            if (secili.Count > 0) sayfalar = secili.Where(n => n <= sayfalar.Count).Select(n => sayfalar[n - 1]).ToList();
            var d = new PrintDocument { DocumentName = Path.GetFileName(dosya) };
            // A printer that is not installed (or none at all, as under Mono without CUPS printers) prints
            // nothing; Mono throws on setting an unknown PrinterName, so it is checked first.
            bool kurulu = PrinterSettings.InstalledPrinters.Cast<string>().Contains(PrintSettings.Printer);
            if (kurulu) d.PrinterSettings.PrinterName = PrintSettings.Printer;
            if (!(kurulu || string.IsNullOrEmpty(PrintSettings.Printer)) || !d.PrinterSettings.IsValid || sayfalar.Count == 0) return;
            if (PrintSettings.Copies > 0) d.PrinterSettings.Copies = (short)PrintSettings.Copies;
            d.PrinterSettings.Collate = PrintSettings.Collate;
            int i = 0;
            d.PrintPage += (s, e) =>
            {
                using (var font = new Font(FontFamily.GenericMonospace, 10))
                {
                    float y = e.MarginBounds.Top;
                    foreach (var satir in sayfalar[i]) { e.Graphics.DrawString(satir, font, Brushes.Black, e.MarginBounds.Left, y); y += font.GetHeight(e.Graphics); }
                }
                e.HasMorePages = ++i < sayfalar.Count;
            };
            d.Print();
        }
    }
}

namespace FastReport.Data
{
    // Page model: each top-level element of the template that holds texts is a page; an element with a
    // DataSource naming a registered table repeats its texts for each row; [Tablo.Kolon] takes the
    // current row of that table, else its first row; other expressions stay as written.
    internal static class Sayfalar
    {
        private static readonly Regex ifade = new Regex(@"\[([^\[\]\.]+)\.([^\[\]]+)\]");

        public static List<List<string>> Hazirla(XDocument sablon, DataSet veri)
        {
            var sayfalar = new List<List<string>>();
            foreach (var s in sablon?.Root?.Elements() ?? Enumerable.Empty<XElement>())
            {
                if (!s.DescendantsAndSelf().Any(x => x.Attribute("Text") != null)) continue;
                var satirlar = new List<string>();
                Isle(s, veri, null, satirlar);
                sayfalar.Add(satirlar);
            }
            if (sayfalar.Count == 0) sayfalar.Add(new List<string>());
            return sayfalar;
        }

        private static void Isle(XElement e, DataSet veri, DataRow satir, List<string> cikti)
        {
            string kaynak = (string)e.Attribute("DataSource");
            DataTable t = kaynak != null && veri != null && veri.Tables.Contains(kaynak) ? veri.Tables[kaynak] : null;
            if (t == null) Icerik(e, veri, satir, cikti);
            else foreach (DataRow r in t.Rows) Icerik(e, veri, r, cikti);
        }

        private static void Icerik(XElement e, DataSet veri, DataRow satir, List<string> cikti)
        {
            var metin = (string)e.Attribute("Text");
            if (metin != null) cikti.Add(ifade.Replace(metin, m => Deger(m, veri, satir)));
            foreach (var c in e.Elements()) Isle(c, veri, satir, cikti);
        }

        private static string Deger(Match m, DataSet veri, DataRow satir)
        {
            string tablo = m.Groups[1].Value, kolon = m.Groups[2].Value;
            DataRow r = satir != null && string.Equals(satir.Table.TableName, tablo, StringComparison.OrdinalIgnoreCase) ? satir
                : veri != null && veri.Tables.Contains(tablo) && veri.Tables[tablo].Rows.Count > 0 ? veri.Tables[tablo].Rows[0] : null;
            return r != null && r.Table.Columns.Contains(kolon) ? Convert.ToString(r[kolon]) : m.Value;
        }
    }
}

namespace FastReport.Utils
{
    internal class Onizleme : Form
    {
        public TextBox Metin = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10) };

        public Onizleme(string baslik, List<List<string>> sayfalar)
        {
            Text = baslik;
            Size = new Size(800, 600);
            StartPosition = FormStartPosition.CenterScreen;
            Metin.Text = string.Join(Environment.NewLine, sayfalar.SelectMany((s, i) => new[] { "--- Sayfa " + (i + 1) + " ---" }.Concat(s)));
            Controls.Add(Metin);
        }
    }
}

namespace FastReport.Export.Pdf
{
    // The code names this namespace in a using directive and calls nothing in it.
    internal class PDFExport { }
}
