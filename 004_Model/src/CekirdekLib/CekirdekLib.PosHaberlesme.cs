/*
 * Pushes a product list into a separate POS database and loads POS-related rows into model lists.
 * BARKOPOS_SQL_YAZ reads that database's current products and units, then builds one batch of
 * UPDATE or INSERT text. It inserts missing units on the spot because their new ids are needed.
 * The readers share one pattern: build a SELECT with the caller's trailing clause appended, fetch
 * a DataTable through Sql_Tablo_Getir, and map each row with Uzantilar converters and fallback
 * defaults. Caught exceptions go to Hata_Yaz with a location tag and the method returns what it
 * has so far. MesajGonder rebuilds POS_URUNLER from the stock tables, then records a message row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        #region SQL PORTAL YAZMA / OKUMA
        /// <summary>
        /// Writes into the database reached through ip, kadi, sifre and vt, not the default one.
        /// Only islem "urun" is handled, and for it veri must be a List of Model.Stoklar.
        /// </summary>
        public void BARKOPOS_SQL_YAZ(object veri, string islem, string ip, string kadi, string sifre, string vt)
        {
            try
            {
                using SqlConnection con = new SqlConnection(Barkopos_SqlCumle(ip, kadi, sifre, vt));
                con.Open();

                // Statements collect here across the whole loop and run as one command at the end.
                // If islem is not "urun" or the list is empty, this stays empty and nothing is
                // sent.
                string SqlCumle = "";
                if (islem.Equals("urun"))
                {
                    // A veri of any other type throws InvalidCastException, which the catch below
                    // logs.
                    List<global::Model.Stoklar> tmpListe = (List<global::Model.Stoklar>)veri;

                    // Both lookups are read once before the loop, so products inserted by this
                    // batch are not in tmpStok. Two input items with the same new barcode
                    // therefore both become INSERTs.
                    List<global::Model.BARKOPOS_Stoklar> tmpStok = Get_BARKOPOS_Stoklar(ip, kadi, sifre, vt, "");
                    List<global::Model.BARKOPOS_Birimler> tmpBirim = Get_BARKOPOS_Birimler(ip, kadi, sifre, vt);

                    foreach (global::Model.Stoklar stk in tmpListe)
                    {
                        // Products are matched on barcode alone, and the first match wins.
                        global::Model.BARKOPOS_Stoklar S_Stk = tmpStok.FirstOrDefault(s => s.Barkod == stk.Barkod);

                        if (S_Stk != null)
                        {
                            // An existing product keeps its Birim_Id and barcode. KdvOrani fills
                            // both the sale and the purchase VAT. Values are embedded as text
                            // through the Uzantilar formatters, with prices at 8 decimal places.
                            SqlCumle = SqlCumle + Environment.NewLine + @"UPDATE URUNLER SET 
                                         StokKod = '" + Uzantilar.SqlStringFormat(stk.Stk_Kodu) + @"'
                                        ,UrunAdi = '" + Uzantilar.SqlStringFormat(stk.Stk_Adi) + @"'
                                        ,Birim_Id = " + S_Stk.Birim_Id + @"
                                        ,Satis_Fiyat = " + Uzantilar.SqlDecimalFormat(stk.SatisFiyati1, 8) + @"
                                        ,Satis_KDV = " + stk.KdvOrani + @"
                                        ,Alis_KDV = " + stk.KdvOrani + @"
                                        ,GuncellemeTarih = '" + Uzantilar.SqlTarihFormat(stk.FiyatDegisimTarihi) + @"'
                                    WHERE Id = " + S_Stk.Id;
                        }
                        else
                        {
                            // The -1 is always overwritten, either by the new identity or by the
                            // found unit's Id.
                            int Birim_Id = -1;
                            // Units are matched on exact name equality, so a null name matches a
                            // cached unit whose name is also null.
                            global::Model.BARKOPOS_Birimler S_Birim = tmpBirim.FirstOrDefault(s => s.BirimAdi == stk.BirimAdi);
                            if (S_Birim == null)
                            {
                                // The unit is inserted immediately rather than batched, because
                                // SCOPE_IDENTITY returns the new Id that the product INSERT below
                                // needs.
                                using (SqlCommand cmd = new SqlCommand("INSERT INTO URUN_BIRIMLER (BirimAdi, MiktarSor) VALUES (@BirimAdi, 'False'); SELECT CAST(SCOPE_IDENTITY() AS int)", con))
                                {
                                    // A null unit name is stored as an empty string. The cached
                                    // entry below keeps the original value, so later items with
                                    // the same name still match it.
                                    cmd.Parameters.AddWithValue("@BirimAdi", stk.BirimAdi ?? "");
                                    Birim_Id = (int)cmd.ExecuteScalar();
                                    // Caching the new unit means later items with the same name
                                    // reuse its Id. For example, three new products with an
                                    // unknown unit "ADET" cause one unit INSERT and three product
                                    // INSERTs that share one Birim_Id.
                                    tmpBirim.Add(new global::Model.BARKOPOS_Birimler
                                    {
                                        Id = Birim_Id,
                                        BirimAdi = stk.BirimAdi,
                                        MiktarSor = false
                                    });
                                }
                            }
                            else Birim_Id = S_Birim.Id;

                            // Besides the item's code, barcode, name, price and VAT, the new row
                            // gets fixed values: purchase price 0, group 1, currency 1 and branch
                            // 1. Aktif is taken from stk.Durum, and the trailing limits and rates
                            // are all 0.
                            SqlCumle = SqlCumle + Environment.NewLine + @"INSERT INTO URUNLER (StokKod ,Barkod ,UrunAdi ,AlternatifUrunAdi ,Birim_Id ,Alis_Fiyat ,Satis_Fiyat ,Alis_KDV  ,Satis_KDV ,Grup_Id ,Aktif ,SeriNoTakip ,Para_Birimi_Id ,MinimumStok 
                                         ,Sube_Id ,Maximum_Stok ,Puan_Oran ,Indirim_Oran ,LotTakip,NetAlisFiyat ,AlisIndirimOran   ,Kart_Turu ,GuncellemeTarih ,Minimum_Kar_Orani ,Maximum_Kar_Orani ,Kar_Orani )
                                    VALUES ( '" + Uzantilar.SqlStringFormat(stk.Stk_Kodu) + @"','" + Uzantilar.SqlStringFormat(stk.Barkod) + @"','" + Uzantilar.SqlStringFormat(stk.Stk_Adi) + @"' ,''," + Birim_Id + @",0," + Uzantilar.SqlDecimalFormat(stk.SatisFiyati1, 8) + "," + Uzantilar.SqlDecimalFormat(stk.KdvOrani, 8) + @"
                                         ," + Uzantilar.SqlDecimalFormat(stk.KdvOrani, 8) + @" ,1,'" + stk.Durum + @"','False',1,0,1,0,0,0,'False',0,0,0,'" + Uzantilar.SqlTarihFormat(stk.FiyatDegisimTarihi) + @"',0 ,0,0 )";
                        }
                    }
                }
                

                // Skips the round trip when no item produced a statement.
                if (SqlCumle.Length > 0)
                {
                    // The whole batch goes out as a single command. No transaction is opened here,
                    // and an error in any statement surfaces as an exception that the catch logs.
                    SqlCommand com = new SqlCommand(SqlCumle, con);
                    com.ExecuteNonQuery();
                }
            }
            catch (Exception Hata)
            {
                // The failure is only logged, and the caller gets no return value or exception to
                // detect it.
                Hata_Yaz(Hata.Message, Hata.ToString(), "CekirdekLib/BARKOPOS_SQL_YAZ");
            }
        }

        #endregion

        #region Haberlesme
        /// <summary>
        /// Returns devices from the firm's Haberlesme table together with their depot name. Sql is
        /// a trailing clause on the outer query, so it can filter or sort on DepoAdi too.
        /// </summary>
        public List<global::Model.Tab_Haberlesme> Get_Aygit_Listesi(int FirmaId, string Sql = "", int TopLimit = 0)
        {
            List<global::Model.Tab_Haberlesme> Liste = new List<global::Model.Tab_Haberlesme>();
            try
            {
                // For example, TopLimit 5 gives "TOP 5", while 0 or a negative value leaves the
                // row count unlimited.
                string USTLIMIT = TopLimit > 0 ? "TOP " + TopLimit.ToString() : "";

                // The join in the WHERE clause acts as an inner join, so devices whose DepoId has
                // no depot row are left out.
                string SQL = @"SELECT {3} * FROM (SELECT A.*, B.DepoAdi FROM F{0}_Haberlesme A, F{0}_Depo B where A.DepoId = B.Id) T {2}";

                DataTable DT = Sql_Tablo_Getir(Uzantilar.SqlFormat(SQL, Sql, USTLIMIT), "");
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    // The device name is read first because it decides below where Ciro comes
                    // from.
                    string Aygit = Uzantilar.ObjectToString(DT.Rows[i]["AygitAdi"]);
                    // Missing ints fall back to -1 and StokOlustur to false. DepoAdi, Adet and
                    // Gramaj use plain ToString, so a database NULL becomes an empty string. For a
                    // device named "Enpos", Ciro comes from Get_ENPOS_Ciro_Toplam instead of the
                    // row's Ciro column, which adds one extra call per such row.
                    Liste.Add(new global::Model.Tab_Haberlesme
                    {
                        Id = Uzantilar.ObjectToInt(DT.Rows[i]["Id"], -1),
                        AygitAdi = Aygit,
                        PosNo = Uzantilar.ObjectToString(DT.Rows[i]["PosNo"]),
                        PosDizini = Uzantilar.ObjectToString(DT.Rows[i]["PosDizini"]),
                        DepoId = Uzantilar.ObjectToInt(DT.Rows[i]["DepoId"], -1),
                        GuncelZaman = Uzantilar.ObjectToDateTime(DT.Rows[i]["GuncelZaman"]),
                        SonIslem = Uzantilar.ObjectToString(DT.Rows[i]["SonIslem"]),
                        Kod = Uzantilar.ObjectToString(DT.Rows[i]["Kod"]),
                        Aciklama = Uzantilar.ObjectToString(DT.Rows[i]["Aciklama"]),
                        KasaId = Uzantilar.ObjectToInt(DT.Rows[i]["KasaId"], -1),
                        StokOlustur = Uzantilar.ObjectToBool(DT.Rows[i]["StokOlustur"], false),
                        VarsayilanStokId = Uzantilar.ObjectToInt(DT.Rows[i]["VarsayilanStokId"], -1),
                        DepoAdi = DT.Rows[i]["DepoAdi"].ToString(),
                        Adet = DT.Rows[i]["Adet"].ToString(),
                        Gramaj = DT.Rows[i]["Gramaj"].ToString(),
                        Kisayol = Uzantilar.ObjectToString(DT.Rows[i]["Kisayol"]),
                        SonSinyalZamani = Uzantilar.ObjectToDateTime(DT.Rows[i]["SonSinyalZamani"]),

                        Ciro = Aygit.Equals("Enpos") ? Get_ENPOS_Ciro_Toplam("INTER_BOS") : Uzantilar.ObjectToDouble(DT.Rows[i]["Ciro"], 0)
                    });
                }
            }
            catch (Exception Hata)
            {
                // The list built so far is returned even after an error, so callers may receive a
                // partial list.
                Hata_Yaz(Hata.Message, Hata.ToString(), "BaseController//Get_Haberlesme");
            }
            return Liste;
        }

        #endregion

        #region ASİSTAN POS Haberleşme Alanı

        /// <summary>
        /// Sql is appended right after the table name, so it must start with WHERE or ORDER BY, for
        /// example "WHERE KasaNo='1'". Only SqlException is caught here; other exceptions reach the
        /// caller.
        /// </summary>
        public List<global::Model.POS_BELGE> Get_POS_BELGE(string Sql = "")
        {
            List<global::Model.POS_BELGE> Liste = new List<global::Model.POS_BELGE>();
            try
            {
                string SQL = "SELECT * FROM POS_BELGE " + Sql;

                DataTable DT = Sql_Tablo_Getir(SQL, "");
                // Each document row also triggers a Get_Aktarim query, using the firm and period
                // held in the static CekirdekLib fields.
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    //Belge aktarırmı değiştirmi / bilgisi
                    global::Model.Haberlesme_Aktarim Aktarim = Get_Aktarim(CekirdekLib.FirmaId, CekirdekLib.Donem, "BelgeId='" + Uzantilar.SqlStringFormat(Uzantilar.ObjectToString(DT.Rows[i]["BelgeId"])) + "'")
                        .FirstOrDefault();

                    // NULL amounts become 0, ids become -1, and text fields are converted through
                    // ObjectToString.
                    Liste.Add(new global::Model.POS_BELGE
                    {
                        Id = Uzantilar.ObjectToInt(DT.Rows[i]["Id"], -1),
                        BelgeId = Uzantilar.ObjectToString(DT.Rows[i]["BelgeId"]),
                        KasaNo = Uzantilar.ObjectToString(DT.Rows[i]["KasaNo"]),
                        Matrah = Uzantilar.ObjectToDouble(DT.Rows[i]["Matrah"], 0),
                        Kdv = Uzantilar.ObjectToDouble(DT.Rows[i]["Kdv"], 0),
                        Toplam = Uzantilar.ObjectToDouble(DT.Rows[i]["Toplam"], 0),
                        Nakit = Uzantilar.ObjectToDouble(DT.Rows[i]["Nakit"], 0),
                        Kredi = Uzantilar.ObjectToDouble(DT.Rows[i]["Kredi"], 0),
                        Ikram = Uzantilar.ObjectToDouble(DT.Rows[i]["Ikram"], 0),
                        Iptal = Uzantilar.ObjectToDouble(DT.Rows[i]["Iptal"], 0),
                        Kullanici = Uzantilar.ObjectToString(DT.Rows[i]["Kullanici"]),
                        LocalBelgeId = Uzantilar.ObjectToInt(DT.Rows[i]["LocalBelgeId"], -1),
                        Donem = Uzantilar.ObjectToString(DT.Rows[i]["Donem"]),
                        BelgeTipi = Uzantilar.ObjectToString(DT.Rows[i]["BelgeTipi"]),

                        Tarih = Uzantilar.ObjectToDateTime(DT.Rows[i]["Tarih"]),
                    });
                }
            }
            catch (SqlException Hata)
            {
                Hata_Yaz(Hata.Message, Hata.ToString(), "CekirdekLib/Get_POS_BELGE");
            }
            return Liste;
        }

        /// <summary>
        /// Document lines are joined to their header to get its Tarih, so lines without a matching
        /// POS_BELGE row are dropped. Sql applies to the outer T, so it can filter on Tarih.
        /// </summary>
        public List<global::Model.POS_HAREKET> Get_POS_HAREKET(string Sql = "")
        {
            List<global::Model.POS_HAREKET> Liste = new List<global::Model.POS_HAREKET>();
            try
            {
                string SQL = @"SELECT * FROM (SELECT A.*, B.Tarih FROM POS_HAREKET A
                                  INNER JOIN POS_BELGE B ON A.BelgeId = B.BelgeId ) T " + Sql;

                DataTable DT = Sql_Tablo_Getir(SQL, "");
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    Liste.Add(new global::Model.POS_HAREKET
                    {
                        // Unlike POS_BELGE, where Iptal is an amount, Iptal here is read as a bool
                        // that defaults to false.
                        Id = Uzantilar.ObjectToInt(DT.Rows[i]["Id"], -1),
                        Barkod = Uzantilar.ObjectToString(DT.Rows[i]["Barkod"]),
                        Miktar = Uzantilar.ObjectToDouble(DT.Rows[i]["Miktar"], 0),
                        Fiyat = Uzantilar.ObjectToDouble(DT.Rows[i]["Fiyat"], 0),
                        Indirim = Uzantilar.ObjectToDouble(DT.Rows[i]["Indirim"], 0),
                        Kdv = Uzantilar.ObjectToDouble(DT.Rows[i]["Kdv"], 0),
                        Tutar = Uzantilar.ObjectToDouble(DT.Rows[i]["Tutar"], 0),
                        Iptal = Uzantilar.ObjectToBool(DT.Rows[i]["Iptal"], false),
                        UrunAdi = Uzantilar.ObjectToString(DT.Rows[i]["UrunAdi"]),
                        BelgeId = Uzantilar.ObjectToString(DT.Rows[i]["BelgeId"]),
                        Tarih = Uzantilar.ObjectToDateTime(DT.Rows[i]["Tarih"])
                    });
                }
            }
            catch (SqlException Hata)
            {
                Hata_Yaz(Hata.Message, Hata.ToString(), "CekirdekLib/Get_POS_HAREKET");
            }
            return Liste;
        }
        /// <summary>
        /// Sql is appended after the table name as in Get_POS_BELGE. Mesaj and Alindi are read as
        /// ints that default to -1 when NULL.
        /// </summary>
        public List<global::Model.POS_MESAJ> Get_POS_MESAJ(string Sql = "")
        {
            List<global::Model.POS_MESAJ> Liste = new List<global::Model.POS_MESAJ>();
            try
            {
                string SQL = "SELECT * FROM POS_MESAJ " + Sql;

                DataTable DT = Sql_Tablo_Getir(SQL, "");
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    Liste.Add(new global::Model.POS_MESAJ
                    {
                        Id = Uzantilar.ObjectToInt(DT.Rows[i]["Id"], -1),
                        KasaNo = Uzantilar.ObjectToString(DT.Rows[i]["KasaNo"]),
                        Mesaj = Uzantilar.ObjectToInt(DT.Rows[i]["Mesaj"], -1),
                        Sonuc = Uzantilar.ObjectToString(DT.Rows[i]["Sonuc"]),
                        Alindi = Uzantilar.ObjectToInt(DT.Rows[i]["Alindi"], -1),
                        Tarih = Uzantilar.ObjectToDateTime(DT.Rows[i]["Tarih"]),
                        KullaniciId = Uzantilar.ObjectToInt(DT.Rows[i]["KullaniciId"], -1),
                        AlindiTarihi = Uzantilar.ObjectToDateTime(DT.Rows[i]["AlindiTarihi"]),
                    });
                }
            }
            catch (SqlException Hata)
            {
                Hata_Yaz(Hata.Message, Hata.ToString(), "CekirdekLib/Get_POS_MESAJ");
            }
            return Liste;
        }

        /// <summary>
        /// Reads the product table that MesajGonder fills. Resim is converted through
        /// ObjectToImage, and Carpan and Fiyat default to 0.
        /// </summary>
        public List<global::Model.POS_URUNLER> Get_POS_URUNLER(string Sql = "")
        {
            List<global::Model.POS_URUNLER> Liste = new List<global::Model.POS_URUNLER>();
            try
            {
                string SQL = "SELECT * FROM POS_URUNLER " + Sql;

                DataTable DT = Sql_Tablo_Getir(SQL, "");
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    Liste.Add(new global::Model.POS_URUNLER
                    {
                        Id = Uzantilar.ObjectToInt(DT.Rows[i]["Id"], -1),
                        Barkod = Uzantilar.ObjectToString(DT.Rows[i]["Barkod"]),
                        Trz = Uzantilar.ObjectToInt(DT.Rows[i]["Trz"], -1),
                        UrunAdi = Uzantilar.ObjectToString(DT.Rows[i]["UrunAdi"]),
                        Ok1 = Uzantilar.ObjectToString(DT.Rows[i]["Ok1"]),
                        Ok2 = Uzantilar.ObjectToString(DT.Rows[i]["Ok2"]),
                        UrunId = Uzantilar.ObjectToString(DT.Rows[i]["UrunId"]),
                        BirimId = Uzantilar.ObjectToString(DT.Rows[i]["BirimId"]),
                        Resim = Uzantilar.ObjectToImage(DT.Rows[i]["Resim"]),
                        Fiyat = Uzantilar.ObjectToDouble(DT.Rows[i]["Fiyat"], 0),
                        EkAdi = Uzantilar.ObjectToString(DT.Rows[i]["EkAdi"]),
                        Carpan = Uzantilar.ObjectToDouble(DT.Rows[i]["Carpan"], 0),
                        BirimAdi = Uzantilar.ObjectToString(DT.Rows[i]["BirimAdi"]),
                    });
                }
            }
            catch (SqlException Hata)
            {
                Hata_Yaz(Hata.Message, Hata.ToString(), "CekirdekLib/Get_POS_URUNLER");
            }
            return Liste;
        }

        /// <summary>
        /// Sums BelgeToplam per calendar day over the current firm and period's headers with
        /// GC_Kodu 'C'. Converting to Date drops the time, so documents of 100 and 50 on the same
        /// day at 09:00 and 18:00 give one row with Ciro 150.
        /// </summary>
        public List<global::Model.POS_Ciro_Getir> Get_Ciro_Getir(string Sql = "")
        {
            List<global::Model.POS_Ciro_Getir> Liste = new List<global::Model.POS_Ciro_Getir>();
            try
            {
                // Sql fills {2} on the outer T, so the caller can filter or sort on Tarih and
                // Ciro.
                string SQL = string.Format(@"SELECT * FROM (SELECT SUM(BelgeToplam) Ciro, CONVERT(Date, Belge_Tarihi, 101) Tarih
                                FROM F{0}_{1}_Stok_Hareket_Baslik WHERE GC_Kodu = 'C'
                                GROUP BY CONVERT(Date, Belge_Tarihi, 101) ) T {2}", CekirdekLib.FirmaId, CekirdekLib.Donem, Sql);

                DataTable DT = Sql_Tablo_Getir(SQL, "");
                for (int i = 0; i < DT.Rows.Count; i++)
                {
                    Liste.Add(new global::Model.POS_Ciro_Getir
                    {
                        Tarih = Uzantilar.ObjectToDateTime(DT.Rows[i]["Tarih"]),
                        Ciro = Uzantilar.ObjectToDouble(DT.Rows[i]["Ciro"], 0)
                    });
                }
            }
            catch (Exception Hata)
            {
                Hata_Yaz(Hata.Message, Hata.ToString(), "Cekirdek // Get_Ciro_Getir");
            }
            return Liste;
        }

        /// <summary>
        /// Returns the new message Id, or -1 when nothing was written or a SqlException occurred.
        /// </summary>
        public int MesajGonder(string KasaNo, int Mesaj = 0, int FirmaId = -1)
        {
            int Id = -1;
            try
            {
                // The table is emptied first, so after the INSERT it holds only the freshly built
                // set of product and unit rows.
                string SQL = "TRUNCATE TABLE POS_URUNLER;";
                // One row is built per stock unit. Trz is 1 only for the 'Tartılı Ürün' barcode
                // type, UrunId is "SK" plus the card id, and BirimId is "SB" plus the unit row id.
                // Kdv comes from the card's department through a subquery, and is NULL when no
                // department matches.
                SQL += Environment.NewLine + @"INSERT INTO POS_URUNLER (Barkod,Trz,UrunAdi,Ok1,Ok2,UrunId,BirimId,Resim,Fiyat,EkAdi,Carpan,BirimAdi,Kdv)
                                SELECT Barkod, (CASE WHEN A.Brkd_Tipi = 'Tartılı Ürün' THEN 1 ELSE 0 END), Stk_Adi
	                                ,Ok1, Ok2, 'SK' + CAST(A.Stk_Id as nvarchar(27)), 'SB' + CAST(A.Id as nvarchar(27))
	                                ,B.Stk_Resim, A.SatisFiyati1, A.StkAdiEki, A.BirimCarpan, A.BirimAdi
	                                ,(select KdvOrani from  F{0}_Stok_Departman K where k.Id = B.Dept_Id) Kdv
                                FROM F{0}_Stok_Birim A
                                INNER JOIN F{0}_Stok_Kart B ON A.Stk_Id = B.Id";

                // Only Mesaj 0 runs anything; for any other value the method returns -1 without
                // touching the database.
                if (Mesaj.Equals(0))
                {
                    // The product table is refreshed before the message row is written, so the
                    // table is already filled by the time the message exists.
                    Sql_Sorgu_Run(SQL.SqlFormat(), "");
                    // The model goes in with Id -1, and whatever Sql_Run returns becomes this
                    // method's result.
                    Id = Sql_Run(new global::Model.POS_MESAJ
                    {
                        Id = -1,
                        KullaniciId = CekirdekLib.KullaniciId,
                        Sonuc = "",
                        Alindi = 0,
                        AlindiTarihi = DateTime.Parse("01.01.1900"),
                        KasaNo = KasaNo,
                        Mesaj = Mesaj,
                        Tarih = DateTime.Now
                    });
                }
            }
            catch (SqlException Hata)
            {
                // The log tag carries the Mesaj value, so entries from different message kinds can
                // be told apart.
                Hata_Yaz(Hata.Message, Hata.ToString(), "CekirdekLib/AsistanPOS/MesajGonder/" + Mesaj.ToString());
            }

            return Id;
        }

        #endregion
    }
}
