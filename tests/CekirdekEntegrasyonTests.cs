/*
 * Integration tests that call CekirdekLib against live databases: its own per-firm tables (named
 * F{firm id}_...), plus two host POS databases that the tests rebuild through Host before each
 * scenario. Stok, Aygit, PosBelge and EnposBelge insert the fixtures. A test first takes a firm id
 * from Vt.Firma(). It then registers the device rows that the import calls look up by PosNo, and
 * checks the results through the library's own Get_ readers. The card-payment and search-dialog
 * tests drive WinForms screens from timers that fire while the library call runs, and
 * Ekran.Mesajlar closes the message boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CekirdekLib;
using Dapper;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Model;
using Xunit;
using static Tests.Ekran;

namespace Tests
{
    /// <summary>The core library's terminal and POS calls (its own tables, the ENPOS and BARKOPOS hosts' databases made here
    /// in the stand-in), price changes with the price-checker file, reports, the search dialog and the error log.</summary>
    public class CekirdekEntegrasyonTests
    {
        readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;
        /// <summary>
        /// Port of the SQL server, from SQLSTUB_PORT or else 14330. It goes into the device
        /// connection string, the BARKOPOS server address and the written config.ini, so all three
        /// reach the same server.
        /// </summary>
        static readonly string Port = Environment.GetEnvironmentVariable("SQLSTUB_PORT") ?? "14330";

        /// <summary>Runs each statement on the named database (a host program's); throws on failure.</summary>
        void Host(string vt, params string[] komutlar)
        {
            // Opens one connection from cek.Baglanti for the named database and runs the
            // statements in order with Dapper's Execute. The first failing statement throws and
            // the later ones are not run; the connection is disposed either way.
            using (var cnn = cek.Baglanti(vt)) foreach (var k in komutlar) cnn.Execute(k);
        }

        /// <summary>
        /// Builds an unsaved stock card (Id and Stk_Id -1) with one barcode and price. The name is
        /// the code plus " ÜRÜN", Ok1 is "MEYVE" and KDV is 20, included; later assertions read
        /// these back, e.g. "ELMA ÜRÜN" in reports and "MEYVE" in the report's Ok1.
        /// </summary>
        static Stoklar Stok(string kod, string barkod, double fiyat, string birim = "ADET") => new Stoklar
        {
            Id = -1, Stk_Id = -1, Stk_Kodu = kod, Stk_Adi = kod + " ÜRÜN", Barkod = barkod, BirimAdi = birim, BirimCarpan = 1, Dept_Id = 1, SatisFiyati1 = fiyat,
            Durum = true, KdvDahil = true, KdvOrani = 20, Sf1_ParaBirimi = 1, Para_Birimi = 1, Brkd_Tipi = "EAN-13", Stk_Tipi = "Emtia", Ok1 = "MEYVE",
            KayitTarihi = DateTime.Now, DuzenlemeTarihi = DateTime.Now, FiyatDegisimTarihi = DateTime.Now
        };

        /// <summary>
        /// Inserts a communication device row and returns Sql_Run's result, which the first test
        /// passes on as the device id. Kod packs server;user;password;database;port, and
        /// Get_Aygit_Baglanti_Bilgisi is checked to split it back into those fields.
        /// </summary>
        int Aygit(string posNo, string adi = "Asistan") => cek.Sql_Run(new Tab_Haberlesme
        {
            Id = -1, AygitAdi = adi, PosNo = posNo, DepoId = 1, KasaId = 1, Kod = "127.0.0.1;sa;x;INTER_BOS;" + Port, Gramaj = "27", Adet = "28", Kisayol = "OK1", Ciro = 5
        });

        /// <summary>The ENPOS host database INTER_BOS: just the tables and procedures the calls read or write.</summary>
        void Enpos()
        {
            // Each entry is "TABLE (columns)", so its first space-separated word is the table
            // name, which is dropped before the table is created again. Birim_No in POS_URUN is
            // the only NOT NULL column among these tables.
            string[] tablolar = {
                "POS_VERGI (Dep_No int, Ad nvarchar(50), Oran float)", "SERVER_COMPANY (SERVERCOMPANYID smallint, ISDELETED bit)",
                "SERVER_REGION (SERVERREGIONID int, ISDELETED bit)",
                "SERVER_AFFILIATE (SERVERAFFILIATEID int, SERVERCOMPANYID smallint, SERVERREGIONID int, AFFILIATENO int, NAME nvarchar(100), ISDELETED bit)",
                "SERVER_CASHREGISTER (SERVERCASHREGISTERID int, SERVERCOMPANYID smallint, SERVERAFFILIATEID int, CASHREGISTERNO int, REGISTERCODE nvarchar(20), TYPE int, LASTSIGNAL datetime, ISDELETED bit, ISPASSIVE bit)",
                "BELGE (Belge_ID nvarchar(50), Sicil_No nvarchar(20), SERVERCOMPANYID smallint, BELGETARIH datetime, Toplam float, CASHTOTAL float, CREDITTOTAL float, DISCOUNTTOTAL float, CANCELTOTAL float, Iptal int)",
                "HAREKET (Belge_ID nvarchar(50), Barkod nvarchar(50), Urun_Adi nvarchar(100), Adet float, Fiyat float, Kdv float, Ind_Miktar float, Iptal int, Tarih datetime)",
                "POS_ETIKET_GRUP (ID int, Grup_Sira int, Grup_Adi nvarchar(20))", "POS_BIRIM (Birim_No int, Birim nvarchar(20), Alt_Birim bit, Kayit_Tarihi datetime, SERVERCOMPANYID int)",
                "POS_URUN (URUNID int, PLUNO nvarchar(20), Stok_Kodu nvarchar(20), Tart bit, Urun_Adi nvarchar(60), Dep_No int, SERVERCOMPANYID int, Birim nvarchar(20), Birim_No int NOT NULL, Kayit_Tarihi datetime, Toptan_Dep int, Fiyat_No int, Gecerlilik int, Secim_Flags int, Ind_Oran float, Puansiz bit, Promosuz bit)",
                "POS_BARKOD (Barkod nvarchar(50), Birim_No int, Secim_Flags int, SERVERCOMPANYID int, Stok_Kodu nvarchar(20), Kayit_Tarihi datetime, Tart bit)",
                "POS_URUNFIYAT (SERVERCOMPANYID int, Stok_Kodu nvarchar(20), URUNID int, Sube_No int, Birim_No int, Fiyat_No int, Fiyat float, Toptan_Fiyat float, Kayit_Tarihi datetime)" };
            // For "POS_VERGI (Dep_No int, ...)", Split(' ')[0] gives "POS_VERGI", which yields
            // "DROP TABLE IF EXISTS POS_VERGI; CREATE TABLE POS_VERGI (Dep_No int, ...)". Every
            // run therefore starts from empty tables.
            Host("INTER_BOS", tablolar.Select(t => "DROP TABLE IF EXISTS " + t.Split(' ')[0] + "; CREATE TABLE " + t).ToArray());
            // The two procedures append the caller's text, e.g. "where Sicil_No='S1'", to a SELECT
            // run with EXEC, and the receipt query exposes BELGETARIH as both Satis_Tarihi and
            // Tarih. The seed rows give one tax rate of 20 and one register: number 3, code 'S1',
            // in affiliate 'MAĞAZA', which Get_ENPOS_KASALAR shows as "3 [S1]".
            Host("INTER_BOS", "CREATE OR ALTER PROCEDURE GetENPOSBELGE @whereSql nvarchar(max) AS BEGIN EXEC('SELECT * FROM (SELECT Belge_ID, Sicil_No, Toplam, Iptal, BELGETARIH Satis_Tarihi, BELGETARIH Tarih, CASHTOTAL, CREDITTOTAL FROM BELGE) T ' + @whereSql) END",
                "CREATE OR ALTER PROCEDURE GetENPOSHAREKET @whereSql nvarchar(max) AS BEGIN EXEC('SELECT * FROM HAREKET ' + @whereSql) END",
                "INSERT INTO POS_VERGI VALUES (1, 'KDV 20', 20); INSERT INTO SERVER_COMPANY VALUES (1, 0); INSERT INTO SERVER_REGION VALUES (1, 0)",
                "INSERT INTO SERVER_AFFILIATE VALUES (1, 1, 1, 1, 'MAĞAZA', 0); INSERT INTO SERVER_CASHREGISTER VALUES (1, 1, 1, 3, 'S1', 2, NULL, 0, NULL)");
        }

        /// <summary>An ENPOS receipt of one line.</summary>
        void EnposBelge(string id, string barkod, double adet, double fiyat, int iptal = 0) => Host("INTER_BOS",
            $"INSERT INTO BELGE VALUES ('{id}', 'S1', 1, @T, {adet * fiyat}, {adet * fiyat}, 0, 0, 0, {iptal}); INSERT INTO HAREKET VALUES ('{id}', '{barkod}', 'ELMA', {adet}, {fiyat}, 20, 0, 0, @T)".Replace("@T", "'" + DateTime.Today.ToString("yyyy-MM-dd") + "'"));

        /// <summary>
        /// Turns "type:name name ..." groups into a column list: Kolonlar("bit:Aktif LotTakip",
        /// "datetime:Tarih") gives "Aktif bit, LotTakip bit, Tarih datetime". The type part must
        /// hold no space, because everything after the colon is split on spaces into names.
        /// </summary>
        static string Kolonlar(params string[] tipAdlar) => string.Join(", ", tipAdlar.SelectMany(t => t.Split(':')[1].Split(' ').Select(a => a + " " + t.Split(':')[0])));

        /// <summary>The BARKOPOS host database: the three tables its calls read and write, with every column they read.</summary>
        void Barkopos() => Host("BARKOPOS", "DROP TABLE IF EXISTS URUN_BIRIMLER; CREATE TABLE URUN_BIRIMLER (Id int IDENTITY(1,1) PRIMARY KEY, BirimAdi nvarchar(50), MiktarSor bit)",
            "DROP TABLE IF EXISTS URUNLER; CREATE TABLE URUNLER (Id int IDENTITY(1,1) PRIMARY KEY, " + Kolonlar("int:Birim_Id Alis_KDV Satis_KDV Grup_Id Para_Birimi_Id MinimumStok Sube_Id Maximum_Stok Kart_Turu KayitKullaniciId GuncellemeKullaniciId Minimum_Kar_Orani Maximum_Kar_Orani Kar_Orani Fiyat_GuncellemeKullaniciId Barkod_Yazdirma_Kullanici_Id Maliyet_Guncelleme_Kullanici_Id Maksimum_Satir_Miktar Maksimum_Satis_Miktar",
                "float:Alis_Fiyat Satis_Fiyat Puan_Oran Indirim_Oran NetAlisFiyat AlisIndirimOran Onay_Bekleyen_Fiyat", "bit:Aktif SeriNoTakip LotTakip OtomatikIndirimAktif",
                "datetime:KayitTarih GuncellemeTarih Fiyat_GuncellemeTarih Barkod_Yazdirma_Tarih Maliyet_Guncelleme_Tarih",
                "nvarchar(100):StokKod Barkod UrunAdi AlternatifUrunAdi Alan1 Alan2 Alan3 Alan4 Renk Beden Uretici Marka Model RafNo Raf_Omru PLU_No MuhasebeKodu En Boy Yukseklik Hacim Agirlik EskiKodu ResimYolu Mensei KDV_Muafiyet_Kodu") + ")",
            "DROP TABLE IF EXISTS URUN_HAREKETLERI; CREATE TABLE URUN_HAREKETLERI (Id int IDENTITY(1,1) PRIMARY KEY, " + Kolonlar("int:Evrak_Id Urun_Id Evrak_Birim_Id Ana_Birim_Id Depo_Id Kdv_Oran Sube_Id Plasiyer_Id Doviz_Cinsi_Id Recete_Id SorumlulukMerkezi_Id Beden_Id",
                "float:Evrak_Miktar Ana_Miktar Ana_Fiyat Orj_Fiyat Orj_Maliyet Kdv_Tutar Iskonto_Tutar Kur Orj_Fiyat_VergiDahil Ana_Fiyat_VergiDahil Fifo_Maliyet Lifo_Maliyet Ortalama_Maliyet Karsilanan_Miktar",
                "bit:IskontoKDVDahil", "datetime:Tarih", "nvarchar(100):Barkod StokKodu Satir_Aciklama Satir_Isim Fifo_Evrak_Id Iskonto_Oran KDV_Muafiyet_Kodu") + ")");

        /// <summary>A sales document of one line in the program's own POS tables (kredi of it paid by card); returns its BelgeId.</summary>
        string PosBelge(string kasaNo, string barkod, double miktar, double fiyat, double kredi = 0)
        {
            // Guid in "N" format (32 hex digits, no dashes), so each call makes a distinct
            // BelgeId.
            string id = Guid.NewGuid().ToString("N");
            // Cash is the total less the card part: PosBelge("K7", b, 3, 10, 20) stores Toplam 30,
            // Nakit 10 and Kredi 20. LocalBelgeId -1 marks a document with no invoice yet, and the
            // import tests expect it to stay -1 when the till has no device row.
            cek.Sql_Run(new POS_BELGE { Id = -1, BelgeId = id, KasaNo = kasaNo, Toplam = miktar * fiyat, Nakit = miktar * fiyat - kredi, Kredi = kredi, LocalBelgeId = -1, Donem = "2026", BelgeTipi = "Satış", Kullanici = "", Tarih = DateTime.Today });
            // A single line whose Tutar equals the document's Toplam; its Tarih is left unset.
            cek.Sql_Run(new POS_HAREKET { Id = -1, BelgeId = id, Barkod = barkod, UrunAdi = "ÜRÜN", Miktar = miktar, Fiyat = fiyat, Tutar = miktar * fiyat, Kdv = 20 });
            return id;
        }

        /// <summary>
        /// Covers only the library's own tables: the device listing and its connection fields, the
        /// till product list built from stock cards and unit rows, a message to a till, a POS
        /// document, and an import link.
        /// </summary>
        [Fact]
        public void Own_devices_pos_tables_and_messages()
        {
            var f = Vt.Firma();
            int aygit = Aygit("K1");
            var a = cek.Get_Aygit_Listesi(f.Id, "where PosNo='K1'").Single();
            // DepoId 1 is listed under the depot name "MERKEZ"; Gramaj and Ciro come back as
            // stored.
            Assert.Equal(("MERKEZ", "27", 5.0), (a.DepoAdi, a.Gramaj, a.Ciro));
            var istek = cek.Get_Aygit_Baglanti_Bilgisi(aygit);
            Assert.Equal(("127.0.0.1", "sa", "INTER_BOS", Port), (istek.Sunucu, istek.Kullanici, istek.Vt, istek.Port));
            // ExBaglanti must open a connection from the parsed fields, which shows that the
            // packed Kod reaches the server.
            using (var c = cek.ExBaglanti(istek)) Assert.Equal(ConnectionState.Open, c.State);

            cek.Sql_Run(Stok("ELMA", "8690000000011", 12.5), "I");
            // A second unit for Stk_Id 1 (ELMA): a box of 10 priced 120, with its own barcode
            // "2869".
            cek.Sql_Sorgu_Run($"INSERT INTO F{f.Id}_Stok_Birim (Stk_Id, BirimAdi, BirimCarpan, Barkod, SatisFiyati1) VALUES (1, 'KOLİ', 10, '2869', 120)");
            cek.Sql_Run(Stok("ARMUT", "8690000000028", 9), "I");
            int mesaj = cek.MesajGonder("K1");
            // MesajGonder returns the new message's id; the message is addressed to K1 and Alindi
            // starts at 0.
            Assert.Equal(("K1", 0), cek.Get_POS_MESAJ("where Id=" + mesaj).Select(s => (s.KasaNo, s.Alindi)).Single());
            var u = cek.Get_POS_URUNLER("ORDER BY Barkod");
            // One row per barcode, unit barcodes included, with UrunId "SK" plus the stock id and
            // the unit multiplier as Carpan. Sorted as strings, "2869" comes before the 869...
            // barcodes.
            Assert.Equal(new[] { ("2869", 120.0, "SK1", 10.0), ("8690000000011", 12.5, "SK1", 1.0), ("8690000000028", 9.0, "SK2", 1.0) }, u.Select(s => (s.Barkod, s.Fiyat, s.UrunId, s.Carpan)));

            string belge = PosBelge("K1", "8690000000011", 2, 12.5);
            // Toplam is miktar × fiyat = 2 × 12.5 = 25.
            Assert.Equal(25, cek.Get_POS_BELGE("where BelgeId='" + belge + "'").Single().Toplam);
            // PosBelge gives the line no Tarih, yet today's date is read back for it.
            Assert.Equal(DateTime.Today, cek.Get_POS_HAREKET("where BelgeId='" + belge + "'").Single().Tarih);
            cek.Sql_Run(new Haberlesme_Aktarim { Id = -1, BelgeId = belge, LocalBelgeId = 7 });
            // Get_Aktarim reads back the link row just written, keyed by the POS BelgeId.
            Assert.Equal(7, cek.Get_Aktarim(f.Id, "2026", "BelgeId='" + belge + "'").Single().LocalBelgeId);
        }

        /// <summary>
        /// Covers ENPOS: reads of the host's tax, register and turnover; the product transfer in
        /// unit, product, barcode, price order; and the sales import into invoices, links and
        /// account movements.
        /// </summary>
        [Fact]
        public void Enpos_host_reads_product_transfer_and_sales_import()
        {
            var f = Vt.Firma();
            Enpos();
            Aygit("E1", "Enpos");
            cek.Sql_Run(Stok("ELMA", "8690000000011", 12.5), "I");
            // Special-code rows OK1 → MEYVE and OK2 → KOLİ. The label group written later for
            // Kisayol "OK1" is read back as "MEYVE".
            cek.Sql_Sorgu_Run($"INSERT INTO F{f.Id}_Ozel_Kodlar (Modul, Kod_Adi, Ozel_Kodu) VALUES (1, 'OK1', 'MEYVE'); INSERT INTO F{f.Id}_Ozel_Kodlar (Modul, Kod_Adi, Ozel_Kodu) VALUES (1, 'OK2', 'KOLİ')");
            EnposBelge("E-1", "8690000000011", 2, 12.5);
            // E-2 is cancelled (Iptal 1), and it is left out of the turnover and the invoice
            // below.
            EnposBelge("E-2", "8690000000011", 1, 12.5, 1);

            Assert.Equal(20, cek.Get_ENPOS_Vergi().Single().Oran);
            Assert.Equal(("3 [S1]", "MAĞAZA"), cek.Get_ENPOS_KASALAR().Select(s => (s.DISPLAY, s.NAME)).Single());
            // Only E-1 counts: 2 × 12.5 = 25; the cancelled E-2's 12.5 is not added.
            Assert.Equal(25, cek.Get_ENPOS_Ciro_Toplam());
            // For this ENPOS device the listing shows the host's turnover of 25, not the Ciro of 5
            // that Aygit stored.
            Assert.Equal(25, cek.Get_Aygit_Listesi(f.Id, "where PosNo='E1'").Single().Ciro);
            // ENPOS_SET_URUNLER builds the unit, product, barcode and price lists from the current
            // stock cards; at this point only ADET is in use.
            var gonder = cek.ENPOS_SET_URUNLER();
            Assert.Equal("ADET", gonder.POS_BIRIM.Single().Birim);
            cek.ENPOS_SQL_YAZ(gonder.POS_BIRIM, "birim");
            cek.ENPOS_SQL_YAZ(gonder.POS_URUN, "urun");
            cek.ENPOS_SQL_YAZ(gonder.POS_BARKOD, "barkod");
            cek.ENPOS_SQL_YAZ(gonder.POS_URUN_FIYAT, "fiyat");
            // The "kisayolgrup" write takes the group from the device's Kisayol. "ugonder" runs
            // the given statement on the host as it stands.
            cek.ENPOS_SQL_YAZ(new Tab_Haberlesme { Kisayol = "OK1" }, "kisayolgrup");
            cek.ENPOS_SQL_YAZ("UPDATE POS_URUN SET Puansiz = 1", "ugonder");
            var urun = cek.Sql_Tablo_Getir("SELECT U.Stok_Kodu, U.Urun_Adi, U.Birim_No, U.Dep_No, U.Puansiz, B.Barkod, F.Fiyat FROM POS_URUN U INNER JOIN POS_BARKOD B ON B.Stok_Kodu = U.Stok_Kodu INNER JOIN POS_URUNFIYAT F ON F.Stok_Kodu = U.Stok_Kodu", "INTER_BOS");
            // The till's stock code is "S_" plus the stock id, and the name comes back with a
            // trailing space. Puansiz is true because of the "ugonder" statement.
            Assert.Equal(new object[] { "S_1", "ELMA ÜRÜN ", 1, 1, true, "8690000000011", 12.5 }, urun.Rows.Cast<DataRow>().Single().ItemArray);
            // A product in a unit the till lacks fails the batch: false, and the till keeps the products it had.
            cek.Sql_Run(Stok("KAVUN", "8690000000035", 30, "KG"), "I");
            Assert.False(cek.ENPOS_SQL_YAZ(gonder.POS_URUN, "urun"));
            Assert.Equal(1, cek.Sql_Tablo_Getir("SELECT * FROM POS_URUN", "INTER_BOS").Rows.Count);
            // One label group, named from OK1's special code and numbered 1.
            Assert.Equal(("MEYVE", 1), cek.Get_ENPOS_ETIKET_GRUP("ORDER BY ID").Select(s => (s.Grup_Adi, s.Grup_Sira)).Single());

            // Before import, both receipts report Durum false, whether cancelled or not.
            Assert.Equal(new[] { ("E-1", false), ("E-2", false) }, cek.Get_ENPOS_BELGE("Sicil_No='S1'").Select(s => (s.Belge_ID, s.Durum)));
            Assert.Equal(2, cek.GetENPOSHAREKET("Belge_ID='E-1'").Single().Adet);
            cek.ENPOS_SatislariIceriAl("Sicil_No='S1'", "YOK"); // no device YOK: nothing is imported, the documents wait
            cek.ENPOS_SatislariIceriAl("Sicil_No='S1'", "E1");
            // Only E-1 became an invoice, so Single finds exactly one.
            var fatura = cek.Get_Stok_Hareket_Baslik(f.Id, "2026", "where Izahat='Satış Faturası'").Single();
            Assert.Equal(25, fatura.BelgeToplam, 2);
            Assert.Equal(2, cek.Get_Stok_Hareket(f.Id, "2026", "where BelgeId=" + fatura.Id).Single().Miktar);
            // The bulk link lookup for both receipts finds only E-1's link.
            Assert.Equal(fatura.Id, cek.Get_Aktarim_Toplu(f.Id, "2026", new[] { "E-1", "E-2" }.ToList()).Single().LocalBelgeId);
            Assert.Equal((true, fatura.Id), cek.Get_ENPOS_BELGE("Belge_ID='E-1'").Select(s => (s.Durum, s.LocalBelgeId)).Single());
            // The import also writes one account movement header of 25.
            Assert.Equal(25, cek.Get_Cari_Hareket_Baslik(f.Id, "2026").Single().BelgeToplam);
            // Unknown scale items (flag 27) get cards coded by their whole five-digit item code.
            cek.Sql_Sorgu_Run($"INSERT INTO F{f.Id}_Stok_Gramaj (Bayrak) VALUES (27)");
            // The two barcodes share "2345" and differ only in the first digit after the flag, so
            // any code built from fewer than five digits would collide.
            EnposBelge("E-3", "2712345", 1, 5);
            EnposBelge("E-4", "2722345", 1, 5);
            cek.ENPOS_SatislariIceriAl("Sicil_No='S1'", "E1");
            // The new cards store the five-digit item code as their Barkod, not the scanned
            // barcode.
            Assert.Equal(new[] { "TRZ12345", "TRZ22345" }, cek.Get_Stok_Listesi(f.Id, "2026", "WHERE Barkod IN ('12345', '22345')").Select(s => s.Stk_Kodu));
        }

        /// <summary>
        /// Covers BARKOPOS: products and units written through BARKOPOS_SQL_YAZ, then read back
        /// together with units and movements. Server, user, password and database are passed as
        /// arguments rather than taken from a device row.
        /// </summary>
        [Fact]
        public void Barkopos_host_units_movements_and_product_transfer()
        {
            Vt.Firma();
            Barkopos();
            // Server address in SQL Server's "host,port" form.
            string ip = "127.0.0.1," + Port;
            // Seeds a unit ADET as Id 1, an old product ESKI that carries ELMA's barcode and costs
            // 5, and one movement of 4 for it.
            Host("BARKOPOS", "INSERT INTO URUN_BIRIMLER (BirimAdi, MiktarSor) VALUES ('ADET', 0)", "INSERT INTO URUNLER (StokKod, Barkod, UrunAdi, Birim_Id, Satis_Fiyat, Aktif) VALUES ('ESKI', '8690000000011', 'ESKİ AD', 1, 5, 1)",
                "INSERT INTO URUN_HAREKETLERI (Evrak_Id, Urun_Id, Barkod, Evrak_Miktar, Tarih) VALUES (1, 1, '8690000000011', 4, '2026-01-02')");
            // ELMA is in ADET; KAVUN is in KG, a unit the host does not yet have.
            cek.BARKOPOS_SQL_YAZ(new List<Stoklar> { Stok("ELMA", "8690000000011", 12.5), Stok("KAVUN", "8690000000035", 30, "KG") }, "urun", ip, "sa", "x", "BARKOPOS");
            var urunler = cek.Get_BARKOPOS_Stoklar(ip, "sa", "x", "BARKOPOS", "ORDER BY Id");
            // Two rows remain and none is ESKI: the product sharing ELMA's barcode now has ELMA's
            // code, name and 12.5, and KAVUN's Birim_Id 2 matches the KG unit listed after ADET.
            // Names have no trailing space here, unlike the ENPOS product table.
            Assert.Equal(new[] { ("ELMA", "ELMA ÜRÜN", 12.5, 1, true), ("KAVUN", "KAVUN ÜRÜN", 30.0, 2, true) }, urunler.Select(s => (s.StokKod, s.UrunAdi, s.Satis_Fiyat, s.Birim_Id, s.Aktif)));
            Assert.Equal(new[] { "ADET", "KG" }, cek.Get_BARKOPOS_Birimler(ip, "sa", "x", "BARKOPOS").Select(s => s.BirimAdi));
            // The one seeded movement comes back with its stored quantity and date.
            Assert.Equal((4.0, new DateTime(2026, 1, 2)), cek.Get_BARKOPOS_Hareketler(ip, "sa", "x", "BARKOPOS").Select(s => (s.Evrak_Miktar, s.Tarih)).Single());
        }

        /// <summary>
        /// Covers Asistan: a stock card imported from a device, and the sales import of the
        /// program's own POS documents, including one from an unknown till and scale-item barcodes.
        /// </summary>
        [Fact]
        public void Asistan_stock_and_sales_import()
        {
            var f = Vt.Firma();
            Aygit("K7");
            // The imported card is found by its barcode, with price 10.
            cek.AsistanStoklariIceriAl(Stok("ARMUT", "8690000000028", 10));
            Assert.Equal(10, cek.Get_Stok_Listesi(f.Id, "2026", "WHERE Barkod='8690000000028'").Single().SatisFiyati1);
            string yok = PosBelge("K9", "8690000000028", 1, 10); // K9 has no device record: its document waits
            string belge = PosBelge("K7", "8690000000028", 3, 10);
            // Both ids go in one call: K9's document is skipped and K7's becomes the invoice.
            cek.AsistanPOS_SatislariIceriAl(new[] { yok, belge });
            var fatura = cek.Get_Stok_Hareket_Baslik(f.Id, "2026", "where Izahat='Satış Faturası'").Single();
            // 3 × 10 = 30, compared to 2 decimal places.
            Assert.Equal(30, fatura.BelgeToplam, 2);
            Assert.Equal(3, cek.Get_Stok_Hareket(f.Id, "2026", "where BelgeId=" + fatura.Id).Single().Miktar);
            // The skipped document keeps LocalBelgeId -1; the imported one points at the invoice.
            Assert.Equal(new[] { -1, fatura.Id }, new[] { yok, belge }.Select(b => cek.Get_POS_BELGE("where BelgeId='" + b + "'").Single().LocalBelgeId));
            Assert.Equal(30, cek.Get_Cari_Hareket_Baslik(f.Id, "2026").Single().BelgeToplam);
            cek.Sql_Sorgu_Run($"INSERT INTO F{f.Id}_Stok_Gramaj (Bayrak) VALUES (27)");
            // The same flag-27 scale case as the ENPOS test, this time through POS documents.
            cek.AsistanPOS_SatislariIceriAl(new[] { PosBelge("K7", "2712345", 1, 5), PosBelge("K7", "2722345", 1, 5) });
            Assert.Equal(new[] { "TRZ12345", "TRZ22345" }, cek.Get_Stok_Listesi(f.Id, "2026", "WHERE Barkod IN ('12345', '22345')").Select(s => s.Stk_Kodu));
        }

        /// <summary>
        /// A document of 30, with 20 paid by card, opens the Tahsilatlar screen during import.
        /// There the split over two banks must not exceed the card amount.
        /// </summary>
        [Fact]
        public void Card_payment_is_split_over_banks_within_the_amount()
        {
            var f = Vt.Firma();
            Aygit("K7");
            cek.Sql_Sorgu_Run($"INSERT INTO F{f.Id}_Banka_Kart (Banka_Kodu, Banka_Adi) VALUES ('B1', 'Ziraat'); INSERT INTO F{f.Id}_Banka_Kart (Banka_Kodu, Banka_Adi) VALUES ('B2', 'Vakıf')");
            // Bank ids of the two cards, in the order Get_Banka_Kasa returns them; only entries
            // with Banka > 0 are banks.
            var bankalar = cek.Get_Banka_Kasa().Where(s => s.Banka > 0).Select(s => s.Banka).ToList();
            // 3 × 10 = 30, of which 20 is by card and 10 in cash.
            string belge = PosBelge("K7", "8690000000028", 3, 10, 20);
            // The user types a split over the two banks and presses Tamam: first too much (refused), then within the card amount.
            var splitler = new Queue<string[]>(new[] { new[] { "15", "10" }, new[] { "12", "8" } });
            // Set while a posted Tamam click has not yet run, so a later tick doesn't type a
            // second split over the first.
            bool bekle = false;
            var mesajlar = Mesajlar(() => cek.AsistanPOS_SatislariIceriAl(new[] { belge }), frm =>
            {
                // Handles only an open Tahsilatlar screen and skips ticks while a click is
                // pending. Returning false keeps the timer running so it goes on closing message
                // boxes.
                if (!(frm is CekirdekLib.Ekranlar.Tahsilatlar t) || bekle || t.DialogResult != DialogResult.None) return false;
                // If the screen is still shown after both splits, it is closed and the timer
                // stops.
                if (splitler.Count == 0) { t.Close(); return true; }
                var grid = Alan<GridControl>(t, "gControl");
                var split = splitler.Dequeue();
                for (int i = 0; i < split.Length; i++)
                {
                    // Column 1 of row i holds the amount for bank i, and each cell is edited as a
                    // user would type.
                    grid.CurrentCell = grid[1, i];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = split[i];
                    // The last cell stays in edit mode, so the Tamam click runs with its value
                    // still in the editor.
                    if (i < split.Length - 1) grid.EndEdit();
                }
                bekle = true;
                // BeginInvoke posts the click to run after this tick returns, so a later tick can
                // close any message box the click raises. bekle clears once the click handler has
                // returned.
                t.BeginInvoke((Action)(() => { Alan<SimpleButton>(t, "bTamam").PerformClick(); bekle = false; }));
                return false;
            });
            // Only the first, too-large split raised a message.
            Assert.Equal(new[] { "Dağıtılan tutar işlem tutarını aşıyor!" }, mesajlar);
            // Three movements: cash 10 on KasaId 1, then the card part as 12 and 8 on the two
            // banks in order, each with KasaId -1.
            Assert.Equal(new[] { (-1, 1, 10.0), (bankalar[0], -1, 12.0), (bankalar[1], -1, 8.0) }, cek.Get_Cari_Hareket(f.Id, "2026", "ORDER BY Id").Select(s => (s.BankaId, s.KasaId, s.Tutar)));
            Assert.Equal(30, cek.Get_Cari_Hareket_Baslik(f.Id, "2026").Single().BelgeToplam);
        }

        /// <summary>
        /// Re-running an import must not duplicate a POS document passed again, or an ENPOS receipt
        /// whose link must be found among more than 2100 host documents.
        /// </summary>
        [Fact]
        public void Sales_import_does_not_import_a_document_twice()
        {
            var f = Vt.Firma();
            Enpos();
            Aygit("K7");
            Aygit("E1", "Enpos");
            cek.Sql_Run(Stok("ELMA", "8690000000011", 12.5), "I");
            string b1 = PosBelge("K7", "8690000000011", 1, 12.5);
            cek.AsistanPOS_SatislariIceriAl(new[] { b1 });
            string b2 = PosBelge("K7", "8690000000011", 2, 12.5);
            // b1 is already linked, so only b2 becomes a new invoice.
            cek.AsistanPOS_SatislariIceriAl(new[] { b1, b2 });
            EnposBelge("E-1", "8690000000011", 3, 12.5);
            // An empty filter imports every ENPOS receipt not yet linked, which here is E-1.
            cek.ENPOS_SatislariIceriAl("", "E1");
            EnposBelge("E-3", "8690000000011", 4, 12.5);
            // Past 2100 documents on the till (cancelled ones here) their links are still read, so E-1 is not imported again.
            Host("INTER_BOS", Enumerable.Range(0, 3).Select(k => "INSERT INTO BELGE (Belge_ID, Sicil_No, Toplam, Iptal) VALUES " + string.Join(", ", Enumerable.Range(k * 1000, 1000).Select(i => $"('X{i}', 'S1', 0, 1)"))).ToArray());
            cek.ENPOS_SatislariIceriAl("", "E1");
            var faturalar = cek.Get_Stok_Hareket_Baslik(f.Id, "2026", "where Izahat='Satış Faturası' ORDER BY Id").Select(s => s.Id).ToList();
            // Four invoices in Id order, with quantities 1, 2, 3, 4: b1, b2, E-1 and E-3, each
            // imported once.
            Assert.Equal(new[] { 1.0, 2, 3, 4 }, faturalar.Select(id => cek.Get_Stok_Hareket(f.Id, "2026", "where BelgeId=" + id).Single().Miktar));
            Assert.Equal(faturalar.Take(2), new[] { b1, b2 }.Select(b => cek.Get_POS_BELGE("where BelgeId='" + b + "'").Single().LocalBelgeId));
            // Ordered by BelgeId, "E-1" comes before "E-3", matching the last two invoices.
            Assert.Equal(faturalar.Skip(2), cek.Get_Aktarim_Toplu(f.Id, "2026", new[] { "E-1", "E-3" }.ToList()).OrderBy(s => s.BelgeId).Select(s => s.LocalBelgeId));
        }

        /// <summary>
        /// Covers price changes: the stock list offered for a change, including shared barcodes,
        /// and a change document read back with its unit name.
        /// </summary>
        [Fact]
        public void Price_change_documents_and_their_stock_list()
        {
            var f = Vt.Firma();
            // Sql_Run's result for the new card is kept and used as the line's BirimId.
            int birim = cek.Sql_Run(Stok("ELMA", "8690000000011", 10), "I");
            // A shared barcode for stock 1 whose suffix is appended to the name: "ELMA ÜRÜN" + " "
            // + "YEŞİL".
            cek.Sql_Sorgu_Run($"INSERT INTO F{f.Id}_Stok_Ortak_Barkod (Stk_Id, Barkod, StokAdiEki) VALUES (1, '2000000000015', 'YEŞİL')");
            // One row per barcode, each with the card's price 10 and KDV 20; sorted as strings,
            // the shared 2000... barcode comes first.
            Assert.Equal(new[] { ("2000000000015", "ELMA ÜRÜN YEŞİL", 10.0, 20.0), ("8690000000011", "ELMA ÜRÜN", 10.0, 20.0) },
                cek.GetFiyatDegisimStokListesi(f.Id, "ORDER BY Barkod").Select(s => (s.Barkod, s.Stk_Adi, s.SatisFiyati1, s.KdvOrani)));
            int belge = cek.Sql_Run(new Model.Fiyat_Degisim_Baslik { Id = -1, BelgeNo = "FD1", Belge_Tarihi = DateTime.Today, Aciklama = "Zam", Durum = true, KullaniciId = 1, UygulananTarih = DateTime.Today });
            cek.Sql_Run(new Model.Fiyat_Degisim_Hareket { Id = -1, BelgeId = belge, BirimId = birim, Barkod = "8690000000011", StokAdi = "ELMA ÜRÜN", Eski_SatisFiyati1 = 10, SatisFiyati1 = 12.5, KdvOrani = 20 });
            Assert.Equal(("FD1", "Zam", true), cek.Get_Fiyat_Degisim_Baslik(f.Id, "2026").Select(s => (s.BelgeNo, s.Aciklama, s.Durum)).Single());
            // The line is read back with the unit name ADET, resolved from its BirimId.
            Assert.Equal(("ADET", 10.0, 12.5), cek.Get_Fiyat_Degisim_Hareket(f.Id, "2026", "where BelgeId=" + belge).Select(s => (s.BirimAdi, s.Eski_SatisFiyati1, s.SatisFiyati1)).Single());
        }

        /// <summary>
        /// FiyatGor_VeriOlustur writes barcode, name and price into an SQLite file, and a second
        /// run after a price change updates that same file.
        /// </summary>
        [Fact]
        public void Price_checker_file_holds_the_changed_prices()
        {
            var f = Vt.Firma();
            cek.Sql_Run(Stok("ELMA", "8690000000011", 10), "I");
            cek.Sql_Run(Stok("ARMUT", "8690000000028", 7), "I");
            // A new file under the temp folder on each run.
            string yol = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            // An empty string is the success result.
            Assert.Equal("", cek.FiyatGor_VeriOlustur(yol));
            var elma = cek.Get_Stok_Listesi(f.Id, "2026", "WHERE Barkod='8690000000011'").Single();
            elma.SatisFiyati1 = 12.5;
            cek.Sql_Run(elma, "U");
            // The second run on the same file, after ELMA's price went from 10 to 12.5.
            Assert.Equal("", cek.FiyatGor_VeriOlustur(yol));
            using (var con = new SQLiteConnection("Data Source=" + yol))
            {
                con.Open();
                // Kodu holds the barcode; each card appears once, with ELMA at its new price.
                Assert.Equal(new[] { ("8690000000011", "ELMA ÜRÜN", 12.5), ("8690000000028", "ARMUT ÜRÜN", 7.0) }, con.Query<(string, string, double)>("SELECT Kodu, Adi, Fiyati FROM Stoklar ORDER BY Kodu"));
                // Bilgi holds a single row even after two runs.
                Assert.Equal(1, con.ExecuteScalar<int>("SELECT COUNT(*) FROM Bilgi"));
            }
        }

        /// <summary>
        /// Covers reports: a stock movement row with names and cost resolved; the search dialog
        /// filled by a timer; and an account statement for a period with no tables, which must
        /// return no rows and log the failed query.
        /// </summary>
        [Fact]
        public void Reports_and_search_dialog()
        {
            var f = Vt.Firma();
            int birim = cek.Sql_Run(Stok("ELMA", "8690000000011", 60), "I");
            // Dated today at 10:00, so the report's Saat is 10 hours.
            int belge = cek.Sql_Run(new Tab_Stok_Hareket_Baslik { Id = -1, Cari_Id = 1, BelgeNo = "A1", Belge_Tarihi = DateTime.Today.AddHours(10), GC_Kodu = "C", Izahat = "Satış Faturası", KdvDahil = true, DepoId = 1, BelgeToplam = 120 });
            // Two units at 60, with a cost of 120 including KDV 20.
            cek.Sql_Run(new Tab_Stok_Hareket { Id = -1, BelgeId = belge, Stk_Id = 1, BirimId = birim, Stk_Kodu = "ELMA", Stk_Adi = "ELMA ÜRÜN", Miktar = 2, Birim_Miktar = 2, KdvOrani = 20, BirimFiyati = 60, Tutar = 120, Belge_Maliyet = 120, DepoId = 1 });
            var r = cek.Rapor_Stok_Hareketleri(f.Id, "2026").Single();
            // Cari 1 and depot 1 resolve to their names, GC_Kodu "C" reads as "Çıkan", and the
            // cost net of KDV is 120 / 1.2 = 100.
            Assert.Equal(("PERAKENDE MÜŞTERİ", "MERKEZ", "Çıkan", 2.0, 100.0, "MEYVE", TimeSpan.FromHours(10)), (r.CariAdi, r.DepoAdi, r.Tipi, r.Miktar, Math.Round(r.BelgeMaliyet, 2), r.Ok1, r.Saat));

            var zaman = new Timer { Interval = 50 };
            // Polls every 50 ms until the search form is open, then fills it once and stops. The
            // text and the unchecked box come back as _sonuc and _aktif.
            zaman.Tick += (s, e) =>
            {
                var ekran = Application.OpenForms.OfType<AramaEkrani>().FirstOrDefault();
                if (ekran == null) return;
                zaman.Stop();
                ekran.tArama.Text = "elma";
                ekran.tAktif.Checked = false;
                ekran.AcceptButton.PerformClick();
            };
            zaman.Start();
            // The timer ticks while this call shows the dialog.
            var arama = cek._Arama_Ekrani;
            Assert.Equal(("elma", false), (arama._sonuc, arama._aktif));

            // The head office's statement for a period it lacks: no rows, and the failed query is in the error log.
            string ayar = Path.Combine(Path.GetTempPath().Replace("Temp", "Dornedex Yazilim"), "config.ini"), eski = File.Exists(ayar) ? File.ReadAllText(ayar) : null;
            Directory.CreateDirectory(Path.GetDirectoryName(ayar));
            // The error log is written under StartupPath's Temp folder, so that folder must exist.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Temp"));
            // An ArkaOfis section points the head-office connection at the test server and
            // database TEST; TerminalModu=1 is added too.
            File.WriteAllText(ayar, $"[ArkaOfis]\nSunucu=127.0.0.1\nPort={Port}\nVt=TEST\nKullanici=sa\nSifre=eA==\n[Satis_Ekrani]\nTerminalModu=1\n");
            // A random period name, so the per-period tables it names cannot exist.
            string donem = "D" + Guid.NewGuid().ToString("N").Substring(0, 8);
            try { Assert.Empty(cek.Rapor_HesapEkstresi(f.Id, donem, "", true)); }
            finally { if (eski == null) File.Delete(ayar); else File.WriteAllText(ayar, eski); }
            // The logged failed query names the missing table by its F{firm}_{period}_ prefix.
            Assert.Contains($"F{f.Id}_{donem}_", File.ReadAllText(Path.Combine(Application.StartupPath, "Temp", "ERR_" + DateTime.Now.ToString("yyyyMMdd") + ".txt")));
        }
    }
}
