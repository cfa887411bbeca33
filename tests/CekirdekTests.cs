/*
 * Unit tests that need no database: Barkod_Uret's check digits for each barcode type. Also
 * Xlsx_Yaz, a helper that writes a minimal one-sheet .xlsx from rows of strings.
 */
using System.IO;
using System.IO.Compression;
using System.Text;
using Xunit;

namespace Tests
{
    public class CekirdekTests
    {
        /// <summary>
        /// A new library instance per test class instance rather than a shared one.
        /// </summary>
        readonly CekirdekLib.CekirdekLib cek = new CekirdekLib.CekirdekLib();

        [Fact]
        public void Barkod_check_digits_for_each_type()
        {
            // EAN-8 weights the seven digits 3, 1, 3, ...: 12 + 0 + 3 + 7 + 0 + 21 + 2 = 45, so
            // the check digit is 5.
            Assert.Equal("40170725", cek.Barkod_Uret("4017072", "EAN-8"));
            // EAN-13 weights 1, 3, 1, ...: the twelve digits sum to 60, so the check digit is 0.
            Assert.Equal("8690504001140", cek.Barkod_Uret("869050400114", "EAN-13"));
            Assert.Equal("036000291452", cek.Barkod_Uret("03600029145", "UPC-A"));
            // Short input is padded with zeros to twelve digits before the check: 8 + 18 + 9 = 35,
            // so the check digit is 5.
            Assert.Equal("8690000000005", cek.Barkod_Uret("869", "EAN-13"));
            // An unknown type returns the input unchanged.
            Assert.Equal("ABC", cek.Barkod_Uret("ABC", "Diger"));
        }

        /// <summary>
        /// Writes the five parts a workbook needs into a new zip: content types, package and
        /// workbook relations, the workbook naming sheet sayfa, and sheet1 holding the rows.
        /// ZipFile.Open in Create mode throws if the file already exists.
        /// </summary>
        public static void Xlsx_Yaz(string yol, string sayfa, string[][] satirlar)
        {
            var sb = new StringBuilder();
            foreach (var s in satirlar)
            {
                sb.Append("<row>");
                // A cell that parses as an invariant-culture number, e.g. "12.5", is written as a
                // value; anything else, e.g. "ELMA", becomes an inline string. Cells carry no
                // references, so each row's cells take columns in order.
                foreach (var h in s) sb.Append(double.TryParse(h, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _) ? "<c><v>" + h + "</v></c>" : "<c t=\"inlineStr\"><is><t>" + h + "</t></is></c>");
                sb.Append("</row>");
            }
            using (var zip = ZipFile.Open(yol, ZipArchiveMode.Create))
            {
                // Each entry is written through its own StreamWriter, which is disposed to flush
                // it before the next entry is created.
                void Yaz(string ad, string icerik) { using (var w = new StreamWriter(zip.CreateEntry(ad).Open())) w.Write(icerik); }
                Yaz("[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Yaz("_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Yaz("xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"" + sayfa + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Yaz("xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Yaz("xl/worksheets/sheet1.xml", "<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + sb + "</sheetData></worksheet>");
            }
        }
    }
}
