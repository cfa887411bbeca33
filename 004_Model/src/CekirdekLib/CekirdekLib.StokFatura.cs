/*
 * Builds stock, unit, barcode and invoice-line data from per-firm SQL tables, and computes invoice
 * totals. Each read method formats a query whose table names carry the firm number as F{n}_...,
 * runs it through Sql_Tablo_Getir, and maps each DataTable row into a model object. Errors are
 * caught and reported, and the list built so far is returned. The two Get_Fatura_Stok_Getir
 * methods turn unit Ids into priced Tab_Stok_Hareket lines. Get_Fatura_Toplam then reads those
 * lines, writes Belge_Maliyet and HammaliyeTutar back into them, and sums the totals.
 */
using System;
using Model;
using Tab_Stok_Hareket = Model.Tab_Stok_Hareket;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using CekirdekLib.Model;
using System.Data.SQLite;
using System.Windows.Forms;
using System.Data.SqlClient;
using Dapper;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        /// <summary>
        /// Returns one row per unit of each stock card, plus one row per shared barcode, for
        /// price-change screens. Sql is appended after the derived table alias T, so it can filter
        /// or sort on any column of the combined result.
        /// </summary>
        public List<FiyatDegisimStokListesi> GetFiyatDegisimStokListesi(int FirmaId, string Sql = "")
        {
            List<FiyatDegisimStokListesi> Liste = new List<FiyatDegisimStokListesi>();
            try
            {

                // In the first branch, purchase price and cost are stored per base unit and are
                // rescaled to each unit: divide by the base unit's BirimCarpan, then multiply by
                // this unit's. For example, 10 on a base of 1 gives 120 for a unit of 12. The
                // second branch uses the base unit's Id, so those rows repeat an Id from the first
                // branch. ISNULL(' ' + StokAdiEki, '') adds nothing when the suffix is NULL.
                string Sorgu = string.Format(@"SELECT * FROM (SELECT B.Id, B.Stk_Id, B.SatisFiyati1, B.SatisFiyati2, B.SatisFiyati3, A.Stk_Adi, B.Barkod, A.Stk_Kodu
	                                ,(CASE WHEN A.BirimId = B.Id THEN A.AlisFiyati
		                                ELSE (A.AlisFiyati / (SELECT BirimCarpan FROM F{0}_Stok_Birim WHERE Id= A.BirimId)) * B.BirimCarpan END) AlisFiyati
	                                ,B.BirimAdi
	                                ,(CASE WHEN A.BirimId = B.Id THEN A.Maliyet
		                                ELSE (A.Maliyet / (SELECT BirimCarpan FROM F{1}_Stok_Birim WHERE Id= A.BirimId)) * B.BirimCarpan END) Maliyet, C.KdvOrani
                                FROM F{2}_Stok_Kart A
                                INNER JOIN F{3}_Stok_Birim B ON A.Id = B.Stk_Id
                                INNER JOIN F{4}_Stok_Departman C ON A.Dept_Id = C.Id
                                UNION ALL
                                SELECT B.Id, B.Stk_Id, B.SatisFiyati1, B.SatisFiyati2, B.SatisFiyati3, A.Stk_Adi + ISNULL(' ' + D.StokAdiEki,''), D.Barkod, A.Stk_Kodu
	                                ,A.AlisFiyati,B.BirimAdi,A.Maliyet, C.KdvOrani
                                FROM F{5}_Stok_Kart A
                                INNER JOIN F{6}_Stok_Birim B ON A.BirimId = B.Id
                                INNER JOIN F{7}_Stok_Departman C ON A.Dept_Id = C.Id
                                INNER JOIN F{8}_Stok_Ortak_Barkod D ON A.Id = D.Stk_Id) T {9}", FirmaId, FirmaId, FirmaId, FirmaId, FirmaId, FirmaId, FirmaId, FirmaId, FirmaId, Sql);

                // If the query or a row conversion throws, the catch below logs the error and the
                // rows mapped so far are returned.
                DataTable dt = Sql_Tablo_Getir(Sorgu);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Liste.Add(
                     new FiyatDegisimStokListesi()
                     {
                         Id = dt.Rows[i]["Id"].ObjectToInt(-1),
                         Stk_Id = dt.Rows[i]["Stk_Id"].ObjectToInt(-1),
                         Stk_Adi = dt.Rows[i]["Stk_Adi"].ObjectToString(),
                         Barkod = dt.Rows[i]["Barkod"].ObjectToString(),
                         KdvOrani = dt.Rows[i]["KdvOrani"].ObjectToDouble(),
                         AlisFiyati = dt.Rows[i]["AlisFiyati"].ObjectToDouble(),
                         Maliyet = dt.Rows[i]["Maliyet"].ObjectToDouble(),
                         SatisFiyati1 = dt.Rows[i]["SatisFiyati1"].ObjectToDouble(),
                         SatisFiyati2 = dt.Rows[i]["SatisFiyati2"].ObjectToDouble(),
                         SatisFiyati3 = dt.Rows[i]["SatisFiyati3"].ObjectToDouble(),
                         Stk_Kodu = dt.Rows[i]["Stk_Kodu"].ObjectToString(),
                         BirimAdi = dt.Rows[i]["BirimAdi"].ObjectToString(),
                     });
                }
            }
            catch (Exception e)
            {
                Hata_Yaz(e.Message, e.ToString(), "CekirdekLib // Get_FiyatDegisimStokListesi");
            }
            return Liste;
        }
        /// <summary>
        /// Returns true when Barkod is already used by another stock, as a stock code, a unit
        /// barcode or a shared barcode. On an exception it logs and returns false. The firm number
        /// comes from FirmaId in scope, not from a parameter.
        /// </summary>
        public bool Kontrol_Barkod(string Barkod, int StkId, int BirimId = -1)
        {
            bool sonuc = false;
            try
            {

                // The union tags stock codes and shared barcodes with BirimId -1 and unit barcodes
                // with their unit Id. Both WHERE branches require Id != StkId, so a match on
                // StkId's own rows never counts. For example, with StkId 5 a hit only on stock 5
                // gives false, and a hit on stock 7 gives true. GROUP BY folds several hits per
                // stock into one row. Single quotes in Barkod are doubled so the literal stays
                // closed.
                string Sorgu = string.Format(@"SELECT Id, Barkod, MIN(BirimId) BirimId FROM (select Id as Id, Stk_Kodu as Barkod, -1 as BirimId from F{0}_Stok_Kart
                                UNION ALL
                                select Stk_Id as Id, Barkod as Barkod, Id as BirimId from F{1}_Stok_Birim
                                UNION ALL
                                select Stk_Id as Id, Barkod as Barkod, -1 as BirimId from F{2}_Stok_Ortak_Barkod) 
                                T WHERE Barkod='{3}' AND ((Id != {4} AND BirimId = -1) OR (Id != {5} and BirimId != {6}))  GROUP BY Id, Barkod", FirmaId, FirmaId, FirmaId,
                    Barkod?.Replace("'", "''"), StkId, StkId, BirimId);
                DataTable dt = Sql_Tablo_Getir(Sorgu);
                // Only whether any row came back matters; the Id and BirimId columns are not read.
                sonuc = dt.Rows.Count > 0;
            }
            catch (Exception e)
            {
                Hata_Yaz(e.Message, e.ToString(), "CekirdekLib // Kontrol_Barkod");
            }
            return sonuc;
        }
        /// <summary>
        /// Returns stock cards joined to their base unit and department, with stock in and out
        /// counts, remaining quantity, shared barcodes and prices converted by exchange rate. Sql
        /// is concatenated before string.Format runs. Caller text may therefore use {1} for Donem
        /// and {3} for DepoIdAnd, and any literal braces in it must be doubled, otherwise Format
        /// throws and an empty list is returned.
        /// </summary>
        public List<Stoklar> Get_Stok_Kart_Listesi(int FirmaId, string Donem, string Sql = "", string TopLimit = "", string DepoIdAnd = "")
        {
            List<Stoklar> Liste = new List<Stoklar>();
            try
            {
                // This runs before the read, so the SELECT sees whatever the statement from
                // Sql_Stok_Veri_Guncelle writes for this firm and period.
                Sql_Sorgu_Run(string.Format(Sql_Stok_Veri_Guncelle(), FirmaId, Donem));
                #region Sorgu
                // {2} takes TopLimit, for example "TOP 50", before the column list. HareketGormus
                // is the constant 1, so every mapped row gets true. STUFF with FOR XML PATH joins
                // shared barcodes as ",111,222" and strips the first comma to give "111,222".
                // ISNULL(Kur * price, price) keeps the raw price when no V_DovizKuru row matches;
                // with Kur 30 and price 2, Sf1_TL is 60. Kalan is Giren minus Cikan, with NULLs
                // counted as 0.
                string Sorgu = @"SELECT {2} *  ,Kalan = (Giren - Cikan) 
                                FROM (SELECT B.Id, B.BirimAdi, B.BirimCarpan, B.Barkod, B.PluNo, B.SatisFiyati1, B.SatisFiyati2, B.KdvDahil, B.FiyatDegisimTarihi, B.Brkd_Tipi 
										,B.Stk_Id, B.Sf2_KdvOrani, B.SatisFiyati3, B.StkAdiEki,B.Sf1_ParaBirimi, B.Sf2_ParaBirimi, B.Sf3_ParaBirimi, B.KisayolKodu, B.KisayolAdi
										,B.Agirlik, A.Stk_Kodu, A.Stk_Adi, A.AlisFiyati, A.AlisKdvOrani, A.AltSeviye ,A.BirimId,A.Degersiz,A.DepoSeviye ,A.Dept_Id, A.Durum
										,A.DuzenlemeTarihi, A.Indirim, A.KayitTarihi, A.KritikSeviye, A.KullaniciId,A.Maliyet, A.Ok1, A.Ok2, A.Ok3, A.Ok4, A.Ok5, A.Ok6, A.Ok7, A.Ok8
										,A.Para_Birimi, A.RafOmru, A.SeriNo, A.Stk_Tipi
		                                ,1 HareketGormus
		                                ,STUFF((SELECT ',' + Barkod FROM F{0}_Stok_Ortak_Barkod O WHERE O.Stk_Id = A.Id FOR XML PATH ('')), 1, 1, '') OrtakBarkod
										,D.KdvOrani,  ISNULL(A.Giren,0) Giren, ISNULL(A.Cikan, 0) Cikan                           
										,ISNULL(S1.Kur * B.SatisFiyati1, B.SatisFiyati1) Sf1_TL
										,ISNULL(S2.Kur * B.SatisFiyati2, B.SatisFiyati2) Sf2_TL
										,ISNULL(S3.Kur * B.SatisFiyati3, B.SatisFiyati3) Sf3_TL
                                FROM F{0}_Stok_Kart A
                                INNER JOIN F{0}_Stok_Birim B ON A.BirimId = B.Id
                                INNER JOIN F{0}_Stok_Departman D ON D.Id = A.Dept_Id
								LEFT JOIN V_DovizKuru S1 ON S1.Id = B.Sf1_ParaBirimi
								LEFT JOIN V_DovizKuru S2 ON S2.Id = B.Sf2_ParaBirimi
								LEFT JOIN V_DovizKuru S3 ON S3.Id = B.Sf3_ParaBirimi  ) T " + Sql;

                #endregion
                DataTable dt = Sql_Tablo_Getir(string.Format(Sorgu, FirmaId, Donem, TopLimit, DepoIdAnd));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Id and BirimId both come from the unit row's Id column B.Id, which equals
                    // the card's BirimId through the join.
                    Liste.Add(
                        new Stoklar()
                        {
                            Id = dt.Rows[i]["Id"].ObjectToInt(-1),
                            Stk_Kodu = dt.Rows[i]["Stk_Kodu"].ObjectToString(),
                            Stk_Adi = dt.Rows[i]["Stk_Adi"].ObjectToString(),
                            Dept_Id = dt.Rows[i]["Dept_Id"].ObjectToInt(-1),
                            AlisKdvOrani = dt.Rows[i]["AlisKdvOrani"].ObjectToDouble(),
                            AlisFiyati = dt.Rows[i]["AlisFiyati"].ObjectToDouble(),
                            Maliyet = dt.Rows[i]["Maliyet"].ObjectToDouble(),
                            Ok1 = dt.Rows[i]["Ok1"].ObjectToString(),
                            Ok2 = dt.Rows[i]["Ok2"].ObjectToString(),
                            Ok3 = dt.Rows[i]["Ok3"].ObjectToString(),
                            Ok4 = dt.Rows[i]["Ok4"].ObjectToString(),
                            Ok5 = dt.Rows[i]["Ok5"].ObjectToString(),
                            Ok6 = dt.Rows[i]["Ok6"].ObjectToString(),
                            Ok7 = dt.Rows[i]["Ok7"].ObjectToString(),
                            Ok8 = dt.Rows[i]["Ok8"].ObjectToString(),
                            BirimId = dt.Rows[i]["Id"].ObjectToInt(-1),
                            KayitTarihi = dt.Rows[i]["KayitTarihi"].ObjectToDateTime(),
                            DuzenlemeTarihi = dt.Rows[i]["DuzenlemeTarihi"].ObjectToDateTime(),
                            KullaniciId = dt.Rows[i]["KullaniciId"].ObjectToInt(),
                            Stk_Tipi = dt.Rows[i]["Stk_Tipi"].ObjectToString(),
                            Indirim = dt.Rows[i]["Indirim"].ObjectToDouble(),
                            Durum = dt.Rows[i]["Durum"].ObjectToBool(),
                            Para_Birimi = dt.Rows[i]["Para_Birimi"].ObjectToInt(),
                            KritikSeviye = dt.Rows[i]["KritikSeviye"].ObjectToInt(),
                            AltSeviye = dt.Rows[i]["AltSeviye"].ObjectToInt(),
                            DepoSeviye = dt.Rows[i]["DepoSeviye"].ObjectToInt(),
                            SeriNo = dt.Rows[i]["SeriNo"].ObjectToBool(),
                            Degersiz = dt.Rows[i]["Degersiz"].ObjectToBool(),
                            BirimAdi = dt.Rows[i]["BirimAdi"].ObjectToString(),
                            BirimCarpan = dt.Rows[i]["BirimCarpan"].ObjectToDouble(),
                            Barkod = dt.Rows[i]["Barkod"].ObjectToString(),
                            PluNo = dt.Rows[i]["PluNo"].ObjectToString(),
                            SatisFiyati1 = dt.Rows[i]["SatisFiyati1"].ObjectToDouble(),
                            SatisFiyati2 = dt.Rows[i]["SatisFiyati2"].ObjectToDouble(),
                            KdvDahil = dt.Rows[i]["KdvDahil"].ObjectToBool(),
                            FiyatDegisimTarihi = dt.Rows[i]["FiyatDegisimTarihi"].ObjectToDateTime(),
                            Brkd_Tipi = dt.Rows[i]["Brkd_Tipi"].ObjectToString(),
                            Stk_Id = dt.Rows[i]["Stk_Id"].ObjectToInt(-1),
                            Sf2_KdvOrani = dt.Rows[i]["Sf2_KdvOrani"].ObjectToDouble(),
                            SatisFiyati3 = dt.Rows[i]["SatisFiyati3"].ObjectToDouble(),
                            StkAdiEki = dt.Rows[i]["StkAdiEki"].ObjectToString(),
                            Sf1_ParaBirimi = dt.Rows[i]["Sf1_ParaBirimi"].ObjectToInt(-1),
                            Sf2_ParaBirimi = dt.Rows[i]["Sf2_ParaBirimi"].ObjectToInt(-1),
                            Sf3_ParaBirimi = dt.Rows[i]["Sf3_ParaBirimi"].ObjectToInt(-1),
                            KdvOrani = dt.Rows[i]["KdvOrani"].ObjectToDouble(),
                            RafOmru = dt.Rows[i]["RafOmru"].ObjectToInt(),
                            Giren = dt.Rows[i]["Giren"].ObjectToDouble(),
                            Cikan = dt.Rows[i]["Cikan"].ObjectToDouble(),
                            Kalan = dt.Rows[i]["Kalan"].ObjectToDouble(),
                            OrtakBarkod = dt.Rows[i]["OrtakBarkod"].ObjectToString(),
                            HareketGormus = dt.Rows[i]["HareketGormus"].ObjectToInt() > 0,
                            Agirlik = dt.Rows[i]["Agirlik"].ObjectToDouble(),
                            Sf1_TL = dt.Rows[i]["Sf1_TL"].ObjectToDouble(),
                            Sf2_TL = dt.Rows[i]["Sf2_TL"].ObjectToDouble(),
                            Sf3_TL = dt.Rows[i]["Sf3_TL"].ObjectToDouble(),

                        });
                }
            }
            catch (Exception e)
            {
                Hata_Yaz(e.Message, e.ToString(), "CekirdekLib // Get_Stok_Kart_Listesi");
            }
            return Liste;
        }
        /// <summary>
        /// Reads unit rows for the firm with an optional caller-supplied WHERE or ORDER clause.
        /// Unlike the other readers, it reports errors through Ekran_Hata_Mesaji instead of
        /// Hata_Yaz.
        /// </summary>
        public List<Stk_Birim_Kart> Get_Stok_Birim(int FirmaId, string Sql = "")
        {
            List<Stk_Birim_Kart> Liste = new List<Stk_Birim_Kart>();
            try
            {

                // Sql is inserted raw after the table name, so it must be a complete clause such
                // as "where Stk_Id=3", or empty.
                string Sorgu = string.Format(@"Select * from F{0}_Stok_Birim {1}", FirmaId, Sql);

                DataTable dt = Sql_Tablo_Getir(Sorgu);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Liste.Add(
                     new Stk_Birim_Kart()
                     {
                         Id = dt.Rows[i]["Id"].ObjectToInt(),
                         BirimAdi = dt.Rows[i]["BirimAdi"].ObjectToString(),
                         BirimCarpan = dt.Rows[i]["BirimCarpan"].ObjectToDouble(),
                         Barkod = dt.Rows[i]["Barkod"].ObjectToString(),
                         PluNo = dt.Rows[i]["PluNo"].ObjectToString(),
                         KisayolKodu = dt.Rows[i]["KisayolKodu"].ObjectToString(),
                         KisayolAdi = dt.Rows[i]["KisayolAdi"].ObjectToString(),
                         SatisFiyati1 = dt.Rows[i]["SatisFiyati1"].ObjectToDouble(),
                         SatisFiyati2 = dt.Rows[i]["SatisFiyati2"].ObjectToDouble(),
                         KdvDahil = dt.Rows[i]["KdvDahil"].ObjectToBool(),
                         FiyatDegisimTarihi = dt.Rows[i]["FiyatDegisimTarihi"].ObjectToDateTime(),
                         Brkd_Tipi = dt.Rows[i]["Brkd_Tipi"].ObjectToString(),
                         Stk_Id = dt.Rows[i]["Stk_Id"].ObjectToInt(),
                         Sf2_KdvOrani = dt.Rows[i]["Sf2_KdvOrani"].ObjectToDouble(),
                         SatisFiyati3 = dt.Rows[i]["SatisFiyati3"].ObjectToDouble(),
                         StkAdiEki = dt.Rows[i]["StkAdiEki"].ObjectToString(),
                         Sf1_ParaBirimi = dt.Rows[i]["Sf1_ParaBirimi"].ObjectToInt(),
                         Sf2_ParaBirimi = dt.Rows[i]["Sf2_ParaBirimi"].ObjectToInt(),
                         Sf3_ParaBirimi = dt.Rows[i]["Sf3_ParaBirimi"].ObjectToInt(),
                         Agirlik = dt.Rows[i]["Agirlik"].ObjectToDouble()
                     });
                }
            }
            catch (Exception e)
            {
                Ekran_Hata_Mesaji(e.Message, "CekirdekLib:Get_Stok_Birim");
            }
            return Liste;
        }

        /// <summary>
        /// Builds one unsaved invoice line per unit Id in BirimId. Unit Ids with no matching stock
        /// row are skipped, so the result can be shorter than the input. Fiyat picks the price: 0
        /// is the purchase price, 1 and 2 are sales prices 1 and 2, and any other value is sales
        /// price 3.
        /// </summary>
        public List<Tab_Stok_Hareket> Get_Fatura_Stok_Getir(int FirmaId, string Donem, List<int> BirimId, bool KdvDahil = false, int Fiyat = 0, double AltIsk = 0, double Miktar = 1, double KdvDahilBirimFiyati = 0, double Kur = 1, object Tarih = null)
        {
            List<Tab_Stok_Hareket> Stoklar = new List<Tab_Stok_Hareket>();
            foreach (int IdBr in BirimId)
            {
                var Tar = Tarih != null ? (DateTime)Tarih : DateTime.Now;
                // Each unit Id costs a separate query, filtered on the Id column of
                // Get_Stok_Listesi's result; only its first row is used.
                var Liste = Get_Stok_Listesi(FirmaId, Donem, "where Id=" + IdBr.ToString()).FirstOrDefault();
                if (Liste != null)
                {
                    // Turns a percentage into a multiplier; for example, 18 becomes 1.18.
                    double kdv = (Liste.KdvOrani / 100) + 1;

                    double AlisFiyati = Liste.AlisFiyati;
                    // A sales price stored with VAT is divided back to net. For example,
                    // SatisFiyati1 118 at 18% with Fiyat 1 gives 100. Prices stored without VAT
                    // pass through unchanged.
                    double Fiyat2 = Liste.KdvDahil == true ? Fiyat.Equals(1) ? Liste.SatisFiyati1 / kdv : Fiyat.Equals(2) ? Liste.SatisFiyati2 / kdv : Liste.SatisFiyati3 / kdv : Fiyat.Equals(1) ? Liste.SatisFiyati1 : Fiyat.Equals(2) ? Liste.SatisFiyati2 : Liste.SatisFiyati3;
                    // The purchase price is used as stored, with no VAT division.
                    double BirimFiyati = Fiyat.Equals(0) ? AlisFiyati : Fiyat2;
                    // With the KdvDahil argument true, the line price becomes gross again; for
                    // example, 100 becomes 118. Tutar is that price times Miktar. Birim_Miktar is
                    // Miktar times BirimCarpan, so 2 boxes of 12 give 24. The Doviz fields
                    // multiply the line price by Kur.
                    Stoklar.Add(new Tab_Stok_Hareket()
                    {
                        Id = -1,
                        Stk_Id = Liste.Stk_Id,
                        BirimId = Liste.Id,
                        Barkod = Liste.Barkod,
                        Alt_Isk = AltIsk,
                        BelgeId = -1,
                        BirimAdi = Liste.BirimAdi,
                        Stk_Adi = Liste.Stk_Adi,
                        Stk_Kodu = Liste.Stk_Kodu,
                        BirimFiyati = KdvDahil == true ? BirimFiyati * kdv : BirimFiyati,
                        KdvOrani = Liste.KdvOrani,
                        Miktar = Miktar,
                        Isk1 = 0,
                        Isk2 = 0,
                        Isk3 = 0,
                        Isk4 = 0,
                        KdvDahil = KdvDahil,
                        KdvTevkifOrani = 0,
                        Belge_Maliyet = KdvDahil == true ? BirimFiyati * kdv : BirimFiyati,
                        Tutar = (KdvDahil == true ? BirimFiyati * kdv : BirimFiyati) * Miktar,
                        Kdv_Haric_Birim_Fiyati = BirimFiyati,
                        Birim_Miktar = Miktar * Liste.BirimCarpan,
                        SatisFiyati1 = Liste.SatisFiyati1,
                        DovizBirimFiyati = ((KdvDahil == true ? BirimFiyati * kdv : BirimFiyati)) * Kur,
                        DovizTutar = ((KdvDahil == true ? BirimFiyati * kdv : BirimFiyati)) * Kur * Miktar,
                        Kdv_Dahil_Maliyet_Fiyati = BirimFiyati * kdv,
                        Personel_Adi = "",
                        DepoId = -1,
                        Personel_Id = -1,
                        ParaBirimi = Liste.Para_Birimi,
                    });
                }
            }
            return Stoklar;
        }

        /// <summary>
        /// Newer line builder driven by a Fatura_Satir_Istek. It uses Get_Fatura_Stok_Listesi and
        /// also applies date-valid price agreements for the given CariId. Prices are brought into
        /// local currency by multiplying by Istek.Kur. As in the older builder, unit Ids with no
        /// stock row are skipped.
        /// </summary>
        public List<Tab_Stok_Hareket> Get_Fatura_Stok_Getir_Yeni(int FirmaId, string Donem, Fatura_Satir_Istek Istek, int CariId)
        {
            List<Tab_Stok_Hareket> Stoklar = new List<Tab_Stok_Hareket>();
            foreach (int IdBr in Istek.BirimId)
            {
                var Liste = Get_Fatura_Stok_Listesi(FirmaId, "where Id=" + IdBr.ToString()).FirstOrDefault();
                if (Liste != null)
                {
                    // The VAT rate follows the chosen price: purchase VAT for Fiyat 0, the Sf2
                    // rate for Fiyat 2, and the card's KdvOrani for every other value.
                    double yuzde = Istek.Fiyat.Equals(0) ? Liste.AlisKdvOrani : Istek.Fiyat.Equals(2) ? Liste.Sf2_KdvOrani : Liste.KdvOrani;
                    double kdv = (yuzde / 100) + 1;
                    // Turu=1 agreements are used below for the sales price. Their date range must
                    // contain Istek.Tarih, compared by date only, and the one with the latest
                    // BTarih comes first.
                    var anlasma = Get_FiyatAnlasma($@"WHERE CONVERT(Date, ATarih, 101) <= CONVERT(Date, '{Istek.Tarih.SqlTarihFormat()}', 101) 
                                                                    AND CONVERT(Date, BTarih, 101) >= CONVERT(Date, '{Istek.Tarih.SqlTarihFormat()}', 101)
                                                                    AND CariId={CariId} AND BirimId={Liste.Id} AND Turu=1 ORDER BY BTarih Desc").FirstOrDefault();
                    // Turu=2 agreements are used below for the purchase price, with the same date
                    // and ordering rules.
                    var anlasma2 = Get_FiyatAnlasma($@"WHERE CONVERT(Date, ATarih, 101) <= CONVERT(Date, '{Istek.Tarih.SqlTarihFormat()}', 101) 
                                                                    AND CONVERT(Date, BTarih, 101) >= CONVERT(Date, '{Istek.Tarih.SqlTarihFormat()}', 101)
                                                                    AND CariId={CariId} AND BirimId={Liste.Id} AND Turu=2 ORDER BY BTarih Desc").FirstOrDefault();

                    // Purchase price priority: a Turu=2 agreement, made net if it includes VAT and
                    // then times Kur; then Istek.KdvHaricAlisFiyati when above 0, taken as is
                    // without Kur; otherwise the card's AlisFiyati times Kur.
                    double AlisFiyati = anlasma2 != null ? (anlasma2.KdvDahil == true ? anlasma2.Fiyat / kdv : anlasma2.Fiyat) * Istek.Kur : Istek.KdvHaricAlisFiyati > 0 ? Istek.KdvHaricAlisFiyati : Liste.AlisFiyati * Istek.Kur;
                    // Sales price priority: a Turu=1 agreement, made net and times Kur; otherwise
                    // the card's chosen sales price times Kur, divided by the VAT factor when the
                    // card stores it with VAT. For example, card price 10 with Kur 30 gives 300.
                    double Fiyat2 = anlasma != null ? (anlasma.KdvDahil == true ? anlasma.Fiyat / kdv : anlasma.Fiyat) * Istek.Kur : Liste.KdvDahil == true ? Istek.Fiyat.Equals(1) ? Liste.SatisFiyati1 * Istek.Kur / kdv : Istek.Fiyat.Equals(2) ? Liste.SatisFiyati2 * Istek.Kur / kdv : Liste.SatisFiyati3 * Istek.Kur / kdv : Istek.Fiyat.Equals(1) ? Liste.SatisFiyati1 * Istek.Kur : Istek.Fiyat.Equals(2) ? Liste.SatisFiyati2 * Istek.Kur : Liste.SatisFiyati3 * Istek.Kur;
                    // A positive gross price in the request overrides both the agreement and the
                    // card. For example, 236 at 18% gives 200.
                    if (Istek.KdvDahilBirimFiyati > 0)
                        Fiyat2 = Istek.KdvDahilBirimFiyati / kdv;

                    // Fiyat 0 selects the purchase price; every other value selects the sales
                    // price computed above.
                    double BirimFiyati = Istek.Fiyat.Equals(0) ? AlisFiyati : Fiyat2;
                    // When Mustahsil is true, the line's VAT rate, bottom discount and Isk1 are
                    // forced to 0. Isk1 otherwise takes the card's Indirim only for sales prices.
                    // Belge_Maliyet here is the net price. The Doviz fields divide by Kur,
                    // reversing the multiplication above: 300 at Kur 30 gives 10. A Kur of 0
                    // yields infinite or NaN values instead of an exception.
                    Stoklar.Add(new Tab_Stok_Hareket()
                    {
                        Id = -1,
                        Stk_Id = Liste.Stk_Id,
                        BirimId = Liste.Id,
                        Barkod = Liste.Barkod,
                        Alt_Isk = Istek.Mustahsil == true ? 0 : Istek.AltIsk,
                        BelgeId = -1,
                        BirimAdi = Liste.BirimAdi,
                        Stk_Adi = Liste.Stk_Adi,
                        Stk_Kodu = Liste.Stk_Kodu,
                        BirimFiyati = Istek.KdvDahil == true ? BirimFiyati * kdv : BirimFiyati,
                        KdvOrani = Istek.Mustahsil == true ? 0 : yuzde,
                        Miktar = Istek.Miktar,
                        Isk1 = Istek.Mustahsil == true ? 0 : Istek.Fiyat > 0 ? Liste.Indirim : 0,
                        Isk2 = 0,
                        Isk3 = 0,
                        Isk4 = 0,
                        KdvDahil = Istek.KdvDahil,
                        KdvTevkifOrani = Istek.TevkifatOrani,
                        Belge_Maliyet = BirimFiyati,
                        Tutar = (Istek.KdvDahil == true ? BirimFiyati * kdv : BirimFiyati) * Istek.Miktar,
                        Kdv_Haric_Birim_Fiyati = BirimFiyati,
                        Birim_Miktar = Istek.Miktar * Liste.BirimCarpan,
                        SatisFiyati1 = Liste.SatisFiyati1,
                        DovizBirimFiyati = ((Istek.KdvDahil == true ? BirimFiyati * kdv : BirimFiyati)) / Istek.Kur,
                        DovizTutar = ((Istek.KdvDahil == true ? BirimFiyati * kdv : BirimFiyati)) / Istek.Kur * Istek.Miktar,
                        Kdv_Dahil_Maliyet_Fiyati = BirimFiyati * kdv,
                        Personel_Adi = "",
                        DepoId = -1,
                        Personel_Id = -1,
                        KunyeId = -1,
                        HammaliyeId = -1,
                        EtiketAdet = "",
                        Ok1 = Liste.Ok1,
                        Ok2 = Liste.Ok2,
                        Ok3 = Liste.Ok3,
                        Ok4 = Liste.Ok4,
                    });
                }
            }
            return Stoklar;
        }

        /// <summary>
        /// Sums invoice totals from a List&lt;Tab_Stok_Hareket&gt; passed as object. A null veri
        /// returns all-zero totals, and any other type throws InvalidCastException, which is not
        /// caught here. Each line's Belge_Maliyet and HammaliyeTutar are overwritten in the
        /// caller's list.
        /// </summary>
        public global::Model.FaturaToplam Get_Fatura_Toplam(object veri, bool KdvDahil = false, double stopaj = 0, double HalRusum = 0, int ParaBirimi = 1)
        {
            FaturaToplam faturaToplam = new FaturaToplam();
            if (veri != null)
            {
                List<Tab_Stok_Hareket> s = (List<Tab_Stok_Hareket>)veri;
                foreach (Tab_Stok_Hareket ch in s)
                {
                    double kdv = 0;
                    double birimfiyat = 0;
                    double ara = 0;
                    // This ratio is 1/BirimCarpan; for example, Miktar 2 and Birim_Miktar 24 give
                    // 1/12. It falls back to 1 when Birim_Miktar is 0.
                    double miktarOrani = ch.Birim_Miktar == 0 ? 1 : ch.Miktar / ch.Birim_Miktar;
                    // Lines whose Stk_Id is -1 add nothing to the totals and keep their
                    // Belge_Maliyet.
                    if (ch.Stk_Id != -1)
                    {
                        kdv = ch.KdvOrani / 100 + 1;
                        birimfiyat = ch.Kdv_Haric_Birim_Fiyati;
                        ara = birimfiyat * ch.Miktar;
                        double satirIndirim = 0;
                        double altIndirim = 0;

                        // The discounts cascade, each applying to what remains. For example, with
                        // ara 1000, Isk1 10% takes 100, and Isk2 10% takes 90 of the remaining
                        // 900. Each step runs only while discounts have not consumed the whole
                        // amount.
                        if (ara > satirIndirim)
                        {
                            double kalan = ara - satirIndirim; satirIndirim = satirIndirim + kalan / 100 * ch.Isk1;
                        }
                        if (ara > satirIndirim)
                        {
                            double kalan = ara - satirIndirim; satirIndirim = satirIndirim + kalan / 100 * ch.Isk2;
                        }
                        if (ara > satirIndirim)
                        {
                            double kalan = ara - satirIndirim; satirIndirim = satirIndirim + kalan / 100 * ch.Isk3;
                        }
                        if (ara > satirIndirim)
                        {
                            double kalan = ara - satirIndirim; satirIndirim = satirIndirim + kalan / 100 * ch.Isk4;
                        }
                        if (ara > satirIndirim)
                        {
                            // The bottom discount also applies to the remainder after line
                            // discounts, but it is kept separate. Continuing the example, 5% of
                            // 810 is 40.5.
                            double kalan = ara - satirIndirim; altIndirim = kalan / 100 * ch.Alt_Isk;
                        }
                        // With KdvDahil, the reported discount totals are grossed up by the line's
                        // VAT factor; the per-line values used below stay net.
                        if (!KdvDahil) faturaToplam.TopSatirIndirim += satirIndirim;
                        else faturaToplam.TopSatirIndirim += satirIndirim * kdv;
                        if (!KdvDahil) faturaToplam.TopAltIndirim += altIndirim;
                        else faturaToplam.TopAltIndirim += altIndirim * kdv;

                        // Net price per base unit after all discounts. For example, birimfiyat
                        // 100, Miktar 2, discount 20 and Birim_Miktar 24 give (100 - 10) * 2/24 =
                        // 7.5. Multiplying by Birim_Miktar then gives 180 net.
                        ch.Belge_Maliyet = (birimfiyat - (ch.Miktar == 0 ? 0 : (satirIndirim + altIndirim) / ch.Miktar)) * miktarOrani;
                        // TopAra is the post-discount amount and TopTutar the pre-discount amount.
                        // Both are gross when KdvDahil is true.
                        if (!KdvDahil)
                        {
                            faturaToplam.TopAra += ch.Belge_Maliyet * ch.Birim_Miktar;
                            faturaToplam.TopTutar += birimfiyat * ch.Miktar;
                        }
                        else
                        {
                            faturaToplam.TopAra += ch.Belge_Maliyet * kdv * ch.Birim_Miktar;
                            faturaToplam.TopTutar += birimfiyat * kdv * ch.Miktar;
                        }
                        // VAT is always computed from the net discounted amount, whatever KdvDahil
                        // is. For example, 180 at 18% gives 32.4.
                        var kdvTutari = ch.Belge_Maliyet * ch.Birim_Miktar * kdv - ch.Belge_Maliyet * ch.Birim_Miktar;
                        // KdvTevkifOrani is in tenths of the VAT. For example, 5 withholds half:
                        // 16.2 of 32.4.
                        var tevkifat = kdvTutari * (ch.KdvTevkifOrani / 10);
                        var odenecekTutar = ch.Belge_Maliyet * ch.Birim_Miktar * kdv - tevkifat;
                        // The handling amount is stored on the line and summed into TopHammaliye,
                        // but it is not subtracted from TopGenel.
                        ch.HammaliyeTutar = ch.HammaliyeMiktar * ch.HammaliyeBirimFiyati;
                        faturaToplam.TopKdv += kdvTutari;
                        faturaToplam.TopTevkifat += tevkifat;
                        // Stopaj is a percentage of the payable amount. It goes into TopKesinti
                        // and is deducted from TopGenel. For example, 196.2 payable with stopaj 2
                        // moves 3.924.
                        faturaToplam.TopKesinti += (odenecekTutar / 100) * stopaj;
                        faturaToplam.TopGenel += odenecekTutar - ((odenecekTutar / 100) * stopaj);
                        faturaToplam.TopHammaliye += (ch.HammaliyeTutar);

                    }

                }

                // The market fee is a percentage of TopTutar, the undiscounted sum, and is
                // subtracted from the grand total.
                faturaToplam.HalRusum = (faturaToplam.TopTutar / 100) * HalRusum;
                faturaToplam.TopHalMasraf = faturaToplam.HalRusum;
                // TopGenel is final only after this step, so the amount in words below matches the
                // figure after the fee.
                faturaToplam.TopGenel = faturaToplam.TopGenel - faturaToplam.TopHalMasraf;
                faturaToplam.TopIndirim = faturaToplam.TopSatirIndirim + faturaToplam.TopAltIndirim;
                faturaToplam.YaziylaGenelToplam = Cevir_Sayiyi_Yaziya(faturaToplam.TopGenel, ParaBirimi);
            }
            return faturaToplam;
        }
        /// <summary>
        /// Reads protocol rows with a StokNo column taken from the Stok text, with an optional
        /// caller clause applied to the derived table.
        /// </summary>
        public List<Stok_Protokol> Get_Stok_Protokol(int FirmaId, string Sql = "")
        {
            List<Stok_Protokol> Liste = new List<Stok_Protokol>();
            try
            {
                // StokNo is the first piece Ayrac returns when splitting Stok on ';'. Because Sql
                // follows alias T, a filter may use StokNo.
                string Sorgu = @"SELECT * FROM (SELECT *,(select TOP 1 Metin from Ayrac(Stok, ';')) StokNo FROM F{0}_Stok_Protokol) T {1}";
                DataTable dt = Sql_Tablo_Getir(string.Format(Sorgu, FirmaId, Sql));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Liste.Add(new Stok_Protokol
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        GrupKodu = dt.Rows[i]["GrupKodu"].ObjectToString(),
                        Kodu = dt.Rows[i]["Kodu"].ObjectToString(),
                        Stok = dt.Rows[i]["Stok"].ObjectToString(),
                        Turu = dt.Rows[i]["Turu"].ObjectToString(),
                        Deger = dt.Rows[i]["Deger"].ObjectToDouble(),
                        ProBasTarihi = dt.Rows[i]["ProBasTarihi"].ObjectToDateTime(),
                        ProBitTarihi = dt.Rows[i]["ProBitTarihi"].ObjectToDateTime(),
                        KullaniciId = dt.Rows[i]["KullaniciId"].ObjectToInt(),
                        KayitTarihi = dt.Rows[i]["KayitTarihi"].ObjectToDateTime(),
                        StokNo = dt.Rows[i]["StokNo"].ObjectToInt(),
                    });
                }
            }
            catch (Exception e)
            {
                Hata_Yaz(e.Message, e.ToString(), "CekirdekLib // Get_Stok_Protokol");
            }
            return Liste;
        }
    }
}
