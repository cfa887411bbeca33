using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using CekirdekLib;
using Xunit;

namespace Tests
{
    public class CekirdekTests
    {
        readonly CekirdekLib.CekirdekLib cek = new CekirdekLib.CekirdekLib();

        [Fact]
        public void Barkod_check_digits_for_each_type()
        {
            Assert.Equal("40170725", cek.Barkod_Uret("4017072", "EAN-8"));
            Assert.Equal("8690504001140", cek.Barkod_Uret("869050400114", "EAN-13"));
            Assert.Equal("036000291452", cek.Barkod_Uret("03600029145", "UPC-A"));
            Assert.Equal("8690000000005", cek.Barkod_Uret("869", "EAN-13"));
            Assert.Equal("ABC", cek.Barkod_Uret("ABC", "Diger"));
        }

        [Fact]
        public void Uzantilar_conversions_and_SqlFormat()
        {
            Assert.Equal(12, "12".ObjectToInt());
            Assert.Equal(-1, DBNull.Value.ObjectToInt());
            Assert.Equal(7, ((object)null).ObjectToInt(7));
            Assert.Equal(2.5, 2.5m.ObjectToDouble());
            Assert.Equal("", ((object)null).ObjectToString());
            Assert.True(true.ObjectToBool());
            Assert.Equal(new DateTime(1900, 1, 1), "x".ObjectToDateTime());
            Assert.Equal("O''Brien", "O'Brien".SqlStringFormat());
            Assert.Equal("1.23", 1.2345.SqlDecimalFormat(2));
            Assert.Equal("A000010", "A000009".Get_Yeni_SeriNo());
            Assert.Equal("DK1", "DK".Get_Yeni_SeriNo());
            Assert.True("b".Esitse("a", "b"));
            Assert.Equal("Marka ", "Marka".Bosluk("Model"));
            Assert.Equal("Marka", "Marka".Bosluk(""));
            CekirdekLib.CekirdekLib.FirmaId = 3;
            CekirdekLib.CekirdekLib.Donem = "2026";
            Assert.Equal("SELECT * FROM F3_2026_Stok WHERE X=F3_Y AND Z", "SELECT * FROM F{0}_{1}_Stok {2} AND {3}".SqlFormat("WHERE X=F{0}_Y", "Z"));
        }

        [Fact]
        public void IniFile_and_RegKullanici_round_trip()
        {
            string yol = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            var ini = new CekirdekLib.CekirdekLib.IniFile(yol);
            Assert.Equal("", ini.Oku("Sunucu", "ArkaOfis"));
            ini.Yaz("Sunucu", "127.0.0.1", "ArkaOfis");
            ini.Yaz("PosNo", "3", "Satis_Ekrani");
            ini.Yaz("Sunucu", "10.0.0.5", "ArkaOfis");
            Assert.Equal("10.0.0.5", ini.Oku("Sunucu", "ArkaOfis"));
            Assert.Equal("3", ini.Oku("PosNo", "Satis_Ekrani"));
            Assert.Equal("", ini.Oku("PosNo", "ArkaOfis"));

            string anahtar = "Test_" + Guid.NewGuid().ToString("N");
            Assert.Equal("-1", cek.RegKullanici(anahtar, "-1"));
            Assert.Equal("5", cek.RegKullanici(anahtar, "5", true, "Ayarlar"));
            Assert.Equal("5", cek.RegKullanici(anahtar, "-1"));
        }

        [Fact]
        public void Excel_readers_list_sheets_and_read_rows()
        {
            string yol = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            Xlsx_Yaz(yol, "Stoklar", new[] { new[] { "Barkod", "Adi" }, new[] { "869", "Elma" }, new[] { "870", "Armut" } });
            Assert.Equal(new[] { "Stoklar" }, cek.ExcelSayfaListesi(yol));
            var dt = cek.ExcelVerileriGetir(yol, "Stoklar");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("Armut", dt.Rows[1]["Adi"]);
            Assert.Equal(869d, dt.Rows[0]["Barkod"]); // numbers stay numbers
            Assert.Empty(cek.ExcelVerileriGetir(yol, "Yok").Rows);
        }

        public static void Xlsx_Yaz(string yol, string sayfa, string[][] satirlar)
        {
            var sb = new StringBuilder();
            foreach (var s in satirlar)
            {
                sb.Append("<row>");
                foreach (var h in s) sb.Append(double.TryParse(h, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _) ? "<c><v>" + h + "</v></c>" : "<c t=\"inlineStr\"><is><t>" + h + "</t></is></c>");
                sb.Append("</row>");
            }
            using (var zip = ZipFile.Open(yol, ZipArchiveMode.Create))
            {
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
