/*
 * Reads depot stock, depot transfer, Fiyat_Degisim and stock movement records from per-firm SQL
 * tables, and turns each result row into a model object. Every method formats its query with table
 * names that carry the firm id. Period tables also carry the period string, as
 * F{FirmaId}_{Donem}_Name, so FirmaId 3 and Donem "01" read F3_01_Stok_Hareket, while firm-wide
 * tables such as F3_Depo take no period. The caller's Sql text is pasted into the query. The query
 * runs through Sql_Tablo_Getir, or through Uzak_Sql_Tablo_Getir when Get_DepoEnvanter gets
 * ArkaOfis set. Each DataTable row is then copied field by field with the Uzantilar converters.
 * Any exception goes to Hata_Yaz, and the list built so far is returned, so callers get an empty
 * or partial list instead of an exception.
 */
using CekirdekLib.Model;
using DevExpress.XtraEditors;
using System;
using Model;
using Tab_Stok_Hareket = Model.Tab_Stok_Hareket;
using Tab_Stok_Hareket_Baslik = Model.Tab_Stok_Hareket_Baslik;
using Fiyat_Degisim_Baslik = Model.Fiyat_Degisim_Baslik;
using Fiyat_Degisim_Hareket = Model.Fiyat_Degisim_Hareket;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        #region DEPO

        #region Depo_Envanter
        /// <summary>
        /// Computes the net quantity of each stock card per depot as total incoming minus total
        /// outgoing, across four row sources combined with UNION ALL. Sql is placed between the
        /// derived table T and its GROUP BY, so it must be a WHERE clause on T's columns Id, Tarih,
        /// DepoId, Giren and Cikan. Tarih is produced only so that such a filter can limit rows by
        /// document or shipment date.
        /// </summary>
        public List<Depo_Envanter> Get_DepoEnvanter(int FirmaId, string Donem, string Sql = "", bool ArkaOfis = false)
        {
            List<Depo_Envanter> list = new List<Depo_Envanter>();
            try
            {
                // Each branch yields one row per stock card and document. Stock movement lines
                // count only when the header's Hareket is 0 and use Birim_Miktar; Sayim lines use
                // Miktar. For both, the header's GC_Kodu 'G' puts the sum in Giren, 'C' puts it in
                // Cikan, and any other code adds nothing. MIN on header columns just picks the
                // single header value inside the group. Each transfer document is read twice: once
                // as outgoing from KaynakDepoId and once as incoming to HedefDepoId. Example:
                // stock 5 gets 10 into depot 1 ('G'), 3 out ('C'), then 2 moved to depot 2, so
                // depot 1 ends at 10-3-2=5 and depot 2 at 2.
                string query = string.Format(
                    @"SELECT Id, DepoId, (SELECT DepoAdi FROM F{0}_Depo A WHERE A.Id = T.DepoId ) Depo, SUM(Giren - Cikan) Envanter
                                FROM (SELECT A.Id ,MIN(C.Belge_Tarihi) Tarih ,MIN(C.DepoId) DepoId 
		                                ,(CASE WHEN MIN(C.GC_Kodu) = 'G' THEN SUM(B.Birim_Miktar) ELSE 0 END) Giren 
		                                ,(CASE WHEN MIN(C.GC_Kodu) = 'C' THEN SUM(B.Birim_Miktar) ELSE 0 END) Cikan
	                                FROM F{0}_Stok_Kart A
	                                INNER JOIN F{0}_{1}_Stok_Hareket B ON A.Id = B.Stk_Id
	                                INNER JOIN F{0}_{1}_Stok_Hareket_Baslik C ON B.BelgeId = C.Id AND C.Hareket = 0
	                                GROUP BY A.Id, B.BelgeId
	                                UNION ALL
	                                SELECT A.Id ,MIN(C.Belge_Tarihi) Tarih ,MIN(C.DepoId) DepoId 
		                                ,(CASE WHEN MIN(C.GC_Kodu) = 'G' THEN SUM(B.Miktar) ELSE 0 END) Giren 
		                                ,(CASE WHEN MIN(C.GC_Kodu) = 'C' THEN SUM(B.Miktar) ELSE 0 END) Cikan
	                                FROM F{0}_Stok_Kart A
	                                INNER JOIN F{0}_{1}_Sayim_Hareket B ON A.Id = B.Stk_Id
	                                INNER JOIN F{0}_{1}_Sayim_Baslik C ON B.BelgeId = C.Id
	                                GROUP BY A.Id, B.BelgeId
	                                UNION ALL
	                                SELECT A.Id ,MIN(C.SevkTarihi) Tarih ,MIN(C.KaynakDepoId) DepoId ,0 Giren ,SUM(B.BirimMiktar) Cikan
	                                FROM F{0}_Stok_Kart A
	                                INNER JOIN F{0}_{1}_Depo_Hareket B ON A.Id = B.Stk_Id
	                                INNER JOIN F{0}_{1}_Depo_Hareket_Baslik C ON B.BelgeId = C.Id
	                                GROUP BY A.Id, B.BelgeId
	                                UNION ALL
	                                SELECT A.Id ,MIN(C.SevkTarihi) Tarih ,MIN(C.HedefDepoId) DepoId ,SUM(B.BirimMiktar) Giren, 0 Cikan
	                                FROM F{0}_Stok_Kart A
	                                INNER JOIN F{0}_{1}_Depo_Hareket B ON A.Id = B.Stk_Id
	                                INNER JOIN F{0}_{1}_Depo_Hareket_Baslik C ON B.BelgeId = C.Id
	                                GROUP BY A.Id, B.BelgeId) T {2} Group by Id, DepoId", FirmaId, Donem, Sql);

                // ArkaOfis only selects which executor runs the same query text.
                DataTable dt = ArkaOfis ? Uzak_Sql_Tablo_Getir(query) : Sql_Tablo_Getir(query);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Depo comes from a subquery, not a join, so a DepoId with no F{0}_Depo row
                    // still appears with a NULL name; ToString on that DBNull gives an empty
                    // string.
                    list.Add(new Depo_Envanter
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        Depo = dt.Rows[i]["Depo"].ToString(),
                        DepoId = Uzantilar.ObjectToInt(dt.Rows[i]["DepoId"]),
                        Envanter = Uzantilar.ObjectToDouble(dt.Rows[i]["Envanter"]),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_DepoEnvanter");
            }
            // The returned list is never null; an empty list means either no rows or a failure
            // already passed to Hata_Yaz.
            return list;
        }
        #endregion

        #region Depo_Hareket
        /// <summary>
        /// Returns one row per transfer document, summarising its lines. Id is the header Id,
        /// HrktId the smallest line Id, Stk_Id the smallest stock id among the lines, and Miktar
        /// the sum of BirimMiktar over all lines, even when they hold different stocks. The inner
        /// joins to F{0}_Depo drop documents whose source or target depot has no row. Sql follows
        /// the alias T and filters on these output columns, so "WHERE Stk_Id = 7" matches only
        /// documents whose smallest stock id is 7.
        /// </summary>
        public List<Depo_Hareket_Stok> Get_DepoHareketStok(int FirmaId, string Donem, string Sql = "")
        {
            List<Depo_Hareket_Stok> list = new List<Depo_Hareket_Stok>();
            try
            {
                string query = string.Format(
                    @"SELECT * FROM (SELECT	MIN(B.Id) Id, MIN(A.Id) HrktId, MIN(B.SevkTarihi) Tarih, MIN(BelgeNo) BelgeNo, MIN(B.KaynakDepoId) KaynakDepoId
		                                ,MIN(B.HedefDepoId) HedefDepoId, MIN(C.DepoAdi) CikisDepo, MIN(G.DepoAdi) GirisDepo
		                                ,SUM(A.BirimMiktar) Miktar, MIN(A.Stk_Id) Stk_Id, MIN(B.Aciklama) Aciklama
                                FROM F{0}_{1}_Depo_Hareket A
                                INNER JOIN F{0}_{1}_Depo_Hareket_Baslik B ON A.BelgeId = B.Id
                                INNER JOIN F{0}_Depo C ON B.KaynakDepoId = C.Id
                                INNER JOIN F{0}_Depo G ON B.HedefDepoId = G.Id
                                GROUP BY A.BelgeId) T {2}",
                    FirmaId, Donem, Sql);

                // Unlike Get_DepoEnvanter, this always uses Sql_Tablo_Getir.
                DataTable dt = Sql_Tablo_Getir(query);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(new Depo_Hareket_Stok
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        Stk_Id = Uzantilar.ObjectToInt(dt.Rows[i]["Stk_Id"]),
                        HrktId = Uzantilar.ObjectToInt(dt.Rows[i]["HrktId"]),
                        CikisDepo = dt.Rows[i]["CikisDepo"].ToString(),
                        GirisDepo = dt.Rows[i]["GirisDepo"].ToString(),
                        Aciklama = dt.Rows[i]["Aciklama"].ToString(),
                        BelgeNo = dt.Rows[i]["BelgeNo"].ToString(),
                        HedefDepoId = Uzantilar.ObjectToInt(dt.Rows[i]["HedefDepoId"]),
                        KaynakDepoId = Uzantilar.ObjectToInt(dt.Rows[i]["KaynakDepoId"]),
                        Miktar = Uzantilar.ObjectToDouble(dt.Rows[i]["Miktar"]),
                        Tarih = Uzantilar.ObjectToDateTime(dt.Rows[i]["Tarih"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), @"CekirdekLib\Get_DepoHareketStok");
            }
            return list;
        }
        #endregion

        #region View_Depo_Hareket
        /// <summary>
        /// Lists transfer document headers only, with source and target depot names, and no line
        /// data or quantities. Sql filters on T's columns, where the date is still named
        /// SevkTarihi; it only becomes Tarih in the model.
        /// </summary>
        public List<View_Depo_Hareket> Get_Views_Depo_Hareket(int FirmaId, string Donem, string Sql = "")
        {
            List<View_Depo_Hareket> list = new List<View_Depo_Hareket>();
            try
            {
                string query = string.Format(
                    @"SELECT * FROM (SELECT A.Id, SevkTarihi, BelgeNo, Aciklama, KaynakDepoId, HedefDepoId, C.DepoAdi CikisDepo, G.DepoAdi GirisDepo
                                FROM F{0}_{1}_Depo_Hareket_Baslik A
                                INNER JOIN F{0}_Depo C ON C.Id = A.KaynakDepoId
                                INNER JOIN F{0}_Depo G ON G.Id = A.HedefDepoId) T {2}",
                    FirmaId, Donem, Sql);

                DataTable dt = Sql_Tablo_Getir(query);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(new View_Depo_Hareket
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        CikisDepo = dt.Rows[i]["CikisDepo"].ToString(),
                        GirisDepo = dt.Rows[i]["GirisDepo"].ToString(),
                        Aciklama = dt.Rows[i]["Aciklama"].ToString(),
                        BelgeNo = dt.Rows[i]["BelgeNo"].ToString(),
                        HedefDepoId = Uzantilar.ObjectToInt(dt.Rows[i]["HedefDepoId"]),
                        KaynakDepoId = Uzantilar.ObjectToInt(dt.Rows[i]["KaynakDepoId"]),
                        Tarih = Uzantilar.ObjectToDateTime(dt.Rows[i]["SevkTarihi"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), @"CekirdekLib\Get_Views_Depo_Hareket");
            }
            return list;
        }
        #endregion

        #endregion

        #region Fiyat Değişim
        /// <summary>
        /// Reads F{0}_{1}_Fiyat_Degisim_Baslik rows. Here Sql is appended straight after the table
        /// name, with no derived table, so it filters on the raw table columns.
        /// </summary>
        public List<Fiyat_Degisim_Baslik> Get_Fiyat_Degisim_Baslik(int FirmaId, string Donem, string Sql = "")
        {
            List<Fiyat_Degisim_Baslik> list = new List<Fiyat_Degisim_Baslik>();
            try
            {
                string query = string.Format(@"select * from F{0}_{1}_Fiyat_Degisim_Baslik {2}", FirmaId, Donem, Sql);

                DataTable dt = Sql_Tablo_Getir(query);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(new Fiyat_Degisim_Baslik
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        BelgeNo = Uzantilar.ObjectToString(dt.Rows[i]["BelgeNo"]),
                        Belge_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Belge_Tarihi"]),
                        Aciklama = Uzantilar.ObjectToString(dt.Rows[i]["Aciklama"]),
                        KullaniciId = Uzantilar.ObjectToInt(dt.Rows[i]["KullaniciId"]),
                        UygulananTarih = Uzantilar.ObjectToDateTime(dt.Rows[i]["UygulananTarih"]),
                        Durum = Uzantilar.ObjectToBool(dt.Rows[i]["Durum"]),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Fiyat Değişim Başlık");
            }
            return list;
        }

        /// <summary>
        /// Reads the line rows with select * and adds BirimAdi, looked up from F{0}_Stok_Birim by
        /// BirimId; a line whose BirimId has no unit row gets a NULL BirimAdi. Sql is appended
        /// after the table name, so a filter such as "where BelgeId = 4" refers to the line table's
        /// own columns.
        /// </summary>
        public List<Fiyat_Degisim_Hareket> Get_Fiyat_Degisim_Hareket(int FirmaId, string Donem, string Sql = "")
        {
            List<Fiyat_Degisim_Hareket> list = new List<Fiyat_Degisim_Hareket>();
            try
            {
                string query = string.Format(@"select *,(select BirimAdi from F{0}_Stok_Birim where Id=F{0}_{1}_Fiyat_Degisim_Hareket.BirimId) BirimAdi from F{0}_{1}_Fiyat_Degisim_Hareket {2}", FirmaId, Donem, Sql);

                DataTable dt = Sql_Tablo_Getir(query);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(new Fiyat_Degisim_Hareket
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        BirimId = Uzantilar.ObjectToInt(dt.Rows[i]["BirimId"]),
                        Barkod = Uzantilar.ObjectToString(dt.Rows[i]["Barkod"]),
                        StokAdi = Uzantilar.ObjectToString(dt.Rows[i]["StokAdi"]),
                        BirimAdi = Uzantilar.ObjectToString(dt.Rows[i]["BirimAdi"]),
                        AlisFiyati = Uzantilar.ObjectToDouble(dt.Rows[i]["AlisFiyati"]),
                        KdvOrani = Uzantilar.ObjectToDouble(dt.Rows[i]["KdvOrani"]),
                        Maliyet = Uzantilar.ObjectToDouble(dt.Rows[i]["Maliyet"]),
                        AlisKdv = Uzantilar.ObjectToDouble(dt.Rows[i]["AlisKdv"]),
                        SatisFiyati1 = Uzantilar.ObjectToDouble(dt.Rows[i]["SatisFiyati1"]),
                        SatisFiyati2 = Uzantilar.ObjectToDouble(dt.Rows[i]["SatisFiyati2"]),
                        SatisFiyati3 = Uzantilar.ObjectToDouble(dt.Rows[i]["SatisFiyati3"]),
                        Eski_SatisFiyati1 = Uzantilar.ObjectToDouble(dt.Rows[i]["Eski_SatisFiyati1"]),
                        Eski_SatisFiyati2 = Uzantilar.ObjectToDouble(dt.Rows[i]["Eski_SatisFiyati2"]),
                        Eski_SatisFiyati3 = Uzantilar.ObjectToDouble(dt.Rows[i]["Eski_SatisFiyati3"]),
                        Eski_AlisFiyati = Uzantilar.ObjectToDouble(dt.Rows[i]["Eski_AlisFiyati"]),
                        Eski_Maliyet = Uzantilar.ObjectToDouble(dt.Rows[i]["Eski_Maliyet"]),
                        IndirimOrani = Uzantilar.ObjectToDouble(dt.Rows[i]["IndirimOrani"]),
                        IndirimTutari = Uzantilar.ObjectToDouble(dt.Rows[i]["IndirimTutari"]),
                        BelgeId = Uzantilar.ObjectToInt(dt.Rows[i]["BelgeId"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekerdikLib // Fiyat Değişim Hareket");
            }
            return list;
        }
        #endregion

        #region Stok_Hareket_Baslik
        /// <summary>
        /// Reads stock movement headers joined to their Cari_Kart row; headers without a matching
        /// Cari_Kart row are dropped by the inner join. Three computed columns are added. Gun is
        /// the day count from today to OdemeGunu and turns negative once that date has passed, so a
        /// due date three days ago yields -3. Birlesti is 1 when the header's Id appears in the
        /// BelgeBirlestir text of any header in the same period table.
        /// </summary>
        public List<Tab_Stok_Hareket_Baslik> Get_Stok_Hareket_Baslik(int FirmaId, string Donem, string Sql = "")
        {
            List<Tab_Stok_Hareket_Baslik> list = new List<Tab_Stok_Hareket_Baslik>();
            try
            {
                // FOR XML PATH('') concatenates every non-empty BelgeBirlestir with a comma added
                // to each, so the values "12,15" and "20" become "12,15,20,". The added comma
                // keeps the last value of one header apart from the first value of the next. Ayrac
                // is called with that string and ',', its distinct Metin values are LEFT JOINed on
                // Metin = A.Id, and a non-null match sets Birlesti. FirmaId is passed three times
                // and Donem twice because each placeholder position is numbered separately.
                string query = string.Format(
                    @"SELECT * FROM (select A.*,DATEDIFF(DAY ,GETDATE() ,A.OdemeGunu) Gun
                                    ,b.Kodu CariKodu
                                    ,B.Adi CariAdi
                                    ,B.Turu CariTuru
									,(CASE WHEN C.Metin IS NULL THEN 0 ELSE 1 END) Birlesti
                                FROM F{0}_{1}_Stok_Hareket_Baslik A
                                INNER JOIN F{2}_Cari_Kart B ON A.Cari_Id = B.Id
                                LEFT JOIN 
								(
									SELECT DISTINCT(Metin)
										FROM Ayrac(
											(SELECT Convert(nvarchar(max),BelgeBirlestir+',')
											FROM F{3}_{4}_Stok_Hareket_Baslik 
											WHERE LEN(BelgeBirlestir) > 0 
											FOR XML PATH('')), ',') T
								) C ON C.Metin = A.Id ) T {5}",
                    FirmaId, Donem, FirmaId, FirmaId, Donem, Sql);

                DataTable dt = Sql_Tablo_Getir(query);

                // Every column named below must exist in the result. Since A.* supplies the header
                // columns, a header table lacking one of them, such as UUID or Kamu_IBAN, makes
                // the row indexer throw, and the method returns only the rows converted so far.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // fatura is true only when FaturaNo is exactly 16 characters long and UUID is
                    // non-empty; it feeds EF_Durum below.
                    bool fatura = (Uzantilar.ObjectToString(dt.Rows[i]["FaturaNo"]).Length == 16) &&
                                  (Uzantilar.ObjectToString(dt.Rows[i]["UUID"]) != "");

                    // EF_Durum picks an image. When Uzantilar.Esitse matches Izahat against the
                    // four listed values, it gets gonderildi if fatura holds and gonderilmedi
                    // otherwise; every other Izahat gets bos. Example: Izahat "Satış Faturası"
                    // with a 16-character FaturaNo but an empty UUID gives gonderilmedi.
                    list.Add(new Tab_Stok_Hareket_Baslik
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        Cari_Id = Uzantilar.ObjectToInt(dt.Rows[i]["Cari_Id"]),
                        BelgeNo = Uzantilar.ObjectToString(dt.Rows[i]["BelgeNo"]),
                        Belge_Ok1 = Uzantilar.ObjectToString(dt.Rows[i]["Belge_Ok1"]),
                        Belge_Ok2 = Uzantilar.ObjectToString(dt.Rows[i]["Belge_Ok2"]),
                        Belge_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Belge_Tarihi"]),
                        Sevk_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Sevk_Tarihi"]),
                        KdvDahil = Uzantilar.ObjectToBool(dt.Rows[i]["KdvDahil"]),
                        Kdv_Haric_Toplam = Uzantilar.ObjectToDouble(dt.Rows[i]["Kdv_Haric_Toplam"]),
                        KdvToplam = Uzantilar.ObjectToDouble(dt.Rows[i]["KdvToplam"]),
                        BelgeToplam = Uzantilar.ObjectToDouble(dt.Rows[i]["BelgeToplam"]),
                        Aciklama = Uzantilar.ObjectToString(dt.Rows[i]["Aciklama"]),
                        Belge_Duzenleme_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Belge_Duzenleme_Tarihi"]),
                        Izahat = Uzantilar.ObjectToString(dt.Rows[i]["Izahat"]),
                        KullaniciId = Uzantilar.ObjectToInt(dt.Rows[i]["KullaniciId"]),
                        Cari_BelgeId = Uzantilar.ObjectToInt(dt.Rows[i]["Cari_BelgeId"]),
                        GC_Kodu = Uzantilar.ObjectToString(dt.Rows[i]["GC_Kodu"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt.Rows[i]["Para_Birimi"]),
                        Doviz_Kuru = Uzantilar.ObjectToDouble(dt.Rows[i]["Doviz_Kuru"]),
                        IrsaliyeNo = Uzantilar.ObjectToString(dt.Rows[i]["IrsaliyeNo"]),
                        Belge_Ok3 = Uzantilar.ObjectToString(dt.Rows[i]["Belge_Ok3"]),
                        Fatura_Cari_Unvani = Uzantilar.ObjectToString(dt.Rows[i]["Fatura_Cari_Unvani"]),
                        Fatura_Cari_Adresi = Uzantilar.ObjectToString(dt.Rows[i]["Fatura_Cari_Adresi"]),
                        Fatura_Cari_Vd = Uzantilar.ObjectToString(dt.Rows[i]["Fatura_Cari_Vd"]),
                        Fatura_Cari_Vn = Uzantilar.ObjectToString(dt.Rows[i]["Fatura_Cari_Vn"]),
                        Telefon = Uzantilar.ObjectToString(dt.Rows[i]["Telefon"]),
                        DepoId = Uzantilar.ObjectToInt(dt.Rows[i]["DepoId"]),
                        Oturum = Uzantilar.ObjectToString(dt.Rows[i]["Oturum"]),
                        OdemeGunu = Uzantilar.ObjectToDateTime(dt.Rows[i]["OdemeGunu"]),
                        Gun = Uzantilar.ObjectToInt(dt.Rows[i]["Gun"]),
                        FaturaNo = Uzantilar.ObjectToString(dt.Rows[i]["FaturaNo"]),
                        CariAdi = Uzantilar.ObjectToString(dt.Rows[i]["CariAdi"]),
                        CariKodu = Uzantilar.ObjectToString(dt.Rows[i]["CariKodu"]),
                        Hareket = Uzantilar.ObjectToBool(dt.Rows[i]["Hareket"], false),
                        EF_Taslak = Uzantilar.ObjectToBool(dt.Rows[i]["EF_Taslak"], false),
                        EF_KullaniciId = Uzantilar.ObjectToInt(dt.Rows[i]["EF_KullaniciId"]),
                        UUID = Uzantilar.ObjectToString(dt.Rows[i]["UUID"]),
                        Tevkifat = Uzantilar.ObjectToBool(dt.Rows[i]["Tevkifat"]),
                        TevkifatAciklama = Uzantilar.ObjectToString(dt.Rows[i]["TevkifatAciklama"]),
                        CariTuru = Uzantilar.ObjectToString(dt.Rows[i]["CariTuru"]),
                        Kamu_Aciklama = Uzantilar.ObjectToString(dt.Rows[i]["Kamu_Aciklama"]),
                        Kamu_IBAN = Uzantilar.ObjectToString(dt.Rows[i]["Kamu_IBAN"]),
                        Kamu_ParaBirimi = Uzantilar.ObjectToString(dt.Rows[i]["Kamu_ParaBirimi"]),
                        Kamu_OdemeKodu = Uzantilar.ObjectToString(dt.Rows[i]["Kamu_OdemeKodu"]),
                        Kamu_HarcamaBirimi = Uzantilar.ObjectToString(dt.Rows[i]["Kamu_HarcamaBirimi"]),
                        Stopaj = Uzantilar.ObjectToDouble(dt.Rows[i]["Stopaj"]),
                        HksTipi = Uzantilar.ObjectToString(dt.Rows[i]["HksTipi"]),
                        KartKodu = Uzantilar.ObjectToString(dt.Rows[i]["KartKodu"]),
                        Komisyon = Uzantilar.ObjectToDouble(dt.Rows[i]["Komisyon"]),
                        Navlun = Uzantilar.ObjectToDouble(dt.Rows[i]["Navlun"]),
                        Hammaliye = Uzantilar.ObjectToDouble(dt.Rows[i]["Hammaliye"]),
                        GelirVergisiTevkifat = Uzantilar.ObjectToDouble(dt.Rows[i]["GelirVergisiTevkifat"]),
                        BagkurTevkifat = Uzantilar.ObjectToDouble(dt.Rows[i]["BagkurTevkifat"]),
                        HalRusum = Uzantilar.ObjectToDouble(dt.Rows[i]["HalRusum"]),
                        TicBorsasi = Uzantilar.ObjectToDouble(dt.Rows[i]["TicBorsasi"]),
                        Nakliye = Uzantilar.ObjectToDouble(dt.Rows[i]["Nakliye"]),
                        MilliSavunmaFon = Uzantilar.ObjectToDouble(dt.Rows[i]["MilliSavunmaFon"]),
                        Diger = Uzantilar.ObjectToDouble(dt.Rows[i]["Diger"]),
                        EF_Durum = Uzantilar.Esitse(Uzantilar.ObjectToString(dt.Rows[i]["Izahat"]),
                                            new string[]
                                              { "Hal Tipi Satış",
                                                "Müstahsil Makbuzu",
                                                "Satış Faturası",
                                                "Alıştan İade"
                                              } ) ? 
                                                  fatura ? Properties.Resources.gonderildi
                                                    : Properties.Resources.gonderilmedi
                                                        : Properties.Resources.bos,
                        Birlesti = Uzantilar.ObjectToBool(dt.Rows[i]["Birlesti"]),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), @"CekirdekLib // Get_Stok_Hareket_Baslik");
            }
            return list;
        }
        #endregion

        #region Stok_Hareket
        /// <summary>
        /// Reads stock movement lines and adds looked-up columns: KdvDahil from the line's header,
        /// Personel_Adi, SatisFiyati1 from the line's unit, Ok1 to Ok4 from the stock card, and
        /// KunyeNo from F{0}_{1}_Hal_Kunye_Hareket. TopLimit is inserted right after select, so
        /// "top 100" limits the rows, while the empty default returns all of them.
        /// </summary>
        public List<Tab_Stok_Hareket> Get_Stok_Hareket(int FirmaId, string Donem, string Sql = "", string TopLimit = "")
        {
            List<Tab_Stok_Hareket> list = new List<Tab_Stok_Hareket>();
            try
            {
                // Sql is first run through string.Format with FirmaId and Donem, so it may use {0}
                // and {1} to name other firm tables, as in "where BelgeId in (select Id from
                // F{0}_{1}_Stok_Hareket_Baslik where Cari_Id = 9)". A literal brace in Sql must
                // therefore be doubled; otherwise string.Format throws and the catch returns an
                // empty list.
                string query = string.Format(
                    @"select {3} *, (select KdvDahil from F{0}_{1}_Stok_Hareket_Baslik where Id=F{0}_{1}_Stok_Hareket.BelgeId) KdvDahil,(select Personel_Adi from F{0}_Personel where Id=F{0}_{1}_Stok_Hareket.Personel_Id) Personel_Adi,(select  SatisFiyati1 from F{0}_Stok_Birim where Id=BirimId) SatisFiyati1 ,(select  Ok1 from F{0}_Stok_Kart where Id=Stk_Id) Ok1 ,(select  Ok2 from F{0}_Stok_Kart where Id=Stk_Id) Ok2 ,(select  Ok3 from F{0}_Stok_Kart where Id=Stk_Id) Ok3 ,(select  Ok4 from F{0}_Stok_Kart where Id=Stk_Id) Ok4 ,(select KunyeNo from F{0}_{1}_Hal_Kunye_Hareket where Id=KunyeId) KunyeNo from F{0}_{1}_Stok_Hareket {2}",
                    FirmaId, Donem, string.Format(Sql, FirmaId, Donem), TopLimit);

                DataTable dt = Sql_Tablo_Getir(query);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // EtiketAdet is not read from the query and always starts as an empty string.
                    list.Add(new Tab_Stok_Hareket
                    {
                        Sira = Uzantilar.ObjectToInt(dt.Rows[i]["Sira"]),
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        BelgeId = Uzantilar.ObjectToInt(dt.Rows[i]["BelgeId"]),
                        Stk_Id = Uzantilar.ObjectToInt(dt.Rows[i]["Stk_Id"]),
                        Stk_Kodu = Uzantilar.ObjectToString(dt.Rows[i]["Stk_Kodu"]),
                        Barkod = Uzantilar.ObjectToString(dt.Rows[i]["Barkod"]),
                        Stk_Adi = Uzantilar.ObjectToString(dt.Rows[i]["Stk_Adi"]),
                        Miktar = Uzantilar.ObjectToDouble(dt.Rows[i]["Miktar"]),
                        BirimAdi = Uzantilar.ObjectToString(dt.Rows[i]["BirimAdi"]),
                        KdvOrani = Uzantilar.ObjectToDouble(dt.Rows[i]["KdvOrani"]),
                        Isk1 = Uzantilar.ObjectToDouble(dt.Rows[i]["Isk1"]),
                        Isk2 = Uzantilar.ObjectToDouble(dt.Rows[i]["Isk2"]),
                        Isk3 = Uzantilar.ObjectToDouble(dt.Rows[i]["Isk3"]),
                        Isk4 = Uzantilar.ObjectToDouble(dt.Rows[i]["Isk4"]),
                        BirimFiyati = Uzantilar.ObjectToDouble(dt.Rows[i]["BirimFiyati"]),
                        Tutar = Uzantilar.ObjectToDouble(dt.Rows[i]["Tutar"]),
                        Belge_Maliyet = Uzantilar.ObjectToDouble(dt.Rows[i]["Belge_Maliyet"]),
                        Alt_Isk = Uzantilar.ObjectToDouble(dt.Rows[i]["Alt_Isk"]),
                        Kdv_Haric_Birim_Fiyati = Uzantilar.ObjectToDouble(dt.Rows[i]["Kdv_Haric_Birim_Fiyati"]),
                        DepoId = Uzantilar.ObjectToInt(dt.Rows[i]["DepoId"]),
                        BirimId = Uzantilar.ObjectToInt(dt.Rows[i]["BirimId"]),
                        Birim_Miktar = Uzantilar.ObjectToDouble(dt.Rows[i]["Birim_Miktar"]),
                        Personel_Id = Uzantilar.ObjectToInt(dt.Rows[i]["Personel_Id"]),
                        KdvTevkifOrani = Uzantilar.ObjectToDouble(dt.Rows[i]["KdvTevkifOrani"]),
                        Personel_Adi = Uzantilar.ObjectToString(dt.Rows[i]["Personel_Adi"]),
                        SatisFiyati1 = Uzantilar.ObjectToDouble(dt.Rows[i]["SatisFiyati1"]),
                        KdvDahil = Uzantilar.ObjectToBool(dt.Rows[i]["KdvDahil"]),
                        DovizTutar = Uzantilar.ObjectToDouble(dt.Rows[i]["DovizTutar"]),
                        DovizBirimFiyati = Uzantilar.ObjectToDouble(dt.Rows[i]["DovizBirimFiyati"]),
                        Not1 = Uzantilar.ObjectToString(dt.Rows[i]["Not1"]),
                        Not2 = Uzantilar.ObjectToString(dt.Rows[i]["Not2"]),
                        Not3 = Uzantilar.ObjectToString(dt.Rows[i]["Not3"]),
                        Ok1 = Uzantilar.ObjectToString(dt.Rows[i]["Ok1"]),
                        Ok2 = Uzantilar.ObjectToString(dt.Rows[i]["Ok2"]),
                        Ok3 = Uzantilar.ObjectToString(dt.Rows[i]["Ok3"]),
                        Ok4 = Uzantilar.ObjectToString(dt.Rows[i]["Ok4"]),
                        KdvMuafiyetKodu = Uzantilar.ObjectToString(dt.Rows[i]["KdvMuafiyetKodu"]),
                        KdvMuafiyetAciklama = Uzantilar.ObjectToString(dt.Rows[i]["KdvMuafiyetAciklama"]),
                        KunyeId = Uzantilar.ObjectToInt(dt.Rows[i]["KunyeId"]),
                        KunyeNo = Uzantilar.ObjectToString(dt.Rows[i]["KunyeNo"]),
                        AlinanKunyeNo = Uzantilar.ObjectToString(dt.Rows[i]["AlinanKunyeNo"]),
                        HammaliyeBirimFiyati = Uzantilar.ObjectToDouble(dt.Rows[i]["HammaliyeBirimFiyati"]),
                        HammaliyeId = Uzantilar.ObjectToInt(dt.Rows[i]["HammaliyeId"]),
                        HammaliyeMiktar = Uzantilar.ObjectToDouble(dt.Rows[i]["HammaliyeMiktar"]),
                        HammaliyeTutar = Uzantilar.ObjectToDouble(dt.Rows[i]["HammaliyeTutar"]),
                        EtiketAdet = "",
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), @"CekirdekLib // Get_Stok_Hareket");
            }
            return list;
        }
        #endregion
    }
}
