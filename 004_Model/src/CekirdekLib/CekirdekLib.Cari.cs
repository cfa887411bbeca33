/*
 * Reads current-account data from SQL Server tables whose names are built from a firm number and,
 * for movement data, a period string, as in F{FirmaId}_Cari_Kart or
 * F{FirmaId}_{Donem}_Cari_Hareket. Each querying method formats SQL text, runs it through
 * Sql_Tablo_Getir, and copies the result columns one by one into Model objects with the Uzantilar
 * converters. Many take an Sql string that is spliced into the query as a filter or ordering tail,
 * so the caller must write it against the column names the query exposes. Caught errors go to
 * Hata_Yaz, and the method then returns what it had gathered so far; two methods catch only
 * SqlException. Get_Fatura_Kdv works purely in memory, and two methods return fixed lookup lists.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {

        /// <summary>
        /// Builds, rather than runs, a scalar subquery that yields the latest document date for one
        /// account. The text ends in the correlation "Cari_Id = T.Id", so it only works when
        /// embedded in an outer query whose source is aliased T and has an Id column.
        /// </summary>
        public string CariKart_SonIslemTarihiSQL(int FirmaId, string Donem)
        {
            // Six sources are unioned into one list of (Cari_Id, date) pairs: movement headers,
            // the line-side accounts of 'Virman' headers, document headers, both sides of expense
            // movements whose account type is 2, and stock headers with Hareket = 0. UNION ALL
            // takes its column names from the first branch, so the expense rows' IslemTarihi is
            // still sorted as Belge_Tarihi. When no row matches, the subquery yields NULL.
            return string.Format("(SELECT TOP 1 Belge_Tarihi FROM (SELECT Cari_Id, A.Belge_Tarihi FROM dbo.F{0}_{1}_Cari_Hareket_Baslik AS A WHERE (Cari_Id > 2)\r\n" +
                          "                          UNION ALL\r\n" +
                          "                          SELECT B.Cari_Id, A.Belge_Tarihi FROM dbo.F{0}_{1}_Cari_Hareket_Baslik AS A \r\n" +
                          "\t\t\t\t\t\t  INNER JOIN dbo.F{0}_{1}_Cari_Hareket AS B ON A.Id = B.BelgeId AND A.Izahat = 'Virman'\r\n                          WHERE (B.Cari_Id > 2)\r\n" +
                          "                          UNION ALL\r\n" +
                          "                          SELECT Cari_Id, A.Belge_Tarihi FROM dbo.F{0}_{1}_Evrak_Baslik AS A WHERE (Cari_Id > 2)\r\n" +
                          "                          UNION ALL\r\n" +
                          "                          SELECT Alacak_HesapId AS Cari_Id, A.IslemTarihi  FROM dbo.F{0}_{1}_Gider_Hareket AS A WHERE (Alacak_HesapTuru = 2) AND (Alacak_HesapId > 0)\r\n" +
                          "                          UNION ALL\r\n" +
                          "                          SELECT Borc_HesapId AS Cari_Id, A.IslemTarihi FROM dbo.F{0}_{1}_Gider_Hareket AS A WHERE (Borc_HesapTuru = 2) AND (Borc_HesapId > 0)\r\n" +
                          "                          UNION ALL\r\n" +
                          "                          SELECT Cari_Id, A.Belge_Tarihi FROM dbo.F{0}_{1}_Stok_Hareket_Baslik AS A WHERE (Cari_Id > 2) AND (Hareket = 0)) T1 WHERE Cari_Id = T.Id ORDER BY Belge_Tarihi Desc)", FirmaId, Donem);
        }

        /// <summary>
        /// Loads account cards from F{FirmaId}_Cari_Kart. Sql is appended as it stands after the
        /// table name, so it must be a complete tail such as "WHERE Durum = 1 ORDER BY Adi", or
        /// empty to get every row.
        /// </summary>
        public List<global::Model.Cari_Kart> Get_Cari_Kart(int FirmaId, string Sql = "")
        {

            List<global::Model.Cari_Kart> sonuc = new List<global::Model.Cari_Kart>();
            try
            {
                string sql = string.Format(@"SELECT * FROM F{0}_Cari_Kart {1}", FirmaId, Sql);
                DataTable dt = Sql_Tablo_Getir(sql);
                // Each column named below must be present in the result. A missing one makes the
                // DataRow indexer throw, which stops the loop, and the rows already added are
                // still returned.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonuc.Add(new Cari_Kart
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        Kodu = Uzantilar.ObjectToString(dt.Rows[i]["Kodu"]),
                        Adi = Uzantilar.ObjectToString(dt.Rows[i]["Adi"]),
                        Turu = Uzantilar.ObjectToString(dt.Rows[i]["Turu"]),
                        Adresi = Uzantilar.ObjectToString(dt.Rows[i]["Adresi"]),
                        Vd = Uzantilar.ObjectToString(dt.Rows[i]["Vd"]),
                        Vn = Uzantilar.ObjectToString(dt.Rows[i]["Vn"]),
                        Telefon = Uzantilar.ObjectToString(dt.Rows[i]["Telefon"]),
                        Fax = Uzantilar.ObjectToString(dt.Rows[i]["Fax"]),
                        Mobil = Uzantilar.ObjectToString(dt.Rows[i]["Mobil"]),
                        Eposta = Uzantilar.ObjectToString(dt.Rows[i]["Eposta"]),
                        Durum = Uzantilar.ObjectToBool(dt.Rows[i]["Durum"]),
                        Il = Uzantilar.ObjectToString(dt.Rows[i]["Il"]),
                        Ilce = Uzantilar.ObjectToString(dt.Rows[i]["Ilce"]),
                        Aciklama = Uzantilar.ObjectToString(dt.Rows[i]["Aciklama"]),
                        KayitTarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["KayitTarihi"]),
                        Ok1 = Uzantilar.ObjectToString(dt.Rows[i]["Ok1"]),
                        Ok2 = Uzantilar.ObjectToString(dt.Rows[i]["Ok2"]),
                        Ok3 = Uzantilar.ObjectToString(dt.Rows[i]["Ok3"]),
                        Yetkili = Uzantilar.ObjectToString(dt.Rows[i]["Yetkili"]),
                        Satis_Sekli = Uzantilar.ObjectToInt(dt.Rows[i]["Satis_Sekli"]),
                        Resim = Uzantilar.ObjectToImage(dt.Rows[i]["Resim"]),
                        Vade = Uzantilar.ObjectToInt(dt.Rows[i]["Vade"]),
                        Limit = Uzantilar.ObjectToDouble(dt.Rows[i]["Limit"]),
                        Firma_Unvani = Uzantilar.ObjectToString(dt.Rows[i]["Firma_Unvani"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt.Rows[i]["Para_Birimi"]),
                        Iskonto = Uzantilar.ObjectToInt(dt.Rows[i]["Iskonto"]),
                        TcKimlik = Uzantilar.ObjectToString(dt.Rows[i]["TcKimlik"]),
                        EFatura = Uzantilar.ObjectToBool(dt.Rows[i]["EFatura"]),
                        EFaturaSenaryo = Uzantilar.ObjectToString(dt.Rows[i]["EFaturaSenaryo"]),
                    });
                }
            }
            catch (Exception ex)
            {
                // Hata_Yaz receives the message, the full exception text and a label naming the
                // location. Execution then falls through to the return, so a failure yields a
                // partial or empty list rather than an exception.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Cari_Kart() ");
            }

            return sonuc;
        }
        /// <summary>
        /// Reads one image cell from any table by Id. Tablo and Alan are inserted as raw
        /// identifiers, and Alan is reused to index the returned row, so it must be a plain column
        /// name with no alias or expression.
        /// </summary>
        public System.Drawing.Image Get_Sql_Resim(string Tablo, string Alan, int Id)
        {
            // Stays null when no row has the Id or when the query fails.
            System.Drawing.Image sonuc = null;
            try
            {

                string sql = string.Format(@"SELECT TOP 1 {1} FROM {0} WHERE Id = {2}", Tablo, Alan, Id);
                DataTable dt = Sql_Tablo_Getir(sql);
                if (dt.Rows.Count > 0)
                {
                    // The cell is converted by Uzantilar.ObjectToImage; only the first row is
                    // read, which TOP 1 already guarantees.
                    sonuc = Uzantilar.ObjectToImage(dt.Rows[0][Alan]);
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Sql_Resim");
            }
            return sonuc;
        }
        /// <summary>
        /// Returns a fixed two-entry list: Id 1 "Satış" and Id 2 "Alış". A new list is built on
        /// each call, so callers may change it freely.
        /// </summary>
        public List<global::Model.FiyatAnlasma_Turu> Get_FiyatAnlasma_Turu()
        {
            List<global::Model.FiyatAnlasma_Turu> sonuc = new List<global::Model.FiyatAnlasma_Turu>();
            sonuc.Add(new global::Model.FiyatAnlasma_Turu { Id = 1, Adi = "Satış" });
            sonuc.Add(new global::Model.FiyatAnlasma_Turu { Id = 2, Adi = "Alış" });
            return sonuc;
        }
        /// <summary>
        /// Loads price agreements joined to their stock units, so each row also carries the unit
        /// name and the stock id, which is read from Stk_Id into StokId.
        /// </summary>
        public List<global::Model.FiyatAnlasma> Get_FiyatAnlasma(string Sql = "")
        {

            List<global::Model.FiyatAnlasma> sonuc = new List<global::Model.FiyatAnlasma>();

            try
            {

                // The template uses {0} in both table prefixes and {2} as the slot after the
                // derived-table alias T where the filter goes. This template, Sql and an empty
                // string are handed to Uzantilar.SqlFormat. A tail placed after T can refer to any
                // column of A, plus BirimAdi and Stk_Id.
                string sql = @"SELECT * FROM (SELECT A.*, B.BirimAdi, B.Stk_Id
                                FROM F{0}_FiyatAnlasma A
                                INNER JOIN F{0}_Stok_Birim B ON A.BirimId = B.Id) T {2}";

                DataTable dt = Sql_Tablo_Getir(Uzantilar.SqlFormat(sql, Sql, ""));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonuc.Add(new FiyatAnlasma
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        ATarih = Uzantilar.ObjectToDateTime(dt.Rows[i]["ATarih"]),
                        BTarih = Uzantilar.ObjectToDateTime(dt.Rows[i]["BTarih"]),
                        BirimId = Uzantilar.ObjectToInt(dt.Rows[i]["BirimId"]),
                        Fiyat = Uzantilar.ObjectToDouble(dt.Rows[i]["Fiyat"]),
                        StokAdi = Uzantilar.ObjectToString(dt.Rows[i]["StokAdi"]),
                        BirimAdi = Uzantilar.ObjectToString(dt.Rows[i]["BirimAdi"]),
                        KdvDahil = Uzantilar.ObjectToBool(dt.Rows[i]["KdvDahil"]),
                        CariId = Uzantilar.ObjectToInt(dt.Rows[i]["CariId"]),
                        Turu = Uzantilar.ObjectToInt(dt.Rows[i]["Turu"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt.Rows[i]["Para_Birimi"]),
                        StokId = Uzantilar.ObjectToInt(dt.Rows[i]["Stk_Id"]),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // GetCari_Evrak_Hareket");
            }

            return sonuc;
        }
        /// <summary>
        /// Loads movement headers for one firm and period. LimitAlan is placed between SELECT and
        /// *, for example "TOP 50". Sql is appended right after the table name, for example "WHERE
        /// Cari_Id = 15 ORDER BY Belge_Tarihi DESC".
        /// </summary>
        public List<global::Model.Tab_Cari_Hareket_Baslik> Get_Cari_Hareket_Baslik(int FirmaId, string Donem, string Sql = "", string LimitAlan = "")
        {

            List<global::Model.Tab_Cari_Hareket_Baslik> sonuc = new List<global::Model.Tab_Cari_Hareket_Baslik>();
            try
            {
                // The correlated subquery adds the user code belonging to each header's
                // KullaniciId. A header whose user has no Sys_Kullanici row gets NULL in that
                // column.
                string sql = string.Format(@"SELECT {2} *,(SELECT KullaniciKodu FROM Sys_Kullanici where Id=F{0}_{1}_Cari_Hareket_Baslik.KullaniciId) KullaniciKodu FROM F{0}_{1}_Cari_Hareket_Baslik " + Sql, FirmaId, Donem, LimitAlan);
                DataTable dt = Sql_Tablo_Getir(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonuc.Add(new global::Model.Tab_Cari_Hareket_Baslik
                    {
                        // Several column names differ from the property names: Cari_Id is read
                        // into CariId and Belge_No into BelgeNo.
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        CariId = Uzantilar.ObjectToInt(dt.Rows[i]["Cari_Id"]),
                        GC_Kodu = Uzantilar.ObjectToString(dt.Rows[i]["GC_Kodu"]),
                        Belge_OK1 = Uzantilar.ObjectToString(dt.Rows[i]["Belge_OK1"]),
                        Belge_OK2 = Uzantilar.ObjectToString(dt.Rows[i]["Belge_OK2"]),
                        Belge_OK3 = Uzantilar.ObjectToString(dt.Rows[i]["Belge_OK3"]),
                        Aciklama = Uzantilar.ObjectToString(dt.Rows[i]["Aciklama"]),
                        Belge_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Belge_Tarihi"]),
                        Belge_Duzenleme_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Belge_Duzenleme_Tarihi"]),
                        BelgeToplam = Uzantilar.ObjectToDouble(dt.Rows[i]["BelgeToplam"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt.Rows[i]["Para_Birimi"]),
                        Doviz_Kuru = Uzantilar.ObjectToDouble(dt.Rows[i]["Doviz_Kuru"]),
                        Izahat = Uzantilar.ObjectToString(dt.Rows[i]["Izahat"]),
                        KullaniciId = Uzantilar.ObjectToInt(dt.Rows[i]["KullaniciId"]),
                        Oturum = Uzantilar.ObjectToString(dt.Rows[i]["Oturum"]),
                        BelgeNo = Uzantilar.ObjectToString(dt.Rows[i]["Belge_No"]),
                        KullaniciKodu = Uzantilar.ObjectToString(dt.Rows[i]["KullaniciKodu"]),
                        Aktarim_Kilit = Uzantilar.ObjectToBool(dt.Rows[i]["Aktarim_Kilit"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Tab_Cari_Hareket_Baslik");
            }

            return sonuc;
        }
        /// <summary>
        /// Reports whether a header is locked by a back-office transfer. The result is true only
        /// when a row with that Id has Aktarim_Kilit = 1. Turu 1 selects the movement-header table,
        /// and any other value selects the stock-header table. A missing row or a caught error both
        /// give false.
        /// </summary>
        public bool Kontrol_ArkaOfis_Aktarim(int BelgeId = -1, int Turu = 1)
        {
            bool sonuc = false;
            try
            {
                string Tabl = (Turu.Equals(1)) ? "F{0}_{1}_Cari_Hareket_Baslik" : "F{0}_{1}_Stok_Hareket_Baslik";

                // After this Format the table name still holds its F{0}_{1} placeholders. The text
                // is then passed through Uzantilar.SqlFormat with no further arguments.
                string sql = string.Format(@"SELECT * FROM {0} WHERE Aktarim_Kilit = 1 AND Id = {1}", Tabl, BelgeId);
                DataTable dt = Sql_Tablo_Getir(Uzantilar.SqlFormat(sql));

                // Any returned row counts as locked; the contents of the row are never read.
                if (dt.Rows.Count > 0) sonuc = true;
                
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Kontrol_ArkaOfis_Aktarim");
            }
            return sonuc;
        }
        /// <summary>
        /// Loads movement lines joined to their header (B) and account card (C), plus fields
        /// derived in SQL. limitvealan goes right after SELECT, for example "TOP 100". Sql is
        /// appended after alias T, so filters must use the inner column names such as CariId or
        /// Belge_Tarihi.
        /// </summary>
        public List<global::Model.Tab_Cari_Hareket> Get_Cari_Hareket(int FirmaId, string Donem, string Sql = "", string limitvealan = "")
        {

            List<global::Model.Tab_Cari_Hareket> sonuc = new List<global::Model.Tab_Cari_Hareket>();
            try
            {
                // Durum is filled only for 'Çek' and 'Senet' lines: it holds the Islem of the
                // matching Evrak_Hareket row, or 'Portföyde' when there is none, and other lines
                // get NULL. Aciklama is split at its first ';', so "A123;Some Bank" gives EvrakNo
                // "A123" and BankaAdi "Some Bank", while text without ';' gives two empty strings.
                // DovizTutar is Tutar divided by Doviz_Kuru, so 500 at a rate of 25 gives 20.
                string sql = string.Format(@"SELECT {2} * FROM (select A.Id,A.BelgeId,A.BankaId,A.HesapId,A.KasaId, A.Islem, A.Aciklama, A.Tutar, A.Vade_Tarihi, B.GC_Kodu, B.Cari_Id CariId
	                                                    ,(CASE WHEN Islem IN ('Çek', 'Senet') THEN ISNULL((select Islem from F{0}_{1}_Evrak_Hareket where HareketId = A.Id), 'Portföyde') ELSE NULL END) Durum
	                                                    , C.Adi CariAdi
	                                                    ,(CASE WHEN PATINDEX('%;%',A.Aciklama) > 0 THEN SUBSTRING(A.Aciklama,1,PATINDEX('%;%',A.Aciklama) - 1) ELSE '' END) EvrakNo
                                                        ,(CASE WHEN PATINDEX('%;%',A.Aciklama) > 0 THEN SUBSTRING(A.Aciklama,PATINDEX('%;%',A.Aciklama) + 1, LEN(A.Aciklama)) ELSE '' END) BankaAdi
	                                                    ,B.Belge_Tarihi
	                                                    ,DovizTutar = (Tutar / Doviz_Kuru), A.Cari_Id
	                                                     from F{0}_{1}_Cari_Hareket A, F{0}_{1}_Cari_Hareket_Baslik B, F{0}_Cari_Kart C where A.BelgeId = B.Id and B.Cari_Id = C.Id) T " + Sql, FirmaId, Donem, limitvealan);

                DataTable dt = Sql_Tablo_Getir(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonuc.Add(new global::Model.Tab_Cari_Hareket
                    {
                        // CariId holds the header's account and Cari_Id the line's own account
                        // column; the two are kept as separate values.
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        BelgeId = Uzantilar.ObjectToInt(dt.Rows[i]["BelgeId"]),
                        BankaId = Uzantilar.ObjectToInt(dt.Rows[i]["BankaId"]),
                        KasaId = Uzantilar.ObjectToInt(dt.Rows[i]["KasaId"]),
                        Islem = Uzantilar.ObjectToString(dt.Rows[i]["Islem"]),
                        Aciklama = Uzantilar.ObjectToString(dt.Rows[i]["Aciklama"]),
                        Tutar = Uzantilar.ObjectToDouble(dt.Rows[i]["Tutar"]),
                        Vade_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Vade_Tarihi"]),
                        BankaAdi = Uzantilar.ObjectToString(dt.Rows[i]["BankaAdi"]),
                        GC_Kodu = Uzantilar.ObjectToString(dt.Rows[i]["GC_Kodu"]),
                        Belge_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Belge_Tarihi"]),
                        CariId = Uzantilar.ObjectToInt(dt.Rows[i]["CariId"]),
                        Durum = Uzantilar.ObjectToString(dt.Rows[i]["Durum"]),
                        CariAdi = Uzantilar.ObjectToString(dt.Rows[i]["CariAdi"]),
                        EvrakNo = Uzantilar.ObjectToString(dt.Rows[i]["EvrakNo"]),
                        DovizTutar = Uzantilar.ObjectToDouble(dt.Rows[i]["DovizTutar"]),
                        Cari_Id = Uzantilar.ObjectToInt(dt.Rows[i]["Cari_Id"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib//Get_Tab_Cari_Hareket");
            }

            return sonuc;
        }
        /// <summary>
        /// Computes opening balances per account and per currency for a period. Only cards with Id
        /// above 2 and a non-zero balance are returned, and only Id, Adi, Kodu, Bakiye and
        /// Para_Birimi are filled.
        /// </summary>
        public List<global::Model.Cari_Kart> Get_Cari_Devir_Bakiye(int FirmaId, string Donem)
        {
            List<global::Model.Cari_Kart> sonuc = new List<global::Model.Cari_Kart>();

            try
            {
                // Every union branch yields (Tutar, Cari_Id, GC_Kodu, Para_Birimi), and the names
                // come from the first branch, which is why T.Cari_Id also matches the expense rows
                // aliased CariId. Amounts are divided by the exchange rate, except in the expense
                // branches, which take Tutar as is with Para_Birimi 1. The 'Virman' branch gives
                // the line's account the opposite side of its header, so a header with 'C' counts
                // as 'G'.
                string sql = @"SELECT * FROM ( SELECT  A.Id, MIN(A.Adi) Adi, T.Para_Birimi, MIN(A.Kodu) Kodu
		                                ,SUM(CASE WHEN GC_Kodu = 'C' THEN Tutar ELSE 0 END) Borc
		                                ,SUM(CASE WHEN GC_Kodu = 'G' THEN Tutar ELSE 0 END) Alacak
		                                ,SUM(CASE WHEN GC_Kodu = 'G' THEN Tutar ELSE 0 END)  - SUM(CASE WHEN GC_Kodu = 'C' THEN Tutar ELSE 0 END) Bakiye
                                FROM F{0}_Cari_Kart A
                                INNER JOIN (

	                                SELECT SUM(Tutar / Doviz_Kuru) Tutar, B.Cari_Id, B.GC_Kodu, B.Para_Birimi
	                                FROM F{0}_{1}_Cari_Hareket A
	                                INNER JOIN F{0}_{1}_Cari_Hareket_Baslik B ON A.BelgeId = B.Id
	                                WHERE B.Cari_Id > 2
	                                GROUP BY B.Para_Birimi, B.Cari_Id, B.GC_Kodu
	
	                                UNION ALL

                                    SELECT SUM(Tutar/ A.Doviz_Kuru) Tutar, B.Cari_Id,(CASE WHEN A.GC_Kodu = 'C' THEN 'G' ELSE 'C' END) GC_Kodu, A.Para_Birimi
	                                FROM F{0}_{1}_Cari_Hareket_Baslik A
	                                INNER JOIN F{0}_{1}_Cari_Hareket B ON A.Id = B.BelgeId 
                                    WHERE B.Cari_Id > 2 AND A.Izahat = 'Virman'
	                                GROUP BY A.Para_Birimi, B.Cari_Id, A.GC_Kodu

	                                UNION ALL

	                                SELECT  SUM(BelgeToplam / A.Doviz_Kuru) Tutar, Cari_Id, A.GC_Kodu, Para_Birimi
	                                FROM F{0}_{1}_Evrak_Baslik A
	                                WHERE Cari_Id > 2
	                                GROUP BY A.Para_Birimi, Cari_Id, A.GC_Kodu

	                                UNION ALL

	                                SELECT SUM(Tutar) Tutar, MIN(Alacak_HesapId) CariId, 'G' GC_Kodu,  1 Para_Birimi
                                    FROM F{0}_{1}_Gider_Hareket A
                                    WHERE (Alacak_HesapTuru = 2) AND (Alacak_HesapId > 0)
                                    GROUP BY Alacak_HesapId

	                                UNION ALL

	                                SELECT SUM(Tutar) Tutar, Borc_HesapId CariId, 'C' GC_Kodu,  1 Para_Birimi
                                    FROM F{0}_{1}_Gider_Hareket AS A
                                    WHERE (Borc_HesapTuru = 2) AND (Borc_HesapId > 0)
                                    GROUP BY Borc_HesapId

	                                UNION ALL

	                                SELECT SUM(BelgeToplam / Doviz_Kuru) Tutar, Cari_Id, GC_Kodu, Para_Birimi
                                    FROM F{0}_{1}_Stok_Hareket_Baslik AS A
                                    WHERE (Cari_Id > 2) AND (Hareket = 0)
	                                GROUP BY Para_Birimi, Cari_Id, GC_Kodu

                                ) T ON A.Id = T.Cari_Id
                                GROUP BY Id, T.Para_Birimi ) T WHERE Id > 2 AND Bakiye != 0";

                // The outer query sums 'C' amounts into Borc and 'G' amounts into Alacak per card
                // and currency, and sets Bakiye = Alacak - Borc. For example, C 1500 and G 1000
                // give Bakiye -500, and a card whose totals cancel out is dropped.
                DataTable dt = Sql_Tablo_Getir(string.Format(sql, FirmaId, Donem));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonuc.Add(new Cari_Kart
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        Adi = Uzantilar.ObjectToString(dt.Rows[i]["Adi"]),
                        Kodu = Uzantilar.ObjectToString(dt.Rows[i]["Kodu"]),
                        Bakiye = Uzantilar.ObjectToDouble(dt.Rows[i]["Bakiye"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt.Rows[i]["Para_Birimi"])
                    });
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here, so any other exception type propagates to the
                // caller.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib//Get_Cari_Devir_Bakiye!");
            }

            return sonuc;
        }
        /// <summary>
        /// Lists the unsettled cheques and notes of one account in a period. For each 'Çek' or
        /// 'Senet' line it returns the line amount minus the amounts already recorded against it in
        /// Evrak_Hareket, both divided by the header's exchange rate.
        /// </summary>
        public List<global::Model.Evrak_Devir> Get_Evrak_Devir(int FirmaId, string Donem, int CariId)
        {
            List<global::Model.Evrak_Devir> sonuc = new List<global::Model.Evrak_Devir>();

            try
            {
                // Grouping by B.Id gives one row per line. The LEFT JOIN repeats the line once for
                // each settlement, but MIN leaves the line's own values unchanged while SUM adds
                // up the settlements. With no settlement the SUM is NULL and ISNULL turns it into
                // 0. Example: Tutar 1000 at rate 1 with settlements of 300 and 200 leaves 500; a
                // fully settled line reaches 0 and is dropped.
                string sql = @"SELECT * FROM (SELECT MIN(A.Para_Birimi) Para_Birimi, MIN(A.Cari_Id) Cari_Id, MIN(A.GC_Kodu) GC_Kodu, ((MIN(B.Tutar) / MIN(A.Doviz_Kuru)) - ISNULL((SUM(C.Tutar) / MIN(A.Doviz_Kuru)),0)) Tutar
	                                ,MIN(B.Aciklama) Aciklama,  MIN(B.BankaId) BankaId, MIN(B.KasaId) KasaId, MIN(B.Islem) Islem, MIN(B.Vade_Tarihi) Vade_Tarihi
                                FROM F{0}_{1}_Cari_Hareket_Baslik A
                                INNER JOIN F{0}_{1}_Cari_Hareket B ON A.Id = B.BelgeId AND B.Islem IN ('Çek', 'Senet')
                                LEFT JOIN F{0}_{1}_Evrak_Hareket C ON B.Id = C.HareketId
                                GROUP BY B.Id) T WHERE Tutar != 0 AND Cari_Id=" + CariId.ToString();
                // CariId is appended as an int before formatting, so it adds only digits and
                // cannot disturb the {0}/{1} placeholders.
                DataTable dt = Sql_Tablo_Getir(string.Format(sql, FirmaId, Donem));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    sonuc.Add(new Evrak_Devir
                    {
                        Islem = Uzantilar.ObjectToString(dt.Rows[i]["Islem"]),
                        Aciklama = Uzantilar.ObjectToString(dt.Rows[i]["Aciklama"]),
                        BankaId = Uzantilar.ObjectToInt(dt.Rows[i]["BankaId"]),
                        KasaId = Uzantilar.ObjectToInt(dt.Rows[i]["KasaId"]),
                        Cari_Id = Uzantilar.ObjectToInt(dt.Rows[i]["Cari_Id"]),
                        GC_Kodu = Uzantilar.ObjectToString(dt.Rows[i]["GC_Kodu"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt.Rows[i]["Para_Birimi"]),
                        Tutar = Uzantilar.ObjectToDouble(dt.Rows[i]["Tutar"]),
                        Vade_Tarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Vade_Tarihi"])
                    });
                }
            }
            catch (SqlException ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Evrak_Devir!");
            }

            return sonuc;
        }
        /// <summary>
        /// Builds an invoice VAT summary with one KdvToplam per distinct pair of VAT rate and
        /// exemption code. veri must be a List&lt;Tab_Stok_Hareket&gt;, otherwise the cast throws
        /// and nothing here catches it. An empty list gives an empty summary.
        /// </summary>
        public List<global::Model.KdvToplam> Get_Fatura_Kdv(object veri)
        {
            List<global::Model.KdvToplam> sonuc = new List<global::Model.KdvToplam>();
            List<global::Model.Tab_Stok_Hareket> data = (List<global::Model.Tab_Stok_Hareket>)veri;
            double kdvCarpani = 0;
            double kdv = 0;
            double matrah = 0;


            // GroupBy keeps first-appearance order, so the output is ordered by the first
            // occurrence of each rate, and within a rate by the first occurrence of each code.
            foreach (var d in data.GroupBy(s => s.KdvOrani))
            {
                foreach (var k in d.GroupBy(s => s.KdvMuafiyetKodu))
                {
                    // The factor is rate/100 + 1, and the tax is base × factor − base. Example:
                    // lines of 10 × 3 and 5 × 2 give a base of 40, and with a factor of 1.18 the
                    // tax is about 7.2, subject to floating-point rounding.
                    kdvCarpani = (k.First().KdvOrani / 100) + 1;
                    // The base is the sum of Belge_Maliyet × Birim_Miktar over the lines that
                    // share this rate and code.
                    matrah = k.Sum(s => s.Belge_Maliyet * s.Birim_Miktar);
                    kdv = (matrah * kdvCarpani) - matrah;

                    // When the exemption code is empty and the tax is exactly 0, the fixed code
                    // "351" and its text are substituted. A non-zero tax or a non-empty code keeps
                    // the code and text of the group's first line.
                    sonuc.Add(new KdvToplam
                    {
                        Kdv = k.First().KdvOrani,
                        KdvTutari = kdv,
                        Matrah = matrah,
                        MuafiyetKodu = (k.First().KdvMuafiyetKodu == "" && kdv == 0) ? "351" : k.First().KdvMuafiyetKodu,
                        MuafiyetAciklama = (k.First().KdvMuafiyetKodu == "" && kdv == 0) ? "İstisna Olmayan Diğer" : k.First().KdvMuafiyetAciklama
                    });
                }
            }


            return sonuc;
        }
        /// <summary>
        /// Returns a fixed list of nine payment methods with "Diğer" last. The Ids are strings and
        /// not all of them are numeric, as "ZZZ" shows. A new list is built on each call.
        /// </summary>
        public List<global::Model.OdemeSekli> Get_OdemeSekli()
        {
            List<global::Model.OdemeSekli> sonuc = new List<global::Model.OdemeSekli>();

            sonuc.Add(new OdemeSekli { Id = "20", OdemeTuru = "Çek" });
            sonuc.Add(new OdemeSekli { Id = "42", OdemeTuru = "Havale" });
            sonuc.Add(new OdemeSekli { Id = "6", OdemeTuru = "Kredi" });
            sonuc.Add(new OdemeSekli { Id = "48", OdemeTuru = "Kredi Kartı" });
            sonuc.Add(new OdemeSekli { Id = "10", OdemeTuru = "Nakit" });
            sonuc.Add(new OdemeSekli { Id = "49", OdemeTuru = "Otomatik Ödeme" });
            sonuc.Add(new OdemeSekli { Id = "60", OdemeTuru = "Senet" });
            sonuc.Add(new OdemeSekli { Id = "1", OdemeTuru = "Sözleşme Kapsamında" });
            sonuc.Add(new OdemeSekli { Id = "ZZZ", OdemeTuru = "Diğer" });

            return sonuc;
        }
        /// <summary>
        /// Lists the document movements that settle cheque and note lines, each with the amount of
        /// that line still remaining after it.
        /// </summary>
        public List<global::Model.Views_Cari_Evrak_Hareket> GetCari_Evrak_Hareket(string Sql = "")
        {
            List<global::Model.Views_Cari_Evrak_Hareket> sonuc = new List<global::Model.Views_Cari_Evrak_Hareket>();

            try
            {
                // Kalan is a running total of BelgeToplam per settled line (B.HareketId), ordered
                // by document Id, so it covers this document and all earlier ones; rows sharing an
                // A.Id are summed together. Cari_Id comes from the settled line's header, and
                // Aciklama joins the line text with its due date in dd.MM.yyyy form. The template,
                // Sql and an empty string go to Uzantilar.SqlFormat.
                string sql = @"SELECT * FROM (select A.Id,(SELECT Cari_Id FROM F{0}_{1}_Cari_Hareket_Baslik CHA where CHA.Id = C.BelgeId) Cari_Id, A.Izahat, Belge_Tarihi, A.BelgeToplam, C.Tutar EvTut, SUM(A.BelgeToplam) OVER(PARTITION BY B.HareketId order by A.Id) AS Kalan
					              ,C.Aciklama + ' / ' + FORMAT(C.Vade_Tarihi, 'dd.MM.yyyy') Aciklama
                                FROM F{0}_{1}_Evrak_Baslik A, F{0}_{1}_Evrak_Hareket B, F{0}_{1}_Cari_Hareket C where A.Id = B.BelgeId and C.Id = B.HareketId) T {2}";

                DataTable dt = Sql_Tablo_Getir(Uzantilar.SqlFormat(sql, Sql, ""));

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // KalEvTut is EvTut minus Kalan. Example: a line of 1000 settled by document 5
                    // for 300 and document 7 for 200 shows 700 remaining on the first row and 500
                    // on the second.
                    sonuc.Add(new Views_Cari_Evrak_Hareket
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        Aciklama = Uzantilar.ObjectToString(dt.Rows[i]["Aciklama"]),
                        CariId = Uzantilar.ObjectToInt(dt.Rows[i]["Cari_Id"]),
                        Islem = Uzantilar.ObjectToString(dt.Rows[i]["Izahat"]),
                        IslemTarihi = Uzantilar.ObjectToDateTime(dt.Rows[i]["Belge_Tarihi"]),
                        Tutar = Uzantilar.ObjectToDouble(dt.Rows[i]["BelgeToplam"]),
                        EvTut = Uzantilar.ObjectToDouble(dt.Rows[i]["EvTut"]),
                        KalEvTut = Uzantilar.ObjectToDouble(dt.Rows[i]["EvTut"]) - Uzantilar.ObjectToDouble(dt.Rows[i]["Kalan"])
                    });
                }
            }
            catch (Exception ex)
            {
                // Rows mapped before the failure stay in the returned list.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // GetCari_Evrak_Hareket");
            }

            return sonuc;
        }
    }
}
