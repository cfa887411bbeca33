using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dapper;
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
            depo.Id = cek.Sql_Run(depo, "", f.Id);
            Assert.True(depo.Id > 1);
            Assert.Equal("Ankara", cek.Get_Depo(f.Id, "where Id=" + depo.Id).Single().DepoAdresi);
            depo.DepoAdi = "Şube 2";
            Assert.Equal(depo.Id, cek.Sql_Run(depo, "", f.Id));
            Assert.Equal("Şube 2", cek.Get_Depo(f.Id, "where Id=" + depo.Id).Single().DepoAdi);
            cek.Sql_Run(depo, "D", f.Id);
            Assert.Empty(cek.Get_Depo(f.Id, "where Id=" + depo.Id));
            Assert.Equal(-1, cek.Sql_Run(new Tab_Depo { Id = -1 }, "I", 999999));
        }

        [Fact]
        public void Parameterized_query_and_rolled_back_transaction()
        {
            var f = Vt.Firma();
            using (var cnn = cek.Baglanti())
            {
                using (var tr = cnn.BeginTransaction())
                {
                    cnn.Execute($"INSERT INTO F{f.Id}_Depo (DepoAdi) VALUES (@Adi)", new { Adi = "Geçici" }, tr);
                    Assert.Equal(1, cnn.ExecuteScalar<int>($"SELECT COUNT(*) FROM F{f.Id}_Depo WHERE DepoAdi = @Adi", new { Adi = "Geçici" }, tr));
                    tr.Rollback();
                }
                Assert.Equal(0, cnn.ExecuteScalar<int>($"SELECT COUNT(*) FROM F{f.Id}_Depo WHERE DepoAdi = @Adi", new { Adi = "Geçici" }));
            }
        }

        [Fact]
        public void Son_Kod_and_NumaraUret_number_by_prefix()
        {
            var f = Vt.Firma();
            foreach (var no in new[] { "A0001", "B0005", "A0002" })
                cek.Sql_Run(new Tab_Stok_Hareket_Baslik { Id = -1, BelgeNo = no, Belge_Tarihi = DateTime.Today, GC_Kodu = "C", BelgeToplam = 10 });
            Assert.Equal("B0005", cek.Son_Kod("F{0}_{1}_Stok_Hareket_Baslik", "BelgeNo"));
            Assert.Equal("A0002", cek.Son_Kod("F{0}_{1}_Stok_Hareket_Baslik WHERE BelgeNo LIKE 'A%'", "BelgeNo"));
            Assert.Equal("X1", cek.Son_Kod("F{0}_{1}_Stok_Hareket_Baslik WHERE BelgeNo = 'yok'", "BelgeNo", "X1"));
            var seriler = cek.NumaraUret($"F{f.Id}_2026_Stok_Hareket_Baslik", "BelgeNo").Select(s => s.BelgeNo).OrderBy(s => s);
            Assert.Equal(new[] { "A0002", "B0005" }, seriler);
        }

        [Fact]
        public void Sql_error_is_written_to_the_error_log()
        {
            Vt.Hazirla();
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Temp"));
            string log = Path.Combine(Application.StartupPath, "Temp", "ERR_" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
            Assert.Empty(cek.Sql_Tablo_Getir("SELECT * FROM Yok_Tablo").Rows);
            Assert.Contains("SQL_TABLO_GETIR", File.ReadAllText(log));
            Assert.Contains("Yok_Tablo", File.ReadAllText(log));
        }

        [Fact]
        public void Rewritten_tsql_dates_strings_xml_path_and_top()
        {
            var f = Vt.Firma();
            var stok = new Stoklar { Id = -1, Stk_Kodu = "S1", Stk_Adi = "Elma", Barkod = "869", BirimAdi = "ADET", Dept_Id = 1, SatisFiyati1 = 12.5, Durum = true };
            stok.Id = cek.Sql_Run(stok, "I", f.Id, "2026");
            int stkId = cek.Get_Stok_Kart_Listesi(f.Id, "2026").Single().Stk_Id;
            cek.Sql_Sorgu_Run($"INSERT INTO F{f.Id}_Stok_Ortak_Barkod (Stk_Id, Barkod) VALUES ({stkId}, '111'); INSERT INTO F{f.Id}_Stok_Ortak_Barkod (Stk_Id, Barkod) VALUES ({stkId}, '222')");
            var kart = cek.Get_Stok_Kart_Listesi(f.Id, "2026", "", "TOP 1").Single();
            Assert.Equal(stok.Id, kart.Id);
            Assert.Equal("111,222", kart.OrtakBarkod);
            Assert.Equal(12.5, kart.Sf1_TL);
            Assert.Equal(0, kart.Kalan);
            var dun = DateTime.Today.AddDays(-1);
            foreach (var t in new[] { dun.AddHours(9), dun.AddHours(15), DateTime.Today.AddHours(10) })
                cek.Sql_Run(new Tab_Stok_Hareket_Baslik { Id = -1, BelgeNo = "C1", Belge_Tarihi = t, GC_Kodu = "C", BelgeToplam = 100 });
            var ciro = cek.Get_Ciro_Getir("ORDER BY Tarih");
            Assert.Equal(new[] { dun, DateTime.Today }, ciro.Select(s => s.Tarih));
            Assert.Equal(new[] { 200.0, 100.0 }, ciro.Select(s => s.Ciro));
        }
    }
}
