/*
 * Reads the POS_* and SERVER_* tables of a database chosen by the Vt argument, and rewrites some
 * POS_* tables from the firm's F{0}_Stok_* tables. The read methods build model lists row by row.
 * On an exception most of them log through Hata_Yaz and return what they had collected so far,
 * while GetENPOSHAREKET and Get_Aktarim_Toplu let the exception reach the caller. Get_ENPOS_BELGE
 * loads receipts through a stored procedure and marks each one using the transfer rows that
 * Get_Aktarim_Toplu fetches in batches. ENPOS_SQL_YAZ must write "birim" before "urun", "barkod"
 * or "fiyat", because those statements look up Birim_No from POS_BIRIM by unit name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Model;
using Dapper;
using FastReport;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Data.SQLite;
using System.Management;
using DevExpress.XtraEditors;
using FastMember;
using NReco.PdfGenerator;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        #region ENPOS İÇİN KULLANILAN FONKSİYONLAR
        /// <summary>
        /// Builds a connection description from the Kod column of the F{FirmaId}_Haberlesme row
        /// whose Id is AygitId, parsing the semicolon-separated text into server, database, user,
        /// password and port.
        /// </summary>
        public CekirdekLib.BaglantiIstek Get_Aygit_Baglanti_Bilgisi(int AygitId)
        {
            DataTable dt = Sql_Tablo_Getir("SELECT Kod FROM F" + FirmaId + "_Haberlesme WHERE Id=" + AygitId + "", "");
            // Zero rows, or several rows with the same Id, give null rather than a connection
            // description.
            if (dt.Rows.Count == 1)
            {
                // Two parts, such as "srv;db", set Domain true with Sunucu "srv", Vt "db", no user
                // or password and port 1433. Otherwise the layout is
                // server;user;password;database;port, so "srv;u;p;db;1500" gives Kullanici "u",
                // Sifre "p", Vt "db" and Port "1500". Any other count needs at least five parts to
                // be read.
                string[] data = Uzantilar.ObjectToString(dt.Rows[0][0]).Split(';');
                return new BaglantiIstek
                {
                    Domain = data.Length.Equals(2),
                    Sunucu = data[0],
                    Vt = (data.Length.Equals(2)) ? data[1] : data[3],
                    Sifre = (data.Length.Equals(2)) ? "" : data[2],
                    Kullanici = (data.Length.Equals(2)) ? "" : data[1],
                    Tur = "MSSQL",
                    Port = (data.Length.Equals(2)) ? "1433" : data[4],
                };
            }
            else
                return null;
        }

        /// <summary>
        /// Reads every POS_VERGI row into a list, taking Dep_No, Ad and Oran from each row.
        /// </summary>
        public List<ENPOS_Vergi> Get_ENPOS_Vergi(string Vt = "INTER_BOS")
        {
            List<ENPOS_Vergi> Vergiler = new List<ENPOS_Vergi>();
            try
            {
                string Sql = "SELECT * FROM POS_VERGI";
                DataTable dt = Sql_Tablo_Getir(Sql, Vt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Vergiler.Add(new ENPOS_Vergi
                    {
                        Dep_No = Uzantilar.ObjectToInt(dt.Rows[i]["Dep_No"], -1),
                        Ad = Uzantilar.ObjectToString(dt.Rows[i]["Ad"]),
                        Oran = Uzantilar.ObjectToDouble(dt.Rows[i]["Oran"], 0)
                    });
                }
            }
            catch (Exception hata)
            {
                // After a failure the list holds only the rows converted before it, and may be
                // empty.
                Hata_Yaz(hata.Message, hata.ToString(), "CekirdekLib/Get_ENPOS_Vergi");
            }
            return Vergiler;
        }

        public List<ENPOS_KasaListesi> Get_ENPOS_KASALAR(string Vt = "INTER_BOS")
        {
            List<ENPOS_KasaListesi> Kasalar = new List<ENPOS_KasaListesi>();
            try
            {
                // Returns only active, non-deleted registers of company 1 under affiliate 1. The
                // WHERE clause tests SA columns, so registers without a matching affiliate row
                // drop out despite the LEFT JOIN. A null LASTSIGNAL becomes one hour before now.
                // DISPLAY joins the number and code, so register 3 with code K01 reads "3 [K01]".
                string Sql = @"SELECT SC.SERVERCASHREGISTERID,SC.CASHREGISTERNO
                                    ,CONVERT(VARCHAR,ISNULL(SC.CASHREGISTERNO,0)) + ' [' + REGISTERCODE + ']' AS DISPLAY,ISNULL(SC.LASTSIGNAL, DATEADD(HOUR,-1,GETDATE())) AS LASTSIGNALFIXED
                                    ,SC.REGISTERCODE,SC.TYPE,SC.SERVERAFFILIATEID,SA.NAME 
                                FROM SERVER_CASHREGISTER SC WITH (NOLOCK)  
                                LEFT OUTER JOIN
                                SERVER_AFFILIATE SA WITH (NOLOCK) ON SC.SERVERAFFILIATEID=SA.SERVERAFFILIATEID            
                                WHERE SC.ISDELETED=0 AND SC.SERVERCOMPANYID=1 AND SA.SERVERAFFILIATEID=1 AND SA.ISDELETED=0 AND ISNULL(SC.ISPASSIVE,0)=0 ORDER  BY SC.CASHREGISTERNO ASC,SC.REGISTERCODE ASC";
                DataTable dt = Sql_Tablo_Getir(Sql, Vt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Kasalar.Add(new ENPOS_KasaListesi
                    {
                        CASHREGISTERNO = Uzantilar.ObjectToInt(dt.Rows[i]["CASHREGISTERNO"], -1),
                        DISPLAY = Uzantilar.ObjectToString(dt.Rows[i]["DISPLAY"]),
                        NAME = Uzantilar.ObjectToString(dt.Rows[i]["NAME"]),
                        SERVERAFFILIATEID = Uzantilar.ObjectToInt(dt.Rows[i]["SERVERAFFILIATEID"], -1),
                        TYPE = Uzantilar.ObjectToInt(dt.Rows[i]["TYPE"], -1),
                        SERVERCASHREGISTERID = Uzantilar.ObjectToInt(dt.Rows[i]["SERVERCASHREGISTERID"], -1),
                        LASTSIGNALFIXED = Uzantilar.ObjectToDateTime(dt.Rows[i]["LASTSIGNALFIXED"]),
                        REGISTERCODE = Uzantilar.ObjectToString(dt.Rows[i]["REGISTERCODE"])
                    });
                }
            }
            catch (Exception hata)
            {
                Hata_Yaz(hata.Message, hata.ToString(), "CekirdekLib/Get_ENPOS_KASALAR");
            }
            return Kasalar;
        }

        public double Get_ENPOS_Ciro_Toplam(string Vt = "INTER_BOS")
        {
            double ciro = 0;
            try
            {
                // @ACTIVEDATE is today at midnight, and the company is the first non-deleted
                // SERVER_COMPANY row. The query sums the non-cancelled BELGE totals dated today,
                // giving one row for each affiliate.
                string Sql = @"DECLARE @ACTIVEDATE DATETIME;
                            SET @ACTIVEDATE= (SELECT DATEADD(dd, 0, DATEDIFF(dd, 0, GETDATE())));
                            DECLARE @SERVERCOMPANYID SMALLINT;
                            SET @SERVERCOMPANYID=(SELECT TOP 1 SERVERCOMPANYID FROM SERVER_COMPANY WHERE ISDELETED=0)
                            SELECT SA.AFFILIATENO,SA.NAME,SUM(B.Toplam) AS TOTAL,SUM(B.CASHTOTAL) AS CASHTOTAL,SUM(B.CREDITTOTAL) AS CREDITTOTAL, SUM(-B.DISCOUNTTOTAL) AS DISCOUNTTOTAL,
                            ( ISNULL(SUM(B.CANCELTOTAL),0)) AS CANCELTOTAL
                            FROM BELGE B
                            LEFT OUTER JOIN SERVER_CASHREGISTER SC
                            ON SC.REGISTERCODE=B.Sicil_No
                            LEFT OUTER JOIN SERVER_AFFILIATE SA
                            ON SA.SERVERAFFILIATEID=SC.SERVERAFFILIATEID
                            LEFT OUTER JOIN SERVER_REGION SR
                            ON SR.SERVERREGIONID=SA.SERVERREGIONID
                            AND B.SERVERCOMPANYID=@SERVERCOMPANYID
                            WHERE SA.ISDELETED=0 AND SR.ISDELETED=0 AND SC.ISDELETED=0 AND B.Iptal=0 AND B.BELGETARIH=@ACTIVEDATE AND SA.SERVERCOMPANYID=@SERVERCOMPANYID  
                            GROUP BY SA.AFFILIATENO,SA.NAME
                            ORDER BY SA.AFFILIATENO ASC";
                DataTable dt = Sql_Tablo_Getir(Sql, Vt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Adds the per-affiliate totals into one figure. Affiliate rows of 100 and 250
                    // give 350, and no rows give 0.
                    ciro += Uzantilar.ObjectToDouble(dt.Rows[i]["TOTAL"], 0);
                }
            }
            catch (Exception hata)
            {
                Hata_Yaz(hata.Message, hata.ToString(), "CekirdekLib/Get_ENPOS_KASALAR");
            }
            return ciro;
        }

        public List<ENPOS_ETIKET_GRUP> Get_ENPOS_ETIKET_GRUP(string Sql = "", string Vt = "INTER_BOS")
        {

            List<ENPOS_ETIKET_GRUP> Gruplar = new List<ENPOS_ETIKET_GRUP>();

            try
            {
                // The argument is appended after the table name, so it must be a whole clause such
                // as "WHERE Grup_Sira > 0". The empty default reads every row.
                string sorgu = "SELECT * FROM POS_ETIKET_GRUP " + Sql;
                DataTable dt = Sql_Tablo_Getir(sorgu, Vt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Gruplar.Add(new ENPOS_ETIKET_GRUP
                    {
                        ID = Uzantilar.ObjectToInt(dt.Rows[i]["ID"], -1),
                        Grup_Sira = Uzantilar.ObjectToInt(dt.Rows[i]["Grup_Sira"], -1),
                        Grup_Adi = Uzantilar.ObjectToString(dt.Rows[i]["Grup_Adi"])
                    });
                }
            }
            catch (Exception hata)
            {
                Hata_Yaz(hata.ToString(), hata.Message, "Get_ENPOS_ETIKET_GRUP");
            }
            return Gruplar;
        }

        /// <summary>
        /// Reads taxes, the active stock list and weight barcodes, then builds a unit list with one
        /// entry per distinct BirimAdi among the active stocks.
        /// </summary>
        public global::Model.ENPOS_URUNLERI_GONDER ENPOS_SET_URUNLER(string Vt = "INTER_BOS")
        {
            try
            {
                List<global::Model.ENPOS_Vergi> vergiler = Get_ENPOS_Vergi(Vt);
                List<global::Model.Stoklar> StoklarListem = Get_Stok_Listesi(CekirdekLib.FirmaId, CekirdekLib.Donem, "where Durum='True'", "");
                List<global::Model.Terazi_Gramaj_Kodu> barkodlar = Barkod_Gramaj(CekirdekLib.FirmaId, "");

                List<global::Model.ENPOS_Birim> birimler = new List<global::Model.ENPOS_Birim>();
                List<global::Model.ENPOS_Urunler> urunler = new List<global::Model.ENPOS_Urunler>();
                List<global::Model.ENPOS_Barkod> posBarkodlar = new List<global::Model.ENPOS_Barkod>();
                List<global::Model.ENPOS_UrunFiyat> urunfiyat = new List<global::Model.ENPOS_UrunFiyat>();

                int BirimNo = 1;
                // set Birimler.
                foreach (var item in StoklarListem.GroupBy(s => s.BirimAdi))
                {
                    birimler.Add(new global::Model.ENPOS_Birim
                    {
                        Birim_No = BirimNo,
                        Kayit_Tarihi = DateTime.Now,
                        Alt_Birim_No = 0,
                        SERVERCOMPANYID = 1,
                        Birim = item.First().BirimAdi
                    });
                    BirimNo++;
                }

                return new global::Model.ENPOS_URUNLERI_GONDER
                {

                    POS_BARKOD = posBarkodlar,
                    POS_URUN = urunler,
                    POS_BIRIM = birimler,
                    POS_URUN_FIYAT = urunfiyat,
                };
            }
            catch (Exception hata)
            {
                Hata_Yaz(hata.Message, hata.ToString(), "CekirdekLib/ENPOS_SET_URUNLER");
                // Callers get null instead of a partly built object.
                return null;
            }
        }

        public List<ENPOS_BELGE> Get_ENPOS_BELGE(string sqlQuery = "", string Vt = "INTER_BOS")
        {
            List<global::Model.ENPOS_BELGE> result = new List<global::Model.ENPOS_BELGE>();
            try
            {
                using (SqlConnection con = new SqlConnection(CekirdekLib.BaglantiCumlesi(Vt)))
                {
                    // Prepare parameters
                    var p = new DynamicParameters();
                    // An empty filter sends an empty string to the procedure. A filter such as
                    // "Iptal=0" is sent as "where Iptal=0".
                    p.Add("@whereSql", (sqlQuery == "" ? "" : "where " + sqlQuery));

                    // Execute SP and get data
                    var belgeler = con.Query<global::Model.ENPOS_BELGE>("GetENPOSBELGE", p, commandTimeout: 300, commandType: CommandType.StoredProcedure).AsList();

                    // 1. ID'leri çıkart
                    List<string> belgeIds = belgeler.Select(r => r.Belge_ID).ToList();

                    // 2. Tek seferlik toplu sorgu (N+1 problemini çözer)
                    var aktarimlar = Get_Aktarim_Toplu(CekirdekLib.FirmaId, CekirdekLib.Donem, belgeIds);

                    // 3. Performans için Dictionary'e çevir
                    var belgeAktarimMap = aktarimlar.ToDictionary(a => a.BelgeId);

                    // 4. Tüm belgeler döngüsünde artık DB'ye gitmeden RAM'den kontrol et
                    foreach (var r in belgeler)
                    {
                        // ToDictionary throws when two transfer rows share a BelgeId. The catch
                        // below then logs, and because nothing has been added yet the method
                        // returns an empty list.
                        if (belgeAktarimMap.TryGetValue(r.Belge_ID, out var aktarim))
                        {
                            r.Durum = true;
                            r.LocalBelgeId = aktarim.LocalBelgeId;
                        }
                        else
                        {
                            r.Durum = false;
                            // -1 marks a receipt that has no transfer record, and Durum false says
                            // the same.
                            r.LocalBelgeId = -1;
                        }
                        result.Add(r);
                    }
                }
            }
            catch (Exception hata)
            {
                // Also catches the exception that Get_Aktarim_Toplu rethrows, so callers of this
                // method get an empty list instead.
                Hata_Yaz(hata.ToString(), hata.Message, "GetENPOSBELGE");
            }
            return result;
        }

        /// <summary>
        /// Fetches the F{firmaId}_Aktarim rows whose BelgeId is in the given list. The connection
        /// comes from BaglantiCumlesi(""), not from a Vt argument.
        /// </summary>
        public List<global::Model.Haberlesme_Aktarim> Get_Aktarim_Toplu(int firmaId, string donem, List<string> belgeIds)
        {
            var result = new List<global::Model.Haberlesme_Aktarim>();
            try
            {
                using (SqlConnection baglanti = new SqlConnection(CekirdekLib.BaglantiCumlesi("")))
                {
                    if (baglanti.State == ConnectionState.Closed)
                        baglanti.Open();

                    string Sql = "SELECT A.Id, A.LocalBelgeId, A.BelgeId " +
                                 "FROM F{0}_Aktarim A " +
                                 "LEFT JOIN F{0}_{1}_Stok_Hareket_Baslik S ON A.LocalBelgeId = S.Id " +
                                 "WHERE A.BelgeId IN @BelgeIds";

                    // firmaId 5 and donem "D1" give the tables F5_Aktarim and
                    // F5_D1_Stok_Hareket_Baslik.
                    string formattedSql = string.Format(Sql, firmaId, donem);

                    // A request takes at most 2100 parameters, so the ids go in batches.
                    for (int i = 0; i < belgeIds.Count; i += 2000)
                        result.AddRange(baglanti.Query<global::Model.Haberlesme_Aktarim>(formattedSql, new { BelgeIds = belgeIds.Skip(i).Take(2000) }));
                }
            }
            catch (Exception hata)
            {
                Hata_Yaz(hata.Message, hata.ToString(), "Get_Aktarim_Toplu");
                // The exception is logged here and then thrown on, so the caller decides what a
                // failed lookup means.
                throw;
            }
            return result;
        }
        /// <summary>
        /// Runs the GetENPOSHAREKET procedure with the same where-prefix rule as Get_ENPOS_BELGE.
        /// There is no catch, so SQL errors reach the caller, and Dapper opens and closes the
        /// unopened connection itself.
        /// </summary>
        public List<ENPOS_HAREKET> GetENPOSHAREKET(string sqlQuery, string Vt = "INTER_BOS")
        {
            using (SqlConnection con = new SqlConnection(CekirdekLib.BaglantiCumlesi(Vt)))
            {
                // Prepare parameters
                var p = new DynamicParameters();
                p.Add("@whereSql", (sqlQuery == "" ? "" : "where " + sqlQuery));

                // Execute SP and get data
                return con.Query<global::Model.ENPOS_HAREKET>("GetENPOSHAREKET", p, commandTimeout: 300, commandType: CommandType.StoredProcedure).AsList();
            }
        }

        /// <summary>Replaces a host table's rows in one transaction; false (the table as it was) when the batch fails.</summary>
        public bool ENPOS_SQL_YAZ(Object veri, string islem, string Vt = "INTER_BOS")
        {
            // A null veri skips all work and still returns true.
            if (veri != null)
            {
                string SQLSTRING = "";
                // Rebuilds POS_URUN from the active stock units with a first price above zero. The
                // product code is 'S_' plus STR(Id) with spaces removed, so Id 42 gives "S_42".
                // Names are cut to 60 characters, and Tart is 1 only for the weighed barcode type.
                if (islem.Equals("urun"))
                    SQLSTRING = @"TRUNCATE TABLE {2}.dbo.POS_URUN;
                            INSERT INTO {2}.dbo.POS_URUN (URUNID, PLUNO, Stok_Kodu, Tart, Urun_Adi, Dep_No, SERVERCOMPANYID, Birim, Birim_No, Kayit_Tarihi, Toptan_Dep, Fiyat_No, Gecerlilik, Secim_Flags, Ind_Oran, Puansiz, Promosuz)
                                SELECT b.Id, STR(b.Id), REPLACE('S_'+ STR(b.Id), ' ', ''), (CASE WHEN B.Brkd_Tipi = 'Tartılı Ürün' THEN 1 ELSE 0 END)
                                    ,(CASE WHEN LEN(A.Stk_Adi + ' ' + B.StkAdiEki) > 60 THEN SUBSTRING(A.Stk_Adi + ' ' + B.StkAdiEki, 1,60) ELSE A.Stk_Adi + ' ' + B.StkAdiEki END) as StokAdi
	                                ,(select PluNo from  {3}.dbo.F{0}_Stok_Departman K where k.Id = A.Dept_Id) As DepNo, 1 as KurumId, B.BirimAdi
	                                ,(SELECT Birim_No FROM {2}.dbo.POS_BIRIM V WHERE V.Birim = B.BirimAdi COLLATE  SQL_Latin1_General_CP1_CI_AS) BirimNo, KayitTarihi
	                                ,(select PluNo from  {3}.dbo.F{0}_Stok_Departman K where k.Id = A.Dept_Id) As TopDepNo, 1 as FiyatNo, 1 as Gecerlilik, 0 as Flag
	                                ,Indirim, 'False', 'False'
                                FROM  {3}.dbo.F{0}_Stok_Kart A
                                INNER JOIN {3}.dbo.F{0}_Stok_Birim B ON B.Stk_Id = A.Id
                                WHERE Durum=1 and SatisFiyati1 > 0";

                if (islem.Equals("birim"))
                {
                    SQLSTRING = "TRUNCATE TABLE POS_BIRIM;";
                    // The cast throws InvalidCastException when veri is not a List<ENPOS_Birim>.
                    // Only SqlException is caught below, so that exception reaches the caller.
                    List<global::Model.ENPOS_Birim> BirimListem = (List<global::Model.ENPOS_Birim>)veri;
                    foreach (global::Model.ENPOS_Birim item in BirimListem)
                    {
                        // INSERT:
                        SQLSTRING = SQLSTRING + Environment.NewLine + @"INSERT INTO POS_BIRIM
                                       (Birim_No
                                       ,Birim
                                       ,Alt_Birim
                                       ,Kayit_Tarihi
                                       ,SERVERCOMPANYID )
                                 VALUES
                                       (" + item.Birim_No.ToString() + @"
                                       ,'" + Uzantilar.SqlStringFormat(item.Birim) + @"'
                                       ,'False'
                                       ,'" + Uzantilar.SqlTarihFormat(item.Kayit_Tarihi) + @"'
                                       ," + item.SERVERCOMPANYID.ToString() + ");";
                    }
                }

                // Each barcode gets a prefix from the Bayrak column of F{0}_Stok_Gramaj. Weighed
                // items take the TOP 1 row with no ordering, counted items take the row with the
                // highest Id, and other types get no prefix. UNION ALL adds each card's shared
                // barcodes under the card's BirimId unit.
                if (islem.Equals("barkod"))
                    SQLSTRING = @"TRUNCATE TABLE {2}.dbo.POS_BARKOD;
                            INSERT INTO {2}.dbo.POS_BARKOD (Barkod, Birim_No, Secim_Flags, SERVERCOMPANYID, Stok_Kodu, Kayit_Tarihi, Tart)
                            SELECT (CASE WHEN Brkd_Tipi = 'Tartılı Ürün' THEN (SELECT TOP 1 convert(nvarchar(2), Bayrak)  FROM {3}.dbo.F{0}_Stok_Gramaj G) ELSE
			                            (CASE WHEN Brkd_Tipi = 'Adetli Ürün' THEN (SELECT TOP 1 convert(nvarchar(2), Bayrak)  FROM {3}.dbo.F{0}_Stok_Gramaj G Order By Id desc) ELSE '' END) END) + Barkod
			                            ,(SELECT Birim_No FROM {2}.dbo.POS_BIRIM V WHERE V.Birim = BirimAdi COLLATE SQL_Latin1_General_CP1_CI_AS) BirimNo
			                            ,0 as Flag, 1 as KurumId, Kodu, KayitTarihi,(CASE WHEN Brkd_Tipi = 'Tartılı Ürün' THEN 1 ELSE 0 END) Tart
                            FROM	(SELECT B.Id,REPLACE('S_'+ STR(b.Id), ' ', '') as Kodu, B.Barkod, Brkd_Tipi, BirimAdi, KayitTarihi FROM {3}.dbo.F{0}_Stok_Kart A,  {3}.dbo.F{0}_Stok_Birim B where B.Stk_Id = A.Id and Durum = 1  and SatisFiyati1 > 0
		                            UNION ALL
		                            SELECT B.Id,REPLACE('S_'+ STR(b.Id), ' ', ''), C.Barkod, Brkd_Tipi, BirimAdi, KayitTarihi 
                                    FROM {3}.dbo.F{0}_Stok_Kart A 
                                    INNER JOIN {3}.dbo.F{0}_Stok_Birim B ON A.BirimId = B.Id
                                    INNER JOIN {3}.dbo.F{0}_Stok_Ortak_Barkod C ON C.Stk_Id = A.Id
                                    WHERE Durum = 1 and SatisFiyati1 > 0) T;";

                // Toptan_Fiyat falls back to the first price when the second is not positive.
                // SatisFiyati1 10 with SatisFiyati2 0 stores 10 in both columns.
                if (islem.Equals("fiyat"))
                    SQLSTRING = @"TRUNCATE TABLE {2}.dbo.POS_URUNFIYAT;
                            INSERT INTO {2}.dbo.POS_URUNFIYAT (SERVERCOMPANYID, Stok_Kodu, URUNID, Sube_No, Birim_No, Fiyat_No, Fiyat, Toptan_Fiyat, Kayit_Tarihi)
                            SELECT 1, Kodu, Id, 1 ,(SELECT Birim_No FROM {2}.dbo.POS_BIRIM V WHERE V.Birim = BirimAdi COLLATE SQL_Latin1_General_CP1_CI_AS), 1, SatisFiyati1
		                            ,(CASE WHEN SatisFiyati2 > 0 THEN SatisFiyati2 ELSE SatisFiyati1 END) , KayitTarihi 
                            FROM	(SELECT B.Id,REPLACE('S_'+ STR(b.Id), ' ', '') as Kodu, BirimAdi, KayitTarihi, SatisFiyati1, SatisFiyati2 FROM {3}.dbo.F{0}_Stok_Kart A,  {3}.dbo.F{0}_Stok_Birim B where B.Stk_Id = A.Id and Durum = 1 and SatisFiyati1 > 0) T";
                if (islem.Equals("kisayolgrup"))
                {
                    global::Model.Tab_Haberlesme item = (global::Model.Tab_Haberlesme)veri;
                    // The digits are tested from 1 up to 4 and the first match wins, so a Kisayol
                    // of "21" selects OK1. With no digit the group is "#YOK".
                    var grupAdi = item.Kisayol.Contains("1") ? "OK1" :
                                  item.Kisayol.Contains("2") ? "OK2" :
                                  item.Kisayol.Contains("3") ? "OK3" :
                                  item.Kisayol.Contains("4") ? "OK4" : "#YOK";
                    // Group names are cut to 20 characters. Grup_Sira and ID both come from
                    // ROW_NUMBER over Id, so they run 1, 2, 3 in Id order.
                    SQLSTRING = @"TRUNCATE TABLE POS_ETIKET_GRUP;
                    INSERT INTO {2}.dbo.POS_ETIKET_GRUP (Grup_Adi, Grup_Sira, ID)
                    SELECT (CASE WHEN LEN(Ozel_Kodu) > 20 THEN SUBSTRING(Ozel_Kodu, 1, 20) ELSE Ozel_Kodu END) Ozel_Kodu, ROW_NUMBER() OVER(ORDER BY Id ASC) Sira, ROW_NUMBER() OVER(ORDER BY Id ASC) ID FROM {3}.dbo.F{0}_Ozel_Kodlar WHERE Kod_Adi='" + grupAdi +
                    @"'";
                }
                // The caller's text, taken from veri.ToString(), is run as the whole batch.
                if (islem.Equals("ugonder"))
                    SQLSTRING = veri.ToString();

                // An unknown islem leaves the text empty, so nothing runs and the method still
                // returns true.
                if (SQLSTRING.Length > 0)
                {
                    string Sql = "";
                    SqlConnection baglanti = Baglanti(Vt);
                    // The transaction is disposed without a commit when the batch fails, and that
                    // rolls back the TRUNCATE together with the inserts.
                    using (SqlTransaction islemTr = baglanti.BeginTransaction())
                    try
                    {
                        string INIPATH = Application.StartupPath + @"\db_config.ini";

                        IniFile iniFile = new IniFile(INIPATH);
                        string POSDBName = iniFile.Oku("Vt", "Sunucu_Baglanti");
                        // The placeholders in the text are filled by SqlFormat from Vt and from
                        // the value read out of db_config.ini in the startup folder.
                        Sql = Uzantilar.SqlFormat(SQLSTRING, Vt, POSDBName);
                        SqlCommand komut = new SqlCommand(Sql, baglanti, islemTr);
                        komut.ExecuteNonQuery();
                        islemTr.Commit();
                    }
                    catch (SqlException hata)
                    {
                        // The logged text is the formatted batch, or an empty string if formatting
                        // itself failed. Exceptions other than SqlException are not caught here.
                        Hata_Yaz(hata.Message, Sql, "ENPOS_BİLGİYAZ");
                        baglanti.Close();
                        return false;
                    }
                    if (baglanti.State == ConnectionState.Open)
                        baglanti.Close();
                }
            }
            return true;
        }
        #endregion
    }
}
