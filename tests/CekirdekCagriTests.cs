/*
 * Checks the core library's query and calculation calls against rows each test writes into a
 * freshly made firm and its period tables for the code D. Ekle inserts arbitrary rows through
 * Dapper. Hazirla and Belge use the library's own Sql_Run to build a stock card, an account, one
 * purchase and one sale, whose Ids later serve as keys and filters. Most asserts compare tuples or
 * joined strings, so one line pins several fields and the row order. Two tests also drive a screen
 * or a dialog, answered through Mesajlar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CekirdekLib;
using Dapper;
using Model;
using Xunit;
using static Tests.Ekran;

namespace Tests
{
    /// <summary>The core library's public calls of jobs 24-30 (barcodes, firm/period/currency, stock and warehouse,
    /// accounts, cash/bank/expenses, invoices and quotes, service data) on data each test writes into a new firm.</summary>
    public class CekirdekCagriTests
    {
        readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;
        /// <summary>
        /// Period code from which every period table name, F{firm}_{D}_..., is built.
        /// </summary>
        const string D = "2026";
        /// <summary>
        /// Base time for documents; later documents are offset from it by whole days, so the
        /// expected dates stay fixed.
        /// </summary>
        static readonly DateTime T = new DateTime(2026, 3, 5, 10, 0, 0);

        /// <summary>INSERT of one row from an anonymous object's properties; returns the new Id.</summary>
        static int Ekle(string tablo, object satir)
        {
            // Column names are the anonymous object's property names, and each value goes in as a
            // Dapper parameter of the same name, so every property must name a column of the
            // table.
            var ad = satir.GetType().GetProperties().Select(p => p.Name).ToList();
            // SCOPE_IDENTITY in the same batch returns the identity value just inserted on this
            // connection, so the table needs an identity column.
            using (var cnn = Vt.Ceki.Baglanti())
                return cnn.ExecuteScalar<int>($"INSERT INTO {tablo} ({string.Join(",", ad)}) VALUES ({string.Join(",", ad.Select(s => "@" + s))}); SELECT CAST(SCOPE_IDENTITY() AS int)", satir);
        }


        /// <summary>A firm with a stock card (unit ADET 12.5, box KOLI x12, common barcode), an account "Ali",
        /// a purchase of 10 (G, 8 each) and a sale of 2 (C, 12.5 each) of it in warehouse 1.</summary>
        class Veri { public int F, StkId, BirimId, KoliId, Cari, Alis, Satis; }
        Veri Hazirla()
        {
            var v = new Veri { F = Vt.Firma().Id };
            // Sql_Run with "I" returns a new Id; for a stock card that is the unit row's Id, so
            // the card's own Id is read back from Get_Stok_Birim.
            v.BirimId = cek.Sql_Run(new Stoklar { Id = -1, Stk_Kodu = "S1", Stk_Adi = "Elma", Barkod = "8690000000005", BirimAdi = "ADET", BirimCarpan = 1, Dept_Id = 1,
                SatisFiyati1 = 12.5, AlisFiyati = 8, Maliyet = 8, Durum = true, Sf1_ParaBirimi = 1, Sf2_ParaBirimi = 1, Sf3_ParaBirimi = 1, Para_Birimi = 1, Ok1 = "Gıda",
                Stk_Resim = new Bitmap(3, 2) }, "I", v.F, D);
            // Single holds because the new firm has only this one unit so far.
            v.StkId = cek.Get_Stok_Birim(v.F).Single().Stk_Id;
            // The box unit is 12 base units, so its cost shows as 12 × 8 = 96 in the list queries.
            v.KoliId = Ekle($"F{v.F}_Stok_Birim", new { Stk_Id = v.StkId, BirimAdi = "KOLI", BirimCarpan = 12.0, Barkod = "18690000000002", SatisFiyati1 = 140.0, Sf1_ParaBirimi = 1, KisayolKodu = "OK1", KisayolAdi = "Meyve", StkAdiEki = "Koli" });
            Ekle($"F{v.F}_Stok_Ortak_Barkod", new { Stk_Id = v.StkId, Barkod = "2000000000008", StokAdiEki = "Ortak" });
            v.Cari = Ekle($"F{v.F}_Cari_Kart", new { Kodu = "C1", Adi = "Ali", Firma_Unvani = "Ali Ltd", Eposta = "ali@example.com", KayitTarihi = T, Para_Birimi = 1, Durum = true, Borc = 0.0, Alacak = 0.0 });
            v.Alis = Belge(v, "A0001", T, "G", 10, 8, "Alış Faturası");
            v.Satis = Belge(v, "S0001", T.AddDays(1), "C", 2, 12.5, "Satış Faturası");
            return v;
        }

        int Belge(Veri v, string no, DateTime tarih, string gc, double miktar, double fiyat, string izahat)
        {
            // BelgeToplam adds the line's 20 percent VAT: 10 × 8 × 1.2 = 96 for the purchase and 2
            // × 12.5 × 1.2 = 30 for the sale.
            int id = cek.Sql_Run(new Tab_Stok_Hareket_Baslik { Id = -1, BelgeNo = no, Belge_Tarihi = tarih, GC_Kodu = gc, Cari_Id = v.Cari, DepoId = 1, BelgeToplam = miktar * fiyat * 1.2,
                Izahat = izahat, Para_Birimi = 1, Doviz_Kuru = 1, BelgeBirlestir = "" }, "I", v.F, D);
            cek.Sql_Run(new Tab_Stok_Hareket { Id = -1, BelgeId = id, Stk_Id = v.StkId, BirimId = v.BirimId, Stk_Adi = "Elma", Miktar = miktar, Birim_Miktar = miktar, BirimFiyati = fiyat,
                Kdv_Haric_Birim_Fiyati = fiyat, Belge_Maliyet = fiyat, KdvOrani = 20, Tutar = miktar * fiyat, DepoId = 1, Personel_Id = -1, KunyeId = -1 }, "I", v.F, D);
            return id;
        }

        [Fact]
        public void Barkod_scale_codes_barcode_setting_and_clashes()
        {
            var v = Hazirla();
            // One scale-barcode layout row, which Barkod_Gramaj reads back under other field
            // names.
            Ekle($"F{v.F}_Stok_Gramaj", new { Bayrak = 27, Barkod_Uzunluk = 5, Miktar_Uzunluk = 5, Gramaj_Uzunluk = 3 });
            Ekle($"F{v.F}_Stok_Barkod", new { BarkodTuru = "EAN-13", BarkodBaslangic = "869", SonBarkod = "8690000000012" });
            var g = cek.Barkod_Gramaj(v.F).Single();
            Assert.Equal(new[] { 27, 5, 5, 3 }, new[] { g.BayrakKodu, g.Barkod, g.Miktar, g.Gramaj });
            var b = cek.Get_Barkod();
            Assert.Equal(("EAN-13", "869", "8690000000012"), (b.BarkodTuru, b.BarkodBaslangic, b.SonBarkod));
            // A barcode clashes with another card's code, unit barcode or common barcode, never with the card's own.
            int diger = cek.Sql_Run(new Stoklar { Id = -1, Stk_Kodu = "S2", Stk_Adi = "Armut", Barkod = "333", BirimAdi = "ADET", BirimCarpan = 1, Dept_Id = 1 }, "I", v.F, D);
            int digerStk = cek.Get_Stok_Birim(v.F, "where Id=" + diger).Single().Stk_Id;
            // Kontrol_Barkod returns true on a clash; the card's own base barcode and its common
            // barcode do not clash with that card.
            Assert.False(cek.Kontrol_Barkod("8690000000005", v.StkId, v.BirimId));
            Assert.False(cek.Kontrol_Barkod("2000000000008", v.StkId));
            // The same two barcodes, checked for the second card and its unit, do clash.
            Assert.True(cek.Kontrol_Barkod("8690000000005", digerStk, diger));
            Assert.True(cek.Kontrol_Barkod("2000000000008", digerStk, diger));
            // With -1 as the card, a value equal to an existing stock code clashes too, while an
            // unused value does not.
            Assert.True(cek.Kontrol_Barkod("S1", -1));
            // Checked for the first card, the second card's barcode clashes.
            Assert.True(cek.Kontrol_Barkod("333", v.StkId, v.BirimId));
            Assert.False(cek.Kontrol_Barkod("999", -1));
        }

        [Fact]
        public void Firm_period_user_and_definitions()
        {
            var f = Vt.Firma();
            // A second period is added by hand: its Sys_Donem row, its tables through
            // Set_Donem_Tablosu, and its views.
            Ekle("Sys_Donem", new { FirmaId = f.Id, DonemKodu = "2027", DonemAdi = "2027" });
            Ayarlar.Program.Sql.Olustur_Tablo(Ayarlar.Program.Sql.Set_Donem_Tablosu(f.Id, "2027"));
            Ayarlar.Program.Sql.Set_Views(f.Id, "2027");
            // Adding the period leaves the firm's active DonemKodu unchanged.
            Assert.Equal(("Test Firması", "2026"), (cek.Get_Firma("where Id=" + f.Id).Single().Firma_Adi, cek.Get_Firma("where Id=" + f.Id).Single().DonemKodu));
            // Only the active period carries a Durum text; the added one gives an empty or null
            // Durum.
            Assert.Equal(new[] { "2026:Aktif Dönem", "2027:" }, cek.Get_Donem(f.Id).Select(s => s.DonemKodu + ":" + s.Durum).OrderBy(s => s));
            int k = Ekle("Sys_Kullanici", new { KullaniciKodu = "K" + f.Id, Adi = "Ayşe", Soyadi = "Kaya", Yetki = "Kasa", SonOturum = T });
            var kul = cek.Get_Kullanici(k).Single();
            Assert.Equal(("K" + f.Id, "Ayşe", "Kaya", "Kasa", T), (kul.KullaniciKodu, kul.Adi, kul.Soyadi, kul.Yetki, kul.SonOturum));
            Assert.Contains(cek.Get_Kullanici(), s => s.Id == k);
            var tl = cek.Get_Para_Birimi().Single(s => s.Kodu == "TL");
            // The seeded TL currency is the default, with a rate of 1 and Id 1.
            Assert.True(tl.Varsayilan && tl.Kur == 1 && tl.Id == 1);
            Ekle($"F{f.Id}_Ozel_Kodlar", new { Modul = 1, Kod_Adi = "D", Ozel_Kodu = "Toptancı", CariId = 5 });
            Assert.Equal(("Toptancı", 5), cek.Get_Ozel_Kod(f.Id, "where Kod_Adi='D'").Select(s => (s.Ozel_Kodu, s.CariId)).Single());
            Ekle("Sys_KdvMuafiyet", new { Kodu = "K" + f.Id, Aciklama = "İhracat" });
            Assert.Equal("İhracat", cek.Get_KdvMuafiyet($"where Kodu='K{f.Id}'").Single().Aciklama);
            Assert.Equal("KGM", cek.Get_Birim_Tanimlari("where BirimAdi='KG'").Single().Kodu);
            Ekle("Tanim_Stok_Boyut", new { BoyutKodu = "B" + f.Id, BoyutAdi = "Büyük" });
            Assert.Equal("Büyük", cek.Get_Boyut($"where BoyutKodu='B{f.Id}'").Single().BoyutAdi);
        }

        [Fact]
        public void Exchange_rates_are_looked_up_by_day()
        {
            Vt.Hazirla();
            DateTime gun = new DateTime(2031, 1, 15), ertesi = gun.AddDays(1);
            int usd = cek.Get_Para_Birimi().Single(s => s.Kodu == "USD").Id, eur = cek.Get_Para_Birimi().Single(s => s.Kodu == "EUR").Id;
            int kur1 = Ekle("Sys_Doviz_Kuru", new { Para_Birimi = usd, Kur = 30.5, Tarih = gun.AddHours(14) });
            Ekle("Sys_Doviz_Kuru", new { Para_Birimi = usd, Kur = 31.0, Tarih = ertesi.AddHours(9) });
            // A rate stored at 9:00 is found for 18:00 of the same day, so the lookup matches by
            // day and not by exact time.
            Assert.Equal(31.0, cek.Get_Sql_Doviz_Kuru(usd, ertesi.AddHours(18).SqlTarihFormat()).Kur);
            // EUR has no rate for that day yet, so the lookup returns null.
            Assert.Null(cek.Get_Sql_Doviz_Kuru(eur, gun.SqlTarihFormat()));
            var liste = cek.Get_Para_Birimi_Yeni(gun.SqlTarihFormat());
            var tl = liste.Single(s => s.Kodu == "TL");
            // TL is not looked up; it comes back with a rate of 1 and KurId -1.
            Assert.Equal((1.0, -1), (tl.Kur, tl.KurId));
            // The USD row stored at 14:00 comes back with its Tarih cut to the day.
            Assert.Equal((30.5, kur1, gun), liste.Where(s => s.Id == usd).Select(s => (s.Kur, s.KurId, s.Tarih)).Single());
            // A currency with no rate that day gets a 0 rate row for the day.
            var e = liste.Single(s => s.Id == eur);
            // Get_Para_Birimi_Yeni inserted the EUR row, so the same lookup that returned null
            // above now finds it; the order of these calls matters.
            var yeni = cek.Get_Sql_Doviz_Kuru(eur, gun.SqlTarihFormat());
            Assert.Equal((0.0, yeni.Id, gun), (e.Kur, e.KurId, yeni.Tarih));
        }

        [Fact]
        public void Stock_and_warehouse_queries()
        {
            var v = Hazirla(); int F = v.F;
            int depo2 = Ekle($"F{F}_Depo", new { DepoAdi = "ŞUBE", DepoAdresi = "Ankara" });
            int dh = Ekle($"F{F}_{D}_Depo_Hareket_Baslik", new { BelgeNo = "D1", SevkTarihi = T, KaynakDepoId = 1, HedefDepoId = depo2, Aciklama = "sevk" });
            // A transfer of 3 base units from warehouse 1 to the second warehouse.
            Ekle($"F{F}_{D}_Depo_Hareket", new { BelgeId = dh, Stk_Id = v.StkId, BirimId = v.BirimId, Miktar = 3.0, BirimMiktar = 3.0 });
            // This header's BelgeBirlestir lists the purchase Id followed by a comma, which makes
            // the purchase count as merged in Birlesti below.
            Ekle($"F{F}_{D}_Stok_Hareket_Baslik", new { BelgeNo = "B1", Belge_Tarihi = T, Cari_Id = v.Cari, GC_Kodu = "C", Hareket = true, BelgeBirlestir = v.Alis + "," });
            // The protocol's Stok text begins with the card Id before the semicolon, and
            // Get_Stok_Protokol returns that Id as StokNo.
            Ekle($"F{F}_Stok_Protokol", new { GrupKodu = "G", Kodu = "K", Stok = v.StkId + ";99", Turu = "Yüzde", Deger = 10.0 });
            Ekle($"F{F}_Hal_Hammaliye", new { BirimCinsi = "KASA", Carpan = 1.0, BirimFiyati = 2.5 });
            int kunye = Ekle($"F{F}_{D}_Hal_Kunye_Hareket", new { StokId = v.StkId, KunyeNo = "K123" });
            // Every stock movement line, the purchase and the sale, is tied to the one tag row.
            cek.Sql_Sorgu_Run($"UPDATE F{F}_{D}_Stok_Hareket SET KunyeId = {kunye}");
            Ekle($"F{F}_Stok_Hal_Kunye_Fiyati", new { BirimId = v.BirimId, KunyeId = kunye, SatisFiyati = 9.0 });
            Ekle($"F{F}_Pazaryeri_Kategori", new { KategoriId = 5, UstKategoriId = 1, Adi = "Meyve", Pazaryeri = "Trendyol" });
            Ekle($"F{F}_{D}_Fiyat_Degisim_Hareket", new { BirimId = v.BirimId, Eski_SatisFiyati1 = 11.0 });
            Ekle($"F{F}_{D}_Fiyat_Degisim_Hareket", new { BirimId = v.KoliId, Eski_SatisFiyati1 = 130.0 });
            int usd = cek.Get_Para_Birimi().Single(s => s.Kodu == "USD").Id;
            // The USD rate of 30 is what turns the base unit's second price of 2 into Sf2_TL 60
            // below.
            Ekle("Sys_Doviz_Kuru", new { Para_Birimi = usd, Kur = 30.0, Tarih = new DateTime(2040, 1, 1) });
            Ekle("Sys_Doviz_Kuru", new { Para_Birimi = cek.Get_Para_Birimi().Single(s => s.Kodu == "EUR").Id, Kur = 35.0, Tarih = new DateTime(2040, 1, 2) });
            cek.Sql_Sorgu_Run($"UPDATE F{F}_Stok_Birim SET SatisFiyati2 = 2, Sf2_ParaBirimi = {usd} WHERE Id = {v.BirimId}");

            // One row per barcode: the base unit's own barcode and the common barcode both list as
            // ADET, and KOLI costs 8 × 12 = 96.
            Assert.Equal(new[] { "ADET:8:12.5", "ADET:8:12.5", "KOLI:96:140" }, cek.Get_Stok_Listesi(F, D).Select(s => s.BirimAdi + ":" + s.AlisFiyati + ":" + s.Sf1_TL));
            // A unit with a StkAdiEki gets that suffix after the card's name.
            Assert.Equal("Elma Koli", cek.Get_Stok_Listesi(F, D, "WHERE Barkod='18690000000002'").Single().Stk_Adi);
            // Each unit's own latest price change gives its old price.
            Assert.Equal(new[] { "ADET:11", "ADET:11", "KOLI:130" }, cek.Get_Stok_Listesi(F, D).Select(s => s.BirimAdi + ":" + s.Eski_SatisFiyati1));
            Ekle($"F{F}_Stok_Ortak_Barkod", new { Stk_Id = v.StkId, Barkod = "2000000000015" });
            // A common barcode added without StokAdiEki keeps the bare card name.
            Assert.Equal("Elma", cek.Get_Stok_Listesi(F, D, "WHERE Barkod='2000000000015'").Single().Stk_Adi);
            var kart = cek.Get_Stok_Kart_Listesi(F, D).Single();
            // In is the purchase of 10 plus the 3 transferred in, 13; out is the sale of 2 plus
            // the 3 transferred out, 5; 13 − 5 = 8 is left; Sf2_TL is 2 × 30 = 60.
            Assert.Equal((13.0, 5.0, 8.0, 20.0, 60.0), (kart.Giren, kart.Cikan, kart.Kalan, kart.KdvOrani, kart.Sf2_TL));
            // A card with no movements gets 0, not NULL, in and out.
            cek.Sql_Run(new Stoklar { Id = -1, Stk_Kodu = "S2", Stk_Adi = "Armut", BirimAdi = "ADET", BirimCarpan = 1, Dept_Id = 1 }, "I", F, D);
            // The call is made for its effect on F{F}_Stok_Kart, which the raw query then reads.
            cek.Get_Stok_Kart_Listesi(F, D);
            using (var cnn = cek.Baglanti()) Assert.Equal(0.0, cnn.ExecuteScalar<double?>($"SELECT Giren + Cikan FROM F{F}_Stok_Kart WHERE Stk_Kodu='S2'"));
            Assert.Equal(new[] { "ADET", "KOLI" }, cek.Get_Stok_Birim(F, "where Stk_Id=" + v.StkId).Select(s => s.BirimAdi));
            Assert.Equal(("Genel %20", 20.0), cek.Get_Stok_Departman("", "", F).Select(s => (s.DepartmanAdi, s.KdvOrani)).Single());
            Assert.Equal(v.StkId, cek.Get_Stok_Protokol(F).Single().StokNo);
            // The 3×2 bitmap saved with the card comes back with the same size.
            Assert.Equal(new Size(3, 2), cek.Get_Sql_Resim($"F{F}_Stok_Kart", "Stk_Resim", v.StkId).Size);
            var gc = cek.Get_Stok_Giris_Cikis("WHERE Stk_Id=" + v.StkId);
            Assert.Equal(new[] { "G:10:8", "C:2:12.5" }, gc.Select(s => s.GcKodu + ":" + s.Miktar + ":" + s.Maliyet));
            Assert.Equal(8, cek.Get_Maliyet(gc));
            var bas = cek.Get_Stok_Hareket_Baslik(F, D, "WHERE BelgeNo='A0001'").Single();
            // The purchase header shows the account's name and code, and it counts as merged
            // because of B1; the sale does not.
            Assert.Equal(("Ali", "C1", 80 * 1.2, true), (bas.CariAdi, bas.CariKodu, bas.BelgeToplam, bas.Birlesti));
            Assert.False(cek.Get_Stok_Hareket_Baslik(F, D, "WHERE BelgeNo='S0001'").Single().Birlesti);
            var hr = cek.Get_Stok_Hareket(F, D, "WHERE BelgeId=" + v.Alis).Single();
            // The line shows the card's Ok1, the unit's sales price and the tag number set above.
            Assert.Equal((10.0, "Gıda", 12.5, "K123"), (hr.Miktar, hr.Ok1, hr.SatisFiyati1, hr.KunyeNo));
            // Warehouse 1 holds 10 − 2 − 3 = 5, and the second warehouse holds the 3 it received.
            Assert.Equal(new[] { "MERKEZ:5", "ŞUBE:3" }, cek.Get_DepoEnvanter(F, D).OrderBy(s => s.DepoId).Select(s => s.Depo + ":" + s.Envanter));
            var dhs = cek.Get_DepoHareketStok(F, D).Single();
            Assert.Equal(("MERKEZ", "ŞUBE", 3.0, v.StkId), (dhs.CikisDepo, dhs.GirisDepo, dhs.Miktar, dhs.Stk_Id));
            var vd = cek.Get_Views_Depo_Hareket(F, D).Single();
            Assert.Equal(("D1", "MERKEZ", "ŞUBE", T), (vd.BelgeNo, vd.CikisDepo, vd.GirisDepo, vd.Tarih));
            // Each tagged line gives one row: the purchase with 10 in and the sale with 2 out,
            // both at a cost of 8.
            Assert.Equal(new[] { "K123:10:0:8", "K123:0:2:8" }, cek.Get_HalKunyeHarekets(F, D).Select(s => s.KunyeNo + ":" + s.Giren + ":" + s.Cikan + ":" + s.AlisFiyati));
            Assert.Equal(("KASA", 2.5), cek.Get_Hammaliye(F).Select(s => (s.BirimCinsi, s.BirimFiyati)).Single());
            Assert.Equal((kunye, 9.0), cek.Get_StokHalKunyeFiyati(F).Select(s => (s.KunyeId, s.SatisFiyati)).Single());
            var ks = cek.Get_Urun_Kisayol(F, "WHERE Barkod='18690000000002'").Single();
            // Para_Birimi comes back as the currency's name, not its Id.
            Assert.Equal(("Elma Koli", "Meyve", "Türk Lirası"), (ks.Stk_Adi, ks.Ok1, ks.Para_Birimi));
            Assert.Equal(("Meyve", 1), cek.Get_Pazaryeri_Kategori(F, "WHERE KategoriId=5").Select(s => (s.Adi, s.UstKategoriId)).Single());
            // A transfer line in boxes moves its base quantity (12 each).
            Ekle($"F{F}_{D}_Depo_Hareket", new { BelgeId = dh, Stk_Id = v.StkId, BirimId = v.KoliId, Miktar = 1.0, BirimMiktar = 12.0 });
            // The box line counts by BirimMiktar 12 rather than Miktar 1: 5 − 12 = −7 and 3 + 12 =
            // 15.
            Assert.Equal(new[] { "MERKEZ:-7", "ŞUBE:15" }, cek.Get_DepoEnvanter(F, D).OrderBy(s => s.DepoId).Select(s => s.Depo + ":" + s.Envanter));
            // A count line stands once, with its own count document.
            int say = Ekle($"F{F}_{D}_Sayim_Baslik", new { Belge_No = "SY1", Belge_Tarihi = T.AddDays(2), GC_Kodu = "G", DepoId = 1, Izahat = "Sayım" });
            // This second count header has no lines, yet the count line still appears only once,
            // under its own header's G code.
            Ekle($"F{F}_{D}_Sayim_Baslik", new { Belge_No = "SY2", Belge_Tarihi = T.AddDays(3), GC_Kodu = "C", DepoId = 1, Izahat = "Sayım" });
            Ekle($"F{F}_{D}_Sayim_Hareket", new { BelgeId = say, Stk_Id = v.StkId, Miktar = 4.0, Kdv_Haric_Birim_Fiyati = 9.0 });
            // The count line's cost is its Kdv_Haric_Birim_Fiyati of 9.
            Assert.Equal(new[] { "G:10:8", "C:2:12.5", "G:4:9" }, cek.Get_Stok_Giris_Cikis("WHERE Stk_Id=" + v.StkId).Select(s => s.GcKodu + ":" + s.Miktar + ":" + s.Maliyet));
        }

        [Fact]
        public void Cost_by_fifo_lifo_and_average()
        {
            // A local function, so that each case starts from a fresh list.
            List<MaliyetTablo> Liste() => new List<MaliyetTablo>
            {
                new MaliyetTablo { Tarih = T, GcKodu = "G", Islem = "Alış Faturası", Miktar = 10, Maliyet = 8 },
                new MaliyetTablo { Tarih = T.AddDays(1), GcKodu = "G", Islem = "Alış Faturası", Miktar = 10, Maliyet = 10 },
                new MaliyetTablo { Tarih = T.AddDays(2), GcKodu = "C", Islem = "Satış Faturası", Miktar = 15, Maliyet = 12 },
            };
            // Purchases of 10 at 8 and 10 at 10, then 15 sold. FIFO sells 10 at 8 and 5 at 10,
            // leaving 5 at 10, so the cost is 10. LIFO sells 10 at 10 and 5 at 8, leaving 5 at 8,
            // so the cost is 8. The average is (80 + 100) / 20 = 9.
            Assert.Equal(10, cek.Get_Maliyet(Liste(), "Fifo"));
            Assert.Equal(8, cek.Get_Maliyet(Liste(), "Lifo"));
            Assert.Equal(9, cek.Get_Maliyet(Liste(), "Orta"));
            // A purchase after the one partly sold is counted in full.
            var sonra = Liste();
            sonra.Add(new MaliyetTablo { Tarih = T.AddDays(3), GcKodu = "G", Islem = "Alış Faturası", Miktar = 10, Maliyet = 12 });
            // FIFO leaves 5 at 10 plus the later 10 at 12: 50 + 120 = 170 over 15 units; LIFO's
            // 130 is 10 at 8 plus 5 at 10.
            Assert.Equal((170 / 15.0, 130 / 15.0), (cek.Get_Maliyet(sonra, "Fifo"), cek.Get_Maliyet(sonra, "Lifo")));
            // A sales return goes back onto the first purchase before it.
            var iade = Liste();
            iade.Add(new MaliyetTablo { Tarih = T.AddDays(3), GcKodu = "G", Islem = "Satıştan İade", Miktar = 10, Maliyet = 12 });
            // The 10 returned units take the first purchase's cost of 8, giving 20 at 8 and 10 at
            // 10: 260 / 30, about 8.67, compared to six places.
            Assert.Equal((8 * 20 + 10 * 10) / 30.0, cek.Get_Maliyet(iade, "Orta"), 6);
        }

        [Fact]
        public void Depolar_screen_lists_adds_and_deletes_unused_warehouses()
        {
            var f = Vt.Firma();
            // A transfer out of warehouse 1 gives it movements, which blocks its deletion below.
            Ekle($"F{f.Id}_{D}_Depo_Hareket_Baslik", new { BelgeNo = "D1", SevkTarihi = T, KaynakDepoId = 1, HedefDepoId = 99 });
            using (var ekran = new CekirdekLib.Ekranlar.Depolar())
            {
                // The screen's private fields and handlers are reached by reflection, and each
                // handler gets the screen itself as sender.
                T Alan<T>(string ad) => (T)typeof(CekirdekLib.Ekranlar.Depolar).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ekran);
                void Cagir(string ad, object e) => typeof(CekirdekLib.Ekranlar.Depolar).GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ekran, new[] { ekran, e });
                ekran.Show();
                var depo = Alan<List<Tab_Depo>>("Depo");
                Assert.Equal("MERKEZ", depo.Single().DepoAdi);
                Cagir("Depolar_KeyDown", new KeyEventArgs(Keys.Insert));
                // A second Insert adds no further row while the blank one is unsaved; the blank
                // row has Id -1 until it is saved.
                Cagir("Depolar_KeyDown", new KeyEventArgs(Keys.Insert));
                Assert.Equal(-1, depo.Single(s => s.DepoAdi == "").Id);
                // Saving while the blank row has no name or code is refused with a message.
                Assert.Equal(new[] { "Depo Kodu ya da Depo Adı girilmedi" }, Mesajlar(() => Cagir("bKaydet_Click", EventArgs.Empty)));
                depo[1].DepoAdi = "ŞB"; depo[1].DepoAdresi = "Şube";
                Assert.Equal(new[] { "Kayıt İşlemi Başarılı" }, Mesajlar(() => Cagir("bKaydet_Click", EventArgs.Empty)));
                Assert.Equal("Şube", cek.Get_Depo(f.Id, "where DepoAdi='ŞB'").Single().DepoAdresi);
                var grid = Alan<DevExpress.XtraGrid.Views.Grid.GridView>("gView");
                grid.FocusedRowHandle = 0;
                // Row 0 is warehouse 1, which is refused because a transfer uses it; row 1, the
                // one just saved, is deleted from the database and from the screen's list.
                Assert.Equal(new[] { "Bu depo silinemez.. \nDepoya ait hareketler mevcut!" }, Mesajlar(() => Cagir("gControl_KeyDown", new KeyEventArgs(Keys.Control | Keys.Delete))));
                grid.FocusedRowHandle = 1;
                Assert.Equal(new[] { "Silme İşlemi Başarılı" }, Mesajlar(() => Cagir("gControl_KeyDown", new KeyEventArgs(Keys.Control | Keys.Delete))));
                Assert.Equal(new[] { "MERKEZ" }, cek.Get_Depo(f.Id).Select(s => s.DepoAdi));
                Assert.Single(depo);
            }
        }

        [Fact]
        public void Account_queries_statement_and_price_agreements()
        {
            var v = Hazirla(); int F = v.F; string P = $"F{F}_{D}_";
            int tah = Ekle(P + "Cari_Hareket_Baslik", new { Cari_Id = v.Cari, GC_Kodu = "G", Belge_No = "T1", Belge_Tarihi = T.AddDays(2), BelgeToplam = 50.0, Para_Birimi = 1, Doviz_Kuru = 1.0, Izahat = "Tahsilat", KullaniciId = 1, Aktarim_Kilit = true });
            int cek1 = Ekle(P + "Cari_Hareket", new { BelgeId = tah, Cari_Id = v.Cari, BankaId = -1, KasaId = -1, Islem = "Çek", Aciklama = "C-1;Ziraat", Tutar = 50.0, Vade_Tarihi = T.AddDays(30) });
            int ev = Ekle(P + "Evrak_Baslik", new { Cari_Id = v.Cari, GC_Kodu = "C", Belge_No = "E1", Belge_Tarihi = T.AddDays(3), BelgeToplam = 20.0, Para_Birimi = 1, Doviz_Kuru = 1.0, Izahat = "Ciro" });
            Ekle(P + "Evrak_Hareket", new { BelgeId = ev, HareketId = cek1, Islem = "Ciro", Tutar = 20.0 });
            Ekle($"F{F}_FiyatAnlasma", new { CariId = v.Cari, BirimId = v.KoliId, Turu = 1, ATarih = T, BTarih = T.AddDays(5), Fiyat = 130.0, StokAdi = "Elma Koli", KdvDahil = false, Para_Birimi = 1 });
            Ekle($"F{F}_Musteri_Karti", new { Kodu = "MK1", CariId = v.Cari });
            // The SQL from Sql_Cari_Veri_Guncelle is a format string filled in with firm and
            // period; here it must affect 3 rows.
            Assert.Equal(3, cek.Sql_Sorgu_Run(string.Format(cek.Sql_Cari_Veri_Guncelle(), F, D)));

            // Debit (C): sale 30 + endorsement 20; credit (G): purchase 96 + collection 50.
            var c = cek.Get_Cari(F, D, "WHERE Id=" + v.Cari).Single();
            // Bakiye is Alacak − Borc: 146 − 50 = 96; SonIslemTarihi is the latest document's
            // date, that of the endorsement.
            Assert.Equal((50.0, 146.0, 96.0, T.AddDays(3)), (c.Borc, c.Alacak, c.Bakiye, c.SonIslemTarihi));
            // With the fourth argument true, Bakiye comes back as 0.
            Assert.Equal((0.0, "ali@example.com"), (cek.Get_Cari(F, D, "WHERE Id=" + v.Cari, true).Single().Bakiye, cek.Get_Cari_Kart(F, "where Kodu='C1'").Single().Eposta));
            Assert.Equal(96.0, cek.Get_Cari_Devir_Bakiye(F, D).Single().Bakiye);
            var anl = cek.Get_FiyatAnlasma("WHERE CariId=" + v.Cari).Single();
            // The agreement on the box unit resolves to that unit's name and the card's Id.
            Assert.Equal(("KOLI", v.StkId, 130.0, "Elma Koli"), (anl.BirimAdi, anl.StokId, anl.Fiyat, anl.StokAdi));
            var bas = cek.Get_Cari_Hareket_Baslik(F, D, "WHERE Cari_Id=" + v.Cari).Single();
            Assert.Equal(("T1", 50.0, cek.Get_Kullanici(1).Single().KullaniciKodu), (bas.BelgeNo, bas.BelgeToplam, bas.KullaniciKodu));
            var h = cek.Get_Cari_Hareket(F, D, "WHERE BelgeId=" + tah).Single();
            // The check line shows the endorsement's Islem as Durum, and its Aciklama splits at
            // the semicolon into document number and bank name.
            Assert.Equal(("Ciro", "C-1", "Ziraat", "Ali", 50.0, "G"), (h.Durum, h.EvrakNo, h.BankaAdi, h.CariAdi, h.DovizTutar, h.GC_Kodu));
            // BankaAdi keeps only the text after the semicolon, and it is empty when never set.
            Assert.Equal(("Ziraat", ""), (new Evrak_Listesi { BankaAdi = "C-1;Ziraat" }.BankaAdi, new Evrak_Listesi().BankaAdi));
            var ed = cek.Get_Evrak_Devir(F, D, v.Cari).Single();
            // The check's 50, less the 20 endorsed, leaves 30 to carry over.
            Assert.Equal(("Çek", 30.0, T.AddDays(30)), (ed.Islem, ed.Tutar, ed.Vade_Tarihi));
            var eh = cek.GetCari_Evrak_Hareket().Single();
            // Aciklama appends the check's due date after the check text.
            Assert.Equal((ev, v.Cari, 50.0, 30.0, "C-1;Ziraat / 04.04.2026"), (eh.Id, eh.CariId, eh.EvTut, eh.KalEvTut, eh.Aciklama));
            var ekstre = cek.Rapor_HesapEkstresi(F, D, "WHERE Cari_Id=" + v.Cari + " ORDER BY Belge_Tarihi");
            // Each entry is tagged with its source in Yer, and G documents are positive while C
            // documents are negative: purchase +96, sale −30, collection +50, endorsement −20.
            Assert.Equal(new[] { "Stok:96", "Stok:-30", "Cari:50", "Evrak:-20" }, ekstre.Select(s => s.Yer + ":" + Math.Round(s.Tutar, 2)));
            // True for the collection, whose Aktarim_Kilit is set; false for the purchase.
            Assert.True(cek.Kontrol_ArkaOfis_Aktarim(tah, 1));
            Assert.False(cek.Kontrol_ArkaOfis_Aktarim(v.Alis, 2));
            Assert.Equal(v.Cari, cek.Get_MusteriKarti(F, "WHERE Kodu='MK1'").Single().CariId);
            // Each account gets its own last date, though another account's document is later.
            int veli = Ekle($"F{F}_Cari_Kart", new { Kodu = "C2", Adi = "Veli", KayitTarihi = T, Para_Birimi = 1, Durum = true });
            Ekle(P + "Evrak_Baslik", new { Cari_Id = veli, GC_Kodu = "C", Belge_No = "E2", Belge_Tarihi = T.AddDays(5), BelgeToplam = 5.0, Para_Birimi = 1, Doviz_Kuru = 1.0, Izahat = "Ciro" });
            Assert.Equal(new[] { T.AddDays(3), T.AddDays(5) }, cek.Get_Cari(F, D, $"WHERE Id IN ({v.Cari},{veli}) ORDER BY Id").Select(s => s.SonIslemTarihi));
        }

        [Fact]
        public void Cash_bank_and_expense_queries()
        {
            var v = Hazirla(); int F = v.F; string P = $"F{F}_{D}_";
            int banka = Ekle($"F{F}_Banka_Kart", new { Banka_Kodu = "B1", Banka_Adi = "Ziraat" });
            Ekle($"F{F}_Kasa_Islem_Tanimlari", new { Islem = "Kira", GC_Kodu = "C" });
            Ekle(P + "Kasa_Hareket", new { KasaId = 1, BelgeId = -1, Cari_Id = v.Cari, Transfer_KasaId = -1, KullaniciId = 1, Islem = "Kira", Aciklama = "Mart", GC_Kodu = "C", Tutar = 100.0, Tarih = T, Para_Birimi = 1, DovizKuru = 1.0 });
            Ekle(P + "Gider_Hareket", new { ExId = "G1", Alacak_HesapTuru = 1, Alacak_HesapId = 1, Borc_HesapTuru = 2, Borc_HesapId = v.Cari, IslemTarihi = T, OzelKod1 = "Ofis", Aciklama = "Kırtasiye", Islem = "Gider", Tutar = 40.0, KasaId = 1, BankaId = -1, KullaniciId = 1 });
            int bh = Ekle(P + "Banka_Hareket_Baslik", new { Belge_No = "BH1", Belge_Tarihi = T, Belge_OK1 = "Banka", Aciklama = "Yatırma" });
            Ekle(P + "Banka_Hareket", new { BelgeId = bh, HesapId = banka, KasaId = -1, Islem = "Para Yatırma", GC_Kodu = "G", Komisyon = 5.0, Tutar = 500.0 });
            Ekle(P + "Banka_Hareket", new { BelgeId = bh, HesapId = banka, KasaId = -1, Islem = "Masraf", GC_Kodu = "C", Komisyon = 0.0, Tutar = 15.0 });
            int vh = Ekle(P + "Cari_Hareket_Baslik", new { Cari_Id = v.Cari, GC_Kodu = "G", Belge_No = "V1", Belge_Tarihi = T, BelgeToplam = 70.0, Para_Birimi = 1, Doviz_Kuru = 1.0, Izahat = "Tahsilat" });
            Ekle(P + "Cari_Hareket", new { BelgeId = vh, Cari_Id = v.Cari, BankaId = banka, KasaId = -1, Islem = "Visa", Tutar = 70.0 });
            Ekle(P + "Kambiyo", new { CariId = v.Cari, BelgeNo = "K1", Belge_Tarihi = T, Kaynak_Kur = 1.0, Kaynak_Para_Birimi = 1, Hedef_Kur = 30.0, Hedef_Para_Birimi = 2, Miktar = 10.0, Tutar = 300.0 });

            Assert.Equal(("MERKEZ KASA", "TL"), cek.Get_Kasa(F).Select(s => (s.KasaAdi, s.Para_Birimi_Kodu)).Single());
            // Banks and cash registers share one list; a bank row has ErpKasaId -1, and a cash row
            // has Banka -1.
            Assert.Equal(new[] { $"-1:{banka}:Ziraat", "1:-1:MERKEZ KASA" }, cek.Get_Banka_Kasa().Select(s => s.ErpKasaId + ":" + s.Banka + ":" + s.Adi));
            Assert.Equal(("Kira", "C"), cek.Get_Kasa_Islem_Tanimlari(F).Select(s => (s.Islem, s.GC_Kodu)).Single());
            var kh = cek.Get_Kasa_Hareket(F, D).Single();
            Assert.Equal(("MERKEZ KASA", cek.Get_Kullanici(1).Single().KullaniciKodu, v.Cari, 100.0, -1), (kh.KasaAdi, kh.KullaniciKodu, kh.CariId, kh.Tutar, kh.Transfer_KasaId));
            var gh = cek.Get_Gider_Hareket(F, D).Single();
            Assert.Equal(("G1", v.Cari, "Ofis", 40.0), (gh.ExId, gh.Borc_HesapId, gh.OzelKod1, gh.Tutar));
            Assert.Equal(new[] { "Kira" }, cek.Get_GelirGider(F).Select(s => s.Adi));
            // With "Cari" the list holds accounts, each named by its name with its code in
            // parentheses.
            Assert.Contains("Ali ( C1 )", cek.Get_GelirGider(F, "Cari").Select(s => s.Adi));
            // The report gathers the expense row, the bank fee line, the commission of 5 taken
            // from the deposit line, and the cash movement. The expense comes out with G and
            // GELİR, the others with C and GİDER, and the two cash texts are spaced differently.
            Assert.Equal(new[] { "Gider:40:Ali [ C1 ]:KASA [ MERKEZ KASA ]:G:GELİR", "Masraf:15::Ziraat:C:GİDER", "Banka Komisyon:5::Ziraat:C:GİDER", "Kira:100::KASA [MERKEZ KASA]:C:GİDER" },
                cek.Get_Gider_Raporu(F, D).Select(s => s.IslemTuru + ":" + s.Tutar + ":" + s.Cari + ":" + s.OdemeKanali + ":" + s.GcKodu + ":" + s.Tip));
            var visa = cek.Get_Cekim_Listesi(F, D).Single();
            // Only the card payment made through a bank appears, as 70 in and nothing out.
            Assert.Equal(("Ziraat", "Ali", 70.0, 0.0), (visa.BankaAdi, visa.CariAdi, visa.Giren, visa.Cikan));
            var kb = cek.Get_Kambiyo(F, D).Single();
            Assert.Equal(("K1", 2, 30.0, 300.0), (kb.BelgeNo, kb.Hedef_Para_Birimi, kb.Hedef_Kur, kb.Tutar));
        }

        [Fact]
        public void Invoice_lines_totals_quotes_and_pending_slips()
        {
            var v = Hazirla(); int F = v.F; string P = $"F{F}_{D}_";
            Ekle($"F{F}_FiyatAnlasma", new { CariId = v.Cari, BirimId = v.BirimId, Turu = 1, ATarih = T, BTarih = T.AddDays(5), Fiyat = 11.0, StokAdi = "Elma", KdvDahil = false, Para_Birimi = 1 });
            Assert.Equal(new[] { "8690000000005:8", "2000000000008:8", "18690000000002:96" }, cek.Get_Fatura_Stok_Listesi(F).Select(s => s.Barkod + ":" + s.Af_TL));
            var satirlar = cek.Get_Fatura_Stok_Getir(F, D, new List<int> { v.BirimId }, false, 1, 0, 2);
            // One base unit at 12.5 with a quantity of 2 gives a Tutar of 25.
            Assert.Equal((12.5, 25.0, 2.0), (satirlar[0].BirimFiyati, satirlar[0].Tutar, satirlar[0].Birim_Miktar));
            var top = cek.Get_Fatura_Toplam(satirlar, ParaBirimi: 2);
            // 25 plus 20 percent VAT of 5 gives 30; the written total is checked with ParaBirimi 2
            // passed in.
            Assert.Equal((25.0, 5.0, 30.0, "OTUZUSD"), (top.TopAra, top.TopKdv, top.TopGenel, top.YaziylaGenelToplam));
            // There is a single VAT group, at 20 percent on a base of 25.
            Assert.Equal((20.0, 25.0, 5.0), cek.Get_Fatura_Kdv(satirlar).Select(s => (s.Kdv, s.Matrah, s.KdvTutari)).Single());
            // A line of quantity 0 adds nothing to the totals.
            Assert.Equal(30.0, cek.Get_Fatura_Toplam(satirlar.Append(new Tab_Stok_Hareket { Stk_Id = v.StkId, Kdv_Haric_Birim_Fiyati = 5, KdvOrani = 20 }).ToList()).TopGenel);
            // The account's sales price agreement applies within its dates only.
            var istek = new Fatura_Satir_Istek { BirimId = new List<int> { v.BirimId }, Fiyat = 1, Kur = 1, Miktar = 2, Tarih = T.AddDays(1) };
            // At T plus one day, inside the agreement's dates, the price is 11 and 2 units cost
            // 22; at T plus six days the list price of 12.5 returns.
            Assert.Equal((11.0, 22.0), cek.Get_Fatura_Stok_Getir_Yeni(F, D, istek, v.Cari).Select(s => (s.BirimFiyati, s.Tutar)).Single());
            istek.Tarih = T.AddDays(6);
            Assert.Equal(12.5, cek.Get_Fatura_Stok_Getir_Yeni(F, D, istek, v.Cari).Single().BirimFiyati);

            int tk = Ekle(P + "Teklif_Baslik", new { CariId = v.Cari, IslemTarihi = T, IslemNo = "TK1", RevNo = 2, TeklifHazirlayan = "Veli", TeklifYetkili = "Ali", Durumu = 1 });
            Ekle(P + "Teklif_Hareket", new { BelgeId = tk, BirimId = v.BirimId, Hizmet_UrunAciklama = "Elma", Miktar = 2.0, KdvHaricFiyati = 10.0, Kdv = 20.0, Kur = 1.0, ParaBirimi = 1 });
            Assert.Equal(("TK1", 2, "Veli"), cek.Get_Teklif_Baslik(F, D).Select(s => (s.IslemNo, s.RevNo, s.TeklifHazirlayan)).Single());
            Assert.Equal(("Elma", 2.0, 10.0), cek.Get_Teklif_Hareket(F, D, "WHERE BelgeId=" + tk).Select(s => (s.Hizmet_UrunAciklama, s.Miktar, s.KdvHaricFiyati)).Single());
            // TopTeklif is 2 × 10 plus 20 percent VAT, which is 24.
            Assert.Equal(("Ali", 24.0, v.Cari), cek.Get_Teklif_Views(F, D).Select(s => (s.Musteri, Math.Round(s.TopTeklif, 6), s.CariId)).Single());
            Ekle("Tab_Bekleyen_Fis", new { BelgeNo = "BF" + F, Tarih = T, BirimId = v.BirimId, Miktar = 3.0, BirimFiyati = 12.5, CariId = v.Cari, AygitNo = "T1" });
            Ekle("Temp_Satis_Ekrani", new { BelgeNo = "TS" + F, Tarih = T, Islem = 1, BirimId = v.BirimId, Miktar = 1.0, Sira = 1, CariId = v.Cari });
            Assert.Equal((3.0, "T1"), cek.Get_Bekleyen_Fis($"WHERE BelgeNo='BF{F}'").Select(s => (s.Miktar, s.AygitNo)).Single());
            Assert.Equal(v.BirimId, cek.Get_Temp_Satis_Ekrani($"WHERE BelgeNo='TS{F}'").Single().BirimId);
            // A common barcode without a name suffix keeps the card's name.
            Ekle($"F{F}_Stok_Ortak_Barkod", new { Stk_Id = v.StkId, Barkod = "2000000000015" });
            Assert.Equal("Elma", cek.Get_Fatura_Stok_Listesi(F, "WHERE Barkod='2000000000015'").Single().Stk_Adi);
        }

        [Fact]
        public void E_invoice_series_pdf_saved_and_mailed()
        {
            var v = Hazirla(); int F = v.F;
            int s1 = Ekle("Sys_EFaturaSeri", new { FirmaId = F, Seri = "ABC", Aciklama = "e-fatura", BelgeTuru = "EFATURA" });
            int s2 = Ekle("Sys_EFaturaSeri", new { FirmaId = F, Seri = "ABD", Aciklama = "e-fatura 2", BelgeTuru = "EFATURA" });
            // The second series' Id is stored under EFATURA_ plus the firm Id, and that series is
            // the one marked below.
            cek.RegKullanici("EFATURA_" + F, s2.ToString(), true, "HalOtomasyon");
            var seri = cek.Get_EfaturaSeri(F);
            Assert.Equal(new[] { "ABC", "ABD" }, seri.Select(s => s.Seri));
            // The stored series gets the kontrol16 image, and the other series gets bos.
            Assert.Equal(new[] { CekirdekLib.Properties.Resources.bos, CekirdekLib.Properties.Resources.kontrol16 }, seri.Select(s => s.VarsSeri));
            string ettn = Guid.NewGuid().ToString();
            Ekle("GidenFatura", new { BelgeId = v.Satis, FirmaId = F, Donem = D, ETTN = ettn, FaturaNo = "ABC2026000000001", Taslak = false, Turu = "EFATURA", Unvan = "Ali Ltd", Tarih = T, Tutar = 30.0,
                XML = "<Invoice><ID>ABC2026000000001</ID><Tutar>30</Tutar></Invoice>" });
            Assert.Equal(("ABC2026000000001", v.Satis, 30.0), cek.Get_GidenFaturalar(F, D, $"where ETTN='{ettn}'").Select(s => (s.FaturaNo, s.BelgeId, s.Tutar)).Single());
            // A different period code finds none of this period's invoices.
            Assert.Empty(cek.Get_GidenFaturalar(F, "2025"));

            string klasor = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(klasor);
            // A minimal XSLT that prints the invoice's ID and Tutar, so the PDF text can be
            // searched for them.
            File.WriteAllText(Path.Combine(klasor, "efatura.xslt"), "<xsl:stylesheet version='1.0' xmlns:xsl='http://www.w3.org/1999/XSL/Transform'><xsl:template match='/'>"
                + "<html><body><p>Fatura <xsl:value-of select='Invoice/ID'/></p><p>Tutar <xsl:value-of select='Invoice/Tutar'/></p></body></html></xsl:template></xsl:stylesheet>");
            cek.RegKullanici("EFDizany" + F, Path.Combine(klasor, "efatura.xslt"), true);
            // KaydetFaturaPDF asks where to save: the file dialog gets a path and Save.
            string pdf = Path.Combine(klasor, "fatura.pdf");
            Mesajlar(() => cek.KaydetFaturaPDF(ettn), f =>
            {
                // The save dialog is recognised by a combo box holding a .pdf file name; any other
                // form gets false.
                var ad = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".pdf"));
                if (ad == null) return false;
                ad.Text = pdf;
                f.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                return true;
            });
            // ISO-8859-1 maps each byte to one character, so the binary PDF can be searched as
            // text.
            string metin = Encoding.GetEncoding("ISO-8859-1").GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF", metin);
            Assert.Contains("Fatura ABC2026000000001", metin);

            // Mail goes to a local HTTP stub whose port comes from HTTPSTUB_PORT; its log at
            // /_log/mail.jsonl is read back below.
            string http = "http://127.0.0.1:" + Environment.GetEnvironmentVariable("HTTPSTUB_PORT");
            cek.RegKullanici("Eposta_Url", http + "/eposta/eposta.php", true);
            Assert.Equal(new[] { $"E-posta gönderildi: ali@example.com (ABC2026000000001, {ettn}.pdf)" }, Mesajlar(() => cek.GonderFaturaPDF(ettn)));
            // The single log line for this ETTN must carry the recipient, customer, firm, date and
            // amount fields.
            string posta = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(http + "/_log/mail.jsonl").Split('\n').Single(s => s.Contains(ettn));
            foreach (var k in new[] { "\"eposta\":\"ali@example.com\"", "\"musteri\":\"Ali Ltd\"", "\"firma\":\"Test Firması\"", "\"tarih\":\"06.03.2026\"", "\"tutar\":\"30.00 TL\"" })
                Assert.Contains(k, posta);
            // An invoice whose XML does not transform: only the error is shown, and nothing is mailed.
            string bozuk = Guid.NewGuid().ToString();
            Ekle("GidenFatura", new { BelgeId = v.Satis, FirmaId = F, Donem = D, ETTN = bozuk, FaturaNo = "ABC2026000000002", Taslak = false, Turu = "EFATURA", Unvan = "Ali Ltd", Tarih = T, Tutar = 30.0, XML = "<Invoice>" });
            Assert.Single(Mesajlar(() => cek.GonderFaturaPDF(bozuk)));
            Assert.DoesNotContain(bozuk, new WebClient { Encoding = Encoding.UTF8 }.DownloadString(http + "/_log/mail.jsonl"));
        }

        [Fact]
        public void Service_documents_messages_plans_and_resources()
        {
            var v = Hazirla(); int F = v.F;
            int kul = Ekle("Sys_Kullanici", new { KullaniciKodu = "T" + F, Adi = "Usta", Soyadi = "Can" });
            // Two service documents for the account: SV1 with parts, a line, a completion and a
            // message, and SV2 with DurumId 7 and nothing else.
            int sb = Ekle($"F{F}_Servis_Belge", new { CariId = v.Cari, IslemNo = "SV1", Tarih = T, Aciklama = "Ekran", Toplam = 150.0, DurumId = 1, KullaniciId = kul, ServisTuru = 2 });
            Ekle($"F{F}_Servis_Belge", new { CariId = v.Cari, IslemNo = "SV2", Tarih = T, Aciklama = "Teslim", Toplam = 0.0, DurumId = 7, KullaniciId = kul });
            int pk = Ekle($"F{F}_Servis_Parca_Karti", new { Kodu = "P1", Marka = "Acme", Model = "X1", Yil = "2020", BakimTarihi = T, Uyari = true });
            Ekle($"F{F}_Servis_Parca_Listesi", new { BelgeId = sb, ParcaId = pk, Aciklama = "Kablo", Kontrol = "Sağlam", Miktar = 2.0 });
            Ekle($"F{F}_Servis_Parca_Listesi", new { BelgeId = sb, ParcaId = -1, Aciklama = "Vida", Miktar = 4.0 });
            Ekle($"F{F}_Servis_Belge_Hareket", new { BelgeId = sb, BirimId = v.BirimId, Aciklama = "İşçilik", Miktar = 1.0, BirimFiyati = 150.0, Tutar = 150.0, CariId = v.Cari });
            Ekle($"F{F}_Servis_Tamamlanan", new { BelgeId = sb, CariId = v.Cari, KullaniciId = kul, Tarih = T, TeslimAlan = "Ali", Donem = D, Stok_BelgeId = v.Satis });
            Ekle($"F{F}_Servis_Giden_Mesajlar", new { CariId = v.Cari, KullaniciId = kul, MesajTarihi = T, Mesaj = "Cihazınız hazır", Gonderildi = true });

            var b = cek.Get_Servis_Belge("where Id=" + sb).Single();
            // ParcaAciklama joins each part's text with its quantity in parentheses.
            Assert.Equal(("SV1", " Kablo( 2 ), Vida( 4 )", 2, 1), (b.IslemNo, b.ParcaAciklama, b.ServisTuru, b.DurumId));
            // A part linked to a card shows that card's brand, model and code; a part with ParcaId
            // -1 keeps its own text and leaves the card fields empty.
            Assert.Equal(new[] { "Acme X1 ( P1 ):Acme:X1:Sağlam", "Vida:::" }, cek.Get_Servis_Parca_Listesi("where BelgeId=" + sb).Select(s => s.Aciklama + ":" + s.Marka + ":" + s.Model + ":" + s.Kontrol));
            Assert.Equal(("İşçilik", 150.0), cek.Get_Servis_Belge_Hareket("where BelgeId=" + sb).Select(s => (s.Aciklama, s.Tutar)).Single());
            Assert.Equal(("Ali", v.Satis), cek.Get_Servis_Tamamlanan().Select(s => (s.TeslimAlan, s.Stok_BelgeId)).Single());
            Assert.Equal(("Cihazınız hazır", true), cek.Get_Servis_Giden_Mesajlar().Select(s => (s.Mesaj, s.Gonderildi)).Single());
            Assert.Equal(("P1", "Acme", true), cek.Get_Servis_Parca_Karti().Select(s => (s.Kodu, s.Marka, s.Uyari)).Single());
            // Given the account, both documents come back with their status text; with 6 as the
            // second argument and no account, the DurumId 7 document drops out.
            Assert.Equal(new[] { "SV1:İşleme Alındı:Ali", "SV2:Teslim Edildi:Ali" }, cek.GetServiceSQL(0, 10, v.Cari).Select(s => s.IslemNo + ":" + s.Durum + ":" + s.MusteriAdi));
            Assert.Equal(new[] { "SV1" }, cek.GetServiceSQL(0, 6).Select(s => s.IslemNo));
            var rapor = cek.Get_Servis_Report(sb);
            // The report's DataSet holds five named tables, and the parts table has both part
            // rows.
            Assert.Equal(new[] { "Baslik:1", "ParcaListesi:2", "Cari:1", "Teslimat:1", "Hareket:1" }, rapor.Tables.Cast<System.Data.DataTable>().Select(t => t.TableName + ":" + t.Rows.Count));
            // KullaniciAdi joins the user's first and last names with a space.
            Assert.Equal("Usta Can", rapor.Tables["Teslimat"].Rows[0]["KullaniciAdi"]);
        }
    }
}
