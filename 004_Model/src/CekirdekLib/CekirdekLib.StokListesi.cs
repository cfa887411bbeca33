/*
 * Builds SQL text for lookup, personnel, premium and stock queries, runs each through
 * Sql_Tablo_Getir, and copies the returned DataTable rows into model objects with the ObjectTo*
 * converters. Company-specific tables are named F{company}_... and period-specific ones
 * F{company}_{period}_..., so the same query shape serves every company and period. Most methods
 * take an Sql argument that is appended to the query text verbatim, so callers supply a complete
 * trailing WHERE or ORDER clause. Every method but Ip_Kontrolu catches any exception, passes it to
 * Hata_Yaz with a location tag, and still returns: an empty or partly filled list, or null for the
 * exchange rate. Ip_Kontrolu stands apart and only checks whether a host answers a ping.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using Model;
using NReco.PdfGenerator;
using FastMember;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Utils;
using Dapper;
using DevExpress.Utils;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        #region Sql_Listeleme
        /// <summary>
        /// Finds the exchange-rate row for one currency id on one calendar day and returns it as a
        /// Sys_Doviz_Kuru, or null when no row matches or the query fails.
        /// </summary>
        public Sys_Doviz_Kuru Get_Sql_Doviz_Kuru(int Para_Birimi, string TarihFormat)
        {
            // Stays null unless at least one row is read, so callers must check for null before
            // using Kur.
            Sys_Doviz_Kuru kur = null;
            try
            {
                // Both sides go through Convert(date, ..., 101), so the time part of Tarih is
                // dropped and only the day is compared. Style 101 reads text as month/day/year, so
                // TarihFormat must use that order, or SQL Server raises a conversion error that
                // ends in the catch. Para_Birimi is written in as a number, e.g. 2 gives "where
                // Para_Birimi = 2".
                string sql = string.Format("select * from Sys_Doviz_Kuru where Para_Birimi = {0} and Convert(date, Tarih, 101) = Convert(date, '{1}', 101)", Para_Birimi, TarihFormat);
                DataTable dt = Sql_Tablo_Getir(sql);
                // Each pass replaces kur, so when several rows share the day and currency, the row
                // returned is the last one the query yields. The query has no ORDER BY, so that
                // order is not fixed.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    kur = new Sys_Doviz_Kuru
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        Para_Birimi = dt.Rows[i]["Para_Birimi"].ObjectToInt(),
                        Kur = dt.Rows[i]["Kur"].ObjectToDouble(),
                        Tarih = dt.Rows[i]["Tarih"].ObjectToDateTime(),
                    };
                }
            }
            catch (Exception E)
            {
                // After a failure, kur keeps whatever was assigned before the exception, which is
                // null if it came before the first row.
                Hata_Yaz(E.Message, E.ToString(), "CekirdekLib // Get_Sql_Doviz_Kuru");
            }
            return kur;
        }
        /// <summary>
        /// Reads the company's personnel table and maps five of its columns into Tab_Personel
        /// objects. Rows come back in whatever order the query returns unless Sql adds an ORDER BY.
        /// </summary>
        public List<Tab_Personel> Get_Personel(int FirmaId, string Sql = "")
        {
            List<Tab_Personel> Personel_Liste = new List<Tab_Personel>();
            try
            {
                // The table name comes from the FirmaId argument, so FirmaId 4 gives "select *
                // from F4_Personel". Sql follows after one space; the empty default returns every
                // row, and "WHERE Durum = 1" would filter on the status column.
                string sql = string.Format("select * from F{0}_Personel {1}", FirmaId, Sql);
                DataTable dt = Sql_Tablo_Getir(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Personel_Liste.Add(new Tab_Personel
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        Personel_Kodu = dt.Rows[i]["Personel_Kodu"].ObjectToString(),
                        Personel_Adi = dt.Rows[i]["Personel_Adi"].ObjectToString(),
                        Prim = dt.Rows[i]["Prim"].ObjectToDouble(),
                        Durum = dt.Rows[i]["Durum"].ObjectToBool()
                    });
                }
            }
            catch (Exception E)
            {
                // The list is never null: after a failure it holds whatever rows were mapped
                // before the exception, possibly none.
                Hata_Yaz(E.Message, E.ToString(), "CekirdekLib:Get_Personel");
            }
            return Personel_Liste;
        }
        /// <summary>
        /// Lists dimension definitions from Tanim_Stok_Boyut, a table whose name has no company
        /// prefix, so the result is the same for every company.
        /// </summary>
        public List<Stok_Boyut> Get_Boyut(string Sql = "")
        {
            List<Stok_Boyut> BoyutListesi = new List<Stok_Boyut>();
            try
            {
                // Sql is appended after one space, e.g. "WHERE BoyutKodu = 'A'" keeps only that
                // code.
                string sql = string.Format("Select * from Tanim_Stok_Boyut {0}", Sql);
                DataTable dt = Sql_Tablo_Getir(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BoyutListesi.Add(new Stok_Boyut
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        BoyutAdi = dt.Rows[i]["BoyutAdi"].ObjectToString(),
                        BoyutKodu = dt.Rows[i]["BoyutKodu"].ObjectToString(),
                    });
                }
            }
            catch (Exception E)
            {
                Hata_Yaz(E.Message, E.ToString(), "CekirdekLib // Get_Boyut");
            }
            return BoyutListesi;
        }
        /// <summary>
        /// Lists unit definitions from Tab_Birim_Tanimlari, also without a company prefix. Each
        /// unit carries its multiplier Carpan and whether its prices include VAT (KdvDahil).
        /// </summary>
        public List<Tab_Birim_Tanimlari> Get_Birim_Tanimlari(string Sql = "")
        {
            List<Tab_Birim_Tanimlari> BirimListesi = new List<Tab_Birim_Tanimlari>();
            try
            {
                // Plain concatenation gives the same text the other methods build with
                // string.Format; with the empty default, a trailing space is left, which SQL
                // Server ignores.
                string sql = "SELECT * FROM Tab_Birim_Tanimlari " + Sql;
                DataTable dt = Sql_Tablo_Getir(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BirimListesi.Add(new Tab_Birim_Tanimlari
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        BirimAdi = dt.Rows[i]["BirimAdi"].ObjectToString(),
                        KdvDahil = dt.Rows[i]["KdvDahil"].ObjectToBool(),
                        Carpan = dt.Rows[i]["Carpan"].ObjectToDouble(),
                        Kodu = dt.Rows[i]["Kodu"].ObjectToString(),
                    });
                }
            }
            catch (Exception E)
            {
                Hata_Yaz(E.Message, E.ToString(), "CekirdekLib // Get_Birim_Tanimlari");
            }
            return BirimListesi;
        }
        /// <summary>
        /// Computes, per stock movement tied to a person, the movement amount with VAT included and
        /// the premium amount earned on it, and returns one Personel_Prim per row.
        /// </summary>
        public List<Personel_Prim> Get_Personel_Prim(string Sql = "")
        {
            List<Personel_Prim> Personel_Prim = new List<Personel_Prim>();
            try
            {
                // The inner query joins movement lines to their header on BelgeId and to personnel
                // on Personel_Id, and only keeps lines with Personel_Id > 0. Tutar is made
                // VAT-inclusive when KdvDahil is not 'True'. Prim_Tutar is that gross times (Prim
                // + 100) / 100, minus the gross, which equals gross times Prim / 100. Example:
                // Tutar 100, KdvOrani 18, not VAT-included gives 118; Prim 5 gives 123.9 - 118 =
                // 5.9.
                string sql = @"SELECT * FROM (SELECT Belge_Tarihi as Tarih, Personel_Id, Personel_Adi, Personel_Kodu, Prim, GC_Kodu
		                        ,(case when KdvDahil = 'True' then Tutar else CAST((((KdvOrani +100)/ 100) * Tutar) as decimal(27,8)) end) Tutar
		                        ,(((Prim + 100) / 100) * (case when KdvDahil = 'True' then Tutar else CAST((((KdvOrani +100)/ 100) * Tutar) as decimal(27,8)) end)) - (case when KdvDahil = 'True' then Tutar else CAST((((KdvOrani +100)/ 100) * Tutar) as decimal(27,8)) end) as Prim_Tutar
                        From F{0}_{1}_Stok_Hareket A, F{0}_{1}_Stok_Hareket_Baslik B, F{0}_Personel C where A.BelgeId = B.Id and Personel_Id > 0 and Personel_Id = C.Id) T {2}";
                // The text only becomes valid SQL once {0}, {1} and {2} are replaced. {0} and {1}
                // form the company and period table names. {2} follows the outer alias T, so a
                // filter placed there must use the inner aliases such as Tarih, Tutar or
                // Prim_Tutar.
                DataTable dt = Sql_Tablo_Getir(sql.SqlFormat(Sql));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Tarih holds the header's Belge_Tarihi through its alias, so date filters and
                    // the mapped date both refer to the document date.
                    Personel_Prim.Add(new Personel_Prim
                    {
                        Personel_Id = dt.Rows[i]["Personel_Id"].ObjectToInt(),
                        Personel_Adi = dt.Rows[i]["Personel_Adi"].ObjectToString(),
                        Personel_Kodu = dt.Rows[i]["Personel_Kodu"].ObjectToString(),
                        GC_Kodu = dt.Rows[i]["GC_Kodu"].ObjectToString(),
                        Tarih = dt.Rows[i]["Tarih"].ObjectToDateTime(),
                        Tutar = dt.Rows[i]["Tutar"].ObjectToDouble(),
                        Prim_Tutar = dt.Rows[i]["Prim_Tutar"].ObjectToDouble()
                    });
                }
            }
            catch (Exception E)
            {
                Hata_Yaz(E.Message, E.ToString(), "CekirdekLib // Get_Personel_Prim");
            }
            return Personel_Prim;
        }
        /// <summary>
        /// IP Adresi Ağda Cevap Veriyor mu
        /// </summary>
        /// <param name="ipadres">IP Adresi</param>
        /// <returns>True yada False</returns>
        public bool Ip_Kontrolu(string ipadres)
        {
            bool Result = false;
            using (System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping())
            try
            {
                // Send blocks the calling thread until a reply arrives or the Ping class's default
                // timeout passes, so calling this from a UI thread freezes the form for that time.
                System.Net.NetworkInformation.PingReply pingResult = ping.Send(ipadres);
                // Any status other than Success, such as a timeout or an unreachable destination,
                // gives false.
                Result = pingResult.Status == System.Net.NetworkInformation.IPStatus.Success;
            }
            catch (System.Net.NetworkInformation.PingException)
            {
            }
            // Only PingException is caught and turned into false; any other exception from Send
            // reaches the caller.
            return Result;
        }
        /// <summary>
        /// Tab_Stok_Departman Listesi
        /// </summary>
        /// <param name="Sql">Where</param>
        /// <param name="TopLimit">Kaç adet getirecek (Top)</param>
        /// <param name="FrmId">Firma Id</param>
        /// <returns></returns>
        public List<Tab_Stok_Departman> Get_Stok_Departman(string Sql = "", string TopLimit = "", int FrmId = -1)
        {
            // -1 means "no company given" and falls back to the instance's FirmaId; any other
            // value, including 0, is used as is.
            FrmId = FrmId == -1 ? FirmaId : FrmId;
            List<Tab_Stok_Departman> DepartmanListesi = new List<Tab_Stok_Departman>();
            try
            {
                // Example: FrmId 3, TopLimit "TOP 10" and Sql "WHERE Id > 0" build "Select TOP 10
                // * from F3_Stok_Departman WHERE Id > 0".
                string sql = string.Format("Select {1} * from F{0}_Stok_Departman {2}", FrmId, TopLimit, Sql);
                DataTable dt = Sql_Tablo_Getir(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DepartmanListesi.Add(new Tab_Stok_Departman
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        KdvOrani = dt.Rows[i]["KdvOrani"].ObjectToDouble(),
                        DepartmanAdi = dt.Rows[i]["DepartmanAdi"].ObjectToString(),
                        PluNo = dt.Rows[i]["PluNo"].ObjectToString(),
                    });
                }
            }
            catch (Exception E)
            {
                Hata_Yaz(E.Message, E.ToString(), "CekirdekLib:Get_Stok_Departman");
            }
            return DepartmanListesi;
        }
        /// <summary>
        /// Builds the stock list used on invoices, capped at 500 rows and ordered by Id. UNION ALL
        /// joins two sources: each Stok_Birim unit row with its card and department, and each
        /// Stok_Ortak_Barkod shared-barcode row. A shared-barcode row takes the card's default unit
        /// (B.BirimId) for its Id, prices and PLU, but keeps its own Barkod. It also appends its
        /// own name suffix after the unit's, so a product can appear several times with different
        /// barcodes.
        /// </summary>
        public List<Stoklar> Get_Fatura_Stok_Listesi(int FirmaId, string Sql = "")
        {
            List<Stoklar> StkList = new List<Stoklar>();
            try
            {
                // In the unit branch, purchase price and cost are multiplied by BirimCarpan only
                // when it is above 1, e.g. carpan 12 and AlisFiyati 2.5 give 30. The *_TL columns
                // multiply each price by the Kur that V_DovizKuru returns for that price's
                // currency id. The shared-barcode branch leaves AlisFiyati and Maliyet unscaled.
                // Both branches must list the same columns in the same order for UNION ALL.
                string sql = string.Format(@"SELECT TOP 500 * FROM (SELECT  A.Id 
		                                            ,A.Stk_Id 
		                                            ,B.Stk_Kodu 
		                                            ,A.Barkod 
		                                            ,(CASE A.StkAdiEki WHEN '' THEN B.Stk_Adi  ELSE B.Stk_Adi + ' ' + A.StkAdiEki END) Stk_Adi
                                                    ,B.RafOmru
		                                            ,(CASE WHEN A.BirimCarpan > 1 THEN A.BirimCarpan * B.AlisFiyati ELSE B.AlisFiyati END) AlisFiyati
		                                            ,B.AlisKdvOrani 
		                                            ,B.Dept_Id, A.PluNo ,A.Brkd_Tipi 
		                                            ,D.KdvOrani 
		                                            ,(CASE WHEN A.BirimCarpan > 1 THEN A.BirimCarpan * B.Maliyet ELSE B.Maliyet END) Maliyet 
		                                            ,((CASE WHEN A.BirimCarpan > 1 THEN A.BirimCarpan * B.AlisFiyati ELSE B.AlisFiyati END) * (select top 1 Kur from V_DovizKuru where Id=B.Para_Birimi)) Af_TL
		                                            ,((CASE WHEN A.BirimCarpan > 1 THEN A.BirimCarpan * B.Maliyet ELSE B.Maliyet END) * (select top 1 Kur from V_DovizKuru where Id=B.Para_Birimi)) Maliyet_TL
		                                            ,B.Ok1 ,B.Ok2 ,B.Ok3 ,B.Ok4 
		                                            ,B.Ok5 ,B.Ok6 ,B.Ok7 ,B.Ok8 
		                                            ,B.KayitTarihi ,B.DuzenlemeTarihi ,B.KullaniciId ,B.Stk_Tipi ,B.Indirim ,B.Durum
		                                            ,B.KritikSeviye ,B.AltSeviye ,B.DepoSeviye ,B.SeriNo ,B.Para_Birimi
		                                            ,B.Degersiz ,A.BirimAdi ,A.BirimCarpan ,A.SatisFiyati1 ,A.SatisFiyati2 ,A.SatisFiyati3
		                                            ,A.Sf1_ParaBirimi ,A.Sf2_ParaBirimi ,A.Sf3_ParaBirimi ,A.Sf2_KdvOrani ,A.KdvDahil ,A.FiyatDegisimTarihi
		                                            ,(A.SatisFiyati1 * (select top 1 Kur from V_DovizKuru where Id=A.Sf1_ParaBirimi)) Sf1_TL
		                                            ,(A.SatisFiyati2 * (select top 1 Kur from V_DovizKuru where Id=A.Sf2_ParaBirimi)) Sf2_TL
		                                            ,(A.SatisFiyati3 * (select top 1 Kur from V_DovizKuru where Id=A.Sf3_ParaBirimi)) Sf3_TL
		                                            ,A.Agirlik 
		
                                            FROM F{0}_Stok_Birim A
                                            INNER JOIN F{0}_Stok_Kart B ON A.Stk_Id = B.Id
                                            INNER JOIN F{0}_Stok_Departman D ON B.Dept_Id = D.Id
                                            UNION ALL
                                            SELECT C.Id 
		                                            ,A.Stk_Id 
		                                            ,B.Stk_Kodu 
		                                            ,A.Barkod
		                                            ,(CASE C.StkAdiEki WHEN '' THEN B.Stk_Adi  ELSE B.Stk_Adi + ' ' + C.StkAdiEki END) + (case when ISNULL(A.StokAdiEki, '') = '' then '' else ' ' + A.StokAdiEki end) Stk_Adi 
                                                    ,B.RafOmru
		                                            ,B.AlisFiyati 
		                                            ,B.AlisKdvOrani ,B.Dept_Id ,C.PluNo ,C.Brkd_Tipi ,D.KdvOrani
		                                            ,B.Maliyet
		                                            ,(B.AlisFiyati * (select top 1 Kur from V_DovizKuru where Id=B.Para_Birimi)) Af_TL
		                                            ,(B.Maliyet * (select top 1 Kur from V_DovizKuru where Id=B.Para_Birimi)) Maliyet_TL
		                                            ,B.Ok1 ,B.Ok2 ,B.Ok3 ,B.Ok4 
		                                            ,B.Ok5 ,B.Ok6 ,B.Ok7 ,B.Ok8
		                                            ,B.KayitTarihi ,B.DuzenlemeTarihi ,B.KullaniciId ,B.Stk_Tipi ,B.Indirim 
		                                            ,B.Durum ,B.KritikSeviye ,B.AltSeviye ,B.DepoSeviye ,B.SeriNo ,B.Para_Birimi
		                                            ,B.Degersiz ,C.BirimAdi ,C.BirimCarpan ,C.SatisFiyati1 ,C.SatisFiyati2 ,C.SatisFiyati3 
		                                            ,C.Sf1_ParaBirimi ,C.Sf2_ParaBirimi ,C.Sf3_ParaBirimi ,C.Sf2_KdvOrani ,C.KdvDahil ,C.FiyatDegisimTarihi
                                                    ,(C.SatisFiyati1 * (select top 1 Kur from V_DovizKuru where Id=C.Sf1_ParaBirimi)) Sf1_TL
                                                    ,(C.SatisFiyati2 * (select top 1 Kur from V_DovizKuru where Id=C.Sf2_ParaBirimi)) Sf2_TL
                                                    ,(C.SatisFiyati3 * (select top 1 Kur from V_DovizKuru where Id=C.Sf3_ParaBirimi)) Sf3_TL
		                                            ,C.Agirlik 
                                            FROM F{0}_Stok_Ortak_Barkod A
                                            INNER JOIN F{0}_Stok_Kart B ON A.Stk_Id = B.Id
                                            INNER JOIN F{0}_Stok_Departman D ON D.Id = B.Dept_Id
                                            INNER JOIN F{0}_Stok_Birim C ON B.BirimId = C.Id) T " + Sql + " ORDER by Id", FirmaId, Donem);

                // Sql is joined into the format string before string.Format runs. A {0} inside it
                // becomes the company id, and an unpaired brace makes Format throw, so the catch
                // runs and an empty list is returned. Filters must use the outer alias T, as in
                // "WHERE T.Barkod = '...'".
                DataTable dt = Sql_Tablo_Getir(sql);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Id and BirimId both read the same Id column, which holds a Stok_Birim id in
                    // both branches; Stk_Id is the stock card the row belongs to.
                    StkList.Add(new Stoklar
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        Stk_Kodu = dt.Rows[i]["Stk_Kodu"].ObjectToString(),
                        Stk_Adi = dt.Rows[i]["Stk_Adi"].ObjectToString(),
                        Dept_Id = dt.Rows[i]["Dept_Id"].ObjectToInt(),
                        AlisKdvOrani = dt.Rows[i]["AlisKdvOrani"].ObjectToDouble(),
                        AlisFiyati = dt.Rows[i]["AlisFiyati"].ObjectToDouble(),
                        Ok1 = dt.Rows[i]["Ok1"].ObjectToString(),
                        Ok2 = dt.Rows[i]["Ok2"].ObjectToString(),
                        Ok3 = dt.Rows[i]["Ok3"].ObjectToString(),
                        Ok4 = dt.Rows[i]["Ok4"].ObjectToString(),
                        Ok5 = dt.Rows[i]["Ok5"].ObjectToString(),
                        Ok6 = dt.Rows[i]["Ok6"].ObjectToString(),
                        Ok7 = dt.Rows[i]["Ok7"].ObjectToString(),
                        Ok8 = dt.Rows[i]["Ok8"].ObjectToString(),
                        BirimId = dt.Rows[i]["Id"].ObjectToInt(),
                        Indirim = dt.Rows[i]["Indirim"].ObjectToDouble(),
                        Durum = dt.Rows[i]["Durum"].ObjectToBool(),
                        Para_Birimi = dt.Rows[i]["Para_Birimi"].ObjectToInt(),
                        KritikSeviye = dt.Rows[i]["KritikSeviye"].ObjectToInt(),
                        AltSeviye = dt.Rows[i]["AltSeviye"].ObjectToInt(),
                        DepoSeviye = dt.Rows[i]["DepoSeviye"].ObjectToInt(),
                        BirimAdi = dt.Rows[i]["BirimAdi"].ObjectToString(),
                        BirimCarpan = dt.Rows[i]["BirimCarpan"].ObjectToDouble(),
                        Barkod = dt.Rows[i]["Barkod"].ObjectToString(),
                        PluNo = dt.Rows[i]["PluNo"].ObjectToString(),
                        SatisFiyati1 = dt.Rows[i]["SatisFiyati1"].ObjectToDouble(),
                        SatisFiyati2 = dt.Rows[i]["SatisFiyati2"].ObjectToDouble(),
                        KdvDahil = dt.Rows[i]["KdvDahil"].ObjectToBool(),
                        Stk_Id = dt.Rows[i]["Stk_Id"].ObjectToInt(),
                        Sf2_KdvOrani = dt.Rows[i]["Sf2_KdvOrani"].ObjectToDouble(),
                        SatisFiyati3 = dt.Rows[i]["SatisFiyati3"].ObjectToDouble(),
                        Sf1_ParaBirimi = dt.Rows[i]["Sf1_ParaBirimi"].ObjectToInt(),
                        Sf2_ParaBirimi = dt.Rows[i]["Sf2_ParaBirimi"].ObjectToInt(),
                        Sf3_ParaBirimi = dt.Rows[i]["Sf3_ParaBirimi"].ObjectToInt(),
                        KdvOrani = dt.Rows[i]["KdvOrani"].ObjectToDouble(),
                        Brkd_Tipi = dt.Rows[i]["Brkd_Tipi"].ObjectToString(),
                        Af_TL = dt.Rows[i]["Af_TL"].ObjectToDouble(),
                        Sf1_TL = dt.Rows[i]["Sf1_TL"].ObjectToDouble(),
                        Sf2_TL = dt.Rows[i]["Sf2_TL"].ObjectToDouble(),
                        Sf3_TL = dt.Rows[i]["Sf3_TL"].ObjectToDouble(),
                    });
                }
            }
            catch (Exception E)
            {
                // After any failure, the rows mapped so far are returned; the list is never null.
                Hata_Yaz(E.Message, E.ToString(), "CekirdekLib // Get_Fatura_Stok_Listesi");
            }
            // Returns an empty list when no row matches or the query fails, so callers can iterate
            // without a null check.
            return StkList;
        }
        /// <summary>
        /// Stok_Birim ve Stok_Ortak_Barkod satırları Stok_Kart bilgileriyle birlikte listelenir.
        /// </summary>
        /// <param name="FirmaId">Firma Id</param>
        /// <param name="Donem">Dönem Id</param>
        /// <param name="Sql">Sql sorgusunu T Alias'ı ile birleştirin. Örn: WHERE T.PluNo = '100'.</param>
        /// <param name="TopLimit">Number Tipinde getirilecek adet sayısıdır. Örn: TOP 500.</param>
        /// <returns>List<Stoklar></returns>
        public List<Stoklar> Get_Stok_Listesi(int FirmaId, string Donem, string Sql = "", string TopLimit = "")
        {
            // Starts empty so that a failed query still yields a usable, empty list rather than
            // null.
            List<Stoklar> StkList = new List<Stoklar>();
            try
            {
                // {2} receives TopLimit, e.g. "TOP 50", and {1} receives Donem for the
                // F{0}_{1}_Fiyat_Degisim_Hareket table. The LEFT JOIN picks the row with the
                // highest Id for the unit, and ISNULL turns a missing match into 0 for
                // Eski_SatisFiyati1. Af_TL and Maliyet_TL here take Kur from Sys_Para_Birimi, not
                // V_DovizKuru. The shared-barcode branch reads KdvOrani through a subquery, not an
                // inner join, so its rows are kept even when no department row matches, while the
                // unit branch drops them.
                string sql = string.Format(@"SELECT {2} * FROM (SELECT A.Id 
		                                            ,A.Stk_Id 
		                                            ,B.Stk_Kodu 
		                                            ,A.Barkod 
		                                            ,(CASE A.StkAdiEki WHEN '' THEN B.Stk_Adi  ELSE B.Stk_Adi + ' ' + A.StkAdiEki END) Stk_Adi
                                                    ,B.RafOmru
		                                            ,(CASE WHEN A.BirimCarpan > 1 THEN A.BirimCarpan * B.AlisFiyati ELSE B.AlisFiyati END) AlisFiyati
		                                            ,B.AlisKdvOrani ,B.Dept_Id, A.PluNo ,A.Brkd_Tipi 
		                                            ,D.KdvOrani 
		                                            ,(CASE WHEN A.BirimCarpan > 1 THEN A.BirimCarpan * B.Maliyet ELSE B.Maliyet END) Maliyet 
		                                            ,((CASE WHEN A.BirimCarpan > 1 THEN A.BirimCarpan * B.AlisFiyati ELSE B.AlisFiyati END) * (select Kur from Sys_Para_Birimi where Id=B.Para_Birimi)) Af_TL
		                                            ,((CASE WHEN A.BirimCarpan > 1 THEN A.BirimCarpan * B.Maliyet ELSE B.Maliyet END) * (select Kur from Sys_Para_Birimi where Id=B.Para_Birimi)) Maliyet_TL
		                                            ,B.Ok1 ,B.Ok2 ,B.Ok3 ,B.Ok4 
		                                            ,B.Ok5 ,B.Ok6 ,B.Ok7 ,B.Ok8 
		                                            ,B.KayitTarihi ,B.DuzenlemeTarihi ,B.KullaniciId ,B.Stk_Tipi ,B.Indirim ,B.Durum
		                                            ,B.KritikSeviye ,B.AltSeviye ,B.DepoSeviye ,B.SeriNo ,B.Para_Birimi
		                                            ,B.Degersiz ,A.BirimAdi ,A.BirimCarpan ,A.SatisFiyati1 ,A.SatisFiyati2 ,A.SatisFiyati3
		                                            ,A.Sf1_ParaBirimi ,A.Sf2_ParaBirimi ,A.Sf3_ParaBirimi ,A.Sf2_KdvOrani ,A.KdvDahil ,A.FiyatDegisimTarihi
		                                            ,(A.SatisFiyati1 * (select top 1 Kur from V_DovizKuru where Id=A.Sf1_ParaBirimi)) Sf1_TL
		                                            ,(A.SatisFiyati2 * (select top 1 Kur from V_DovizKuru where Id=A.Sf2_ParaBirimi)) Sf2_TL
		                                            ,(A.SatisFiyati3 * (select top 1 Kur from V_DovizKuru where Id=A.Sf3_ParaBirimi)) Sf3_TL
		                                            ,A.Agirlik ,ISNULL(F.Eski_SatisFiyati1,0) Eski_SatisFiyati1
		
                                            FROM F{0}_Stok_Birim A
                                            INNER JOIN F{0}_Stok_Kart B ON A.Stk_Id = B.Id
                                            INNER JOIN F{0}_Stok_Departman D ON B.Dept_Id = D.Id
                                            LEFT JOIN F{0}_{1}_Fiyat_Degisim_Hareket F ON F.Id = (SELECT MAX(Id) FROM F{0}_{1}_Fiyat_Degisim_Hareket WHERE BirimId = A.Id) 
                                            UNION ALL
                                            SELECT C.Id 
		                                            ,A.Stk_Id 
		                                            ,B.Stk_Kodu 
		                                            ,A.Barkod
		                                            ,(CASE C.StkAdiEki WHEN '' THEN B.Stk_Adi  ELSE B.Stk_Adi + ' ' + C.StkAdiEki END) + (case when ISNULL(A.StokAdiEki, '') = '' then '' else ' ' + A.StokAdiEki end) Stk_Adi 
                                                    ,B.RafOmru
		                                            ,B.AlisFiyati 
		                                            ,B.AlisKdvOrani ,B.Dept_Id ,C.PluNo ,C.Brkd_Tipi ,(SELECT KdvOrani FROM F{0}_Stok_Departman WHERE Id = B.Dept_Id) KdvOrani
		                                            ,B.Maliyet
		                                            ,(B.AlisFiyati * (select Kur from Sys_Para_Birimi where Id=B.Para_Birimi)) Af_TL
		                                            ,(B.Maliyet * (select Kur from Sys_Para_Birimi where Id=B.Para_Birimi)) Maliyet_TL
		                                            ,B.Ok1 ,B.Ok2 ,B.Ok3 ,B.Ok4 
		                                            ,B.Ok5 ,B.Ok6 ,B.Ok7 ,B.Ok8
		                                            ,B.KayitTarihi ,B.DuzenlemeTarihi ,B.KullaniciId ,B.Stk_Tipi ,B.Indirim 
		                                            ,B.Durum ,B.KritikSeviye ,B.AltSeviye ,B.DepoSeviye ,B.SeriNo ,B.Para_Birimi
		                                            ,B.Degersiz ,C.BirimAdi ,C.BirimCarpan ,C.SatisFiyati1 ,C.SatisFiyati2 ,C.SatisFiyati3 
		                                            ,C.Sf1_ParaBirimi ,C.Sf2_ParaBirimi ,C.Sf3_ParaBirimi ,C.Sf2_KdvOrani ,C.KdvDahil ,C.FiyatDegisimTarihi
                                                    ,(C.SatisFiyati1 * (select top 1 Kur from V_DovizKuru where Id=C.Sf1_ParaBirimi)) Sf1_TL
                                                    ,(C.SatisFiyati2 * (select top 1 Kur from V_DovizKuru where Id=C.Sf2_ParaBirimi)) Sf2_TL
                                                    ,(C.SatisFiyati3 * (select top 1 Kur from V_DovizKuru where Id=C.Sf3_ParaBirimi)) Sf3_TL
		                                            ,C.Agirlik ,ISNULL(F.Eski_SatisFiyati1,0) Eski_SatisFiyati1
                                            FROM F{0}_Stok_Ortak_Barkod A
                                            INNER JOIN F{0}_Stok_Kart B ON A.Stk_Id = B.Id
                                            INNER JOIN F{0}_Stok_Birim C ON B.BirimId = C.Id
                                            LEFT JOIN F{0}_{1}_Fiyat_Degisim_Hareket F ON F.Id = (SELECT MAX(Id) FROM F{0}_{1}_Fiyat_Degisim_Hareket WHERE BirimId = B.BirimId) ) T " + Sql + " ORDER by Id", FirmaId, Donem, TopLimit);

                // As in the invoice list, Sql becomes part of the format string. Braces in it are
                // read as placeholders, so {1} would insert Donem and a lone brace throws into the
                // catch.
                DataTable dt = Sql_Tablo_Getir(sql);

                // An empty result leaves StkList empty.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Eski_SatisFiyati1 is the older first sale price from the latest price-change
                    // record, or 0 when the unit has none. FiyatDegisimTarihi comes from the unit
                    // row itself.
                    StkList.Add(new Stoklar
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        Stk_Kodu = dt.Rows[i]["Stk_Kodu"].ObjectToString(),
                        Stk_Adi = dt.Rows[i]["Stk_Adi"].ObjectToString(),
                        Dept_Id = dt.Rows[i]["Dept_Id"].ObjectToInt(),
                        AlisKdvOrani = dt.Rows[i]["AlisKdvOrani"].ObjectToDouble(),
                        AlisFiyati = dt.Rows[i]["AlisFiyati"].ObjectToDouble(),
                        Maliyet = dt.Rows[i]["Maliyet"].ObjectToDouble(),
                        Ok1 = dt.Rows[i]["Ok1"].ObjectToString(),
                        Ok2 = dt.Rows[i]["Ok2"].ObjectToString(),
                        Ok3 = dt.Rows[i]["Ok3"].ObjectToString(),
                        Ok4 = dt.Rows[i]["Ok4"].ObjectToString(),
                        BirimId = dt.Rows[i]["Id"].ObjectToInt(),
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
                        Sf1_TL = dt.Rows[i]["Sf1_TL"].ObjectToDouble(),
                        SatisFiyati2 = dt.Rows[i]["SatisFiyati2"].ObjectToDouble(),
                        KdvDahil = dt.Rows[i]["KdvDahil"].ObjectToBool(),
                        FiyatDegisimTarihi = dt.Rows[i]["FiyatDegisimTarihi"].ObjectToDateTime(),
                        Brkd_Tipi = dt.Rows[i]["Brkd_Tipi"].ObjectToString(),
                        Stk_Id = dt.Rows[i]["Stk_Id"].ObjectToInt(),
                        Sf2_KdvOrani = dt.Rows[i]["Sf2_KdvOrani"].ObjectToDouble(),
                        SatisFiyati3 = dt.Rows[i]["SatisFiyati3"].ObjectToDouble(),
                        Sf1_ParaBirimi = dt.Rows[i]["Sf1_ParaBirimi"].ObjectToInt(),
                        Sf2_ParaBirimi = dt.Rows[i]["Sf2_ParaBirimi"].ObjectToInt(),
                        Sf3_ParaBirimi = dt.Rows[i]["Sf3_ParaBirimi"].ObjectToInt(),
                        KdvOrani = dt.Rows[i]["KdvOrani"].ObjectToDouble(),
                        RafOmru = dt.Rows[i]["RafOmru"].ObjectToInt(),
                        Agirlik = dt.Rows[i]["Agirlik"].ObjectToDouble(),
                        Eski_SatisFiyati1 = dt.Rows[i]["Eski_SatisFiyati1"].ObjectToDouble()
                    });
                }
            }
            catch (Exception E)
            {
                // The location tag names this method so that logged failures can be told apart
                // from the invoice list, which builds a similar query.
                Hata_Yaz(E.Message, E.ToString(), "CekirdekLib // Get_Stok_Listesi");
            }
            // The list is returned after success or failure; after a failure it holds only the
            // rows mapped before the exception.
            return StkList;
        }
        #endregion
    }
}
