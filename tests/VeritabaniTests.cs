/*
 * Checks CekirdekLib's row writing, its numbering by prefix and its SQL error logging against the
 * database that Vt prepares.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Model;
using Xunit;

namespace Tests
{
    public class VeritabaniTests
    {
        readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;

        [Fact]
        public void Sql_Run_inserts_updates_and_deletes_a_model_row()
        {
            var f = Vt.Firma();
            var depo = new Tab_Depo { Id = -1, DepoAdi = "Şube", DepoAdresi = "Ankara" };
            // With mode "" the row is inserted while Id is -1 and updated once it has an Id; both
            // calls return the Id.
            depo.Id = cek.Sql_Run(depo, "", f.Id);
            Assert.True(depo.Id > 1);
            Assert.Equal("Ankara", cek.Get_Depo(f.Id, "where Id=" + depo.Id).Single().DepoAdresi);
            depo.DepoAdi = "Şube 2";
            Assert.Equal(depo.Id, cek.Sql_Run(depo, "", f.Id));
            Assert.Equal("Şube 2", cek.Get_Depo(f.Id, "where Id=" + depo.Id).Single().DepoAdi);
            cek.Sql_Run(depo, "D", f.Id);
            Assert.Empty(cek.Get_Depo(f.Id, "where Id=" + depo.Id));
            // A firm Id with no tables makes the insert return -1.
            Assert.Equal(-1, cek.Sql_Run(new Tab_Depo { Id = -1 }, "I", 999999));
        }

        [Fact]
        public void Son_Kod_and_NumaraUret_number_by_prefix()
        {
            var f = Vt.Firma();
            foreach (var no in new[] { "A0001", "B0005", "A0002" })
                cek.Sql_Run(new Tab_Stok_Hareket_Baslik { Id = -1, BelgeNo = no, Belge_Tarihi = DateTime.Today, GC_Kodu = "C", BelgeToplam = 10 });
            // Son_Kod gives the highest value, B0005 before A0002; a WHERE clause can narrow it to
            // one prefix.
            Assert.Equal("B0005", cek.Son_Kod("F{0}_{1}_Stok_Hareket_Baslik", "BelgeNo"));
            Assert.Equal("A0002", cek.Son_Kod("F{0}_{1}_Stok_Hareket_Baslik WHERE BelgeNo LIKE 'A%'", "BelgeNo"));
            // When no row matches, the third argument is returned.
            Assert.Equal("X1", cek.Son_Kod("F{0}_{1}_Stok_Hareket_Baslik WHERE BelgeNo = 'yok'", "BelgeNo", "X1"));
            // NumaraUret returns one row per prefix, holding that prefix's highest number.
            var seriler = cek.NumaraUret($"F{f.Id}_2026_Stok_Hareket_Baslik", "BelgeNo").Select(s => s.BelgeNo).OrderBy(s => s);
            Assert.Equal(new[] { "A0002", "B0005" }, seriler);
        }

        [Fact]
        public void Sql_error_is_written_to_the_error_log()
        {
            Vt.Hazirla();
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Temp"));
            string log = Path.Combine(Application.StartupPath, "Temp", "ERR_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            // A query on a missing table returns an empty table instead of throwing, and writes
            // the method name and the SQL to the day's log under Temp.
            Assert.Empty(cek.Sql_Tablo_Getir("SELECT * FROM Yok_Tablo").Rows);
            Assert.Contains("SQL_TABLO_GETIR", File.ReadAllText(log));
            Assert.Contains("Yok_Tablo", File.ReadAllText(log));
        }
    }
}
