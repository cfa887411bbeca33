/*
 * Loads rows from per-company SQL Server tables into model lists for quotes, marketplace
 * categories, customer cards, account statements, stock movement reports, currency exchange
 * records, message templates and terminal data. It also copies price data into a new SQLite file
 * and reads the highest value of a column. Table names are built from the firm number and, for
 * period tables, the period as F{firm}_{period}_Name, for example F3_2024_Teklif_Baslik, or
 * F{firm}_Name for tables shared across periods. Nearly every query goes through Sql_Tablo_Getir;
 * only the back-office branch of the statement report uses Uzak_Sql_Tablo_Getir. Errors are
 * usually passed to Hata_Yaz and the caller gets back whatever list was built so far, often empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Management;
using System.Net.NetworkInformation;
using Model;
using NReco.PdfGenerator;
using Dapper;
using System.Data.SQLite;

namespace CekirdekLib
{
	public partial class CekirdekLib
	{
        /// <summary>
        /// Returns the quote headers of one firm and period. Sql is appended right after the table
        /// name, so it must be empty or a clause that fits there, such as "WHERE Durumu = 1" or
        /// "ORDER BY Id". Each DataTable row becomes one TeklifBaslik, and each column goes through
        /// a Uzantilar converter.
        /// </summary>
        public List<TeklifBaslik> Get_Teklif_Baslik(int firmaId, string donem, string Sql = "")
        {
            List<TeklifBaslik> result = new List<TeklifBaslik>();
            try
            {
                // With firmaId 5 and donem "01" the query reads F5_01_Teklif_Baslik.
                string sorgu = $"SELECT * FROM F{firmaId}_{donem}_Teklif_Baslik {Sql}";
                DataTable dataTable = Sql_Tablo_Getir(sorgu);
                // If the query fails inside Sql_Tablo_Getir, that method logs the error and
                // returns an empty table, so this loop adds nothing and an empty list comes back.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    result.Add(new TeklifBaslik
                    {
                        Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Id"]),
                        KullaniciId = Uzantilar.ObjectToInt(dataTable.Rows[i]["KullaniciId"]),
                        IslemTarihi = Uzantilar.ObjectToDateTime(dataTable.Rows[i]["IslemTarihi"]),
                        IslemNo = Uzantilar.ObjectToString(dataTable.Rows[i]["IslemNo"]),
                        RevNo = Uzantilar.ObjectToInt(dataTable.Rows[i]["RevNo"]),
                        TerminSuresi = Uzantilar.ObjectToString(dataTable.Rows[i]["TerminSuresi"]),
                        GecerlilikSuresi = Uzantilar.ObjectToString(dataTable.Rows[i]["GecerlilikSuresi"]),
                        OdemeSekli = Uzantilar.ObjectToString(dataTable.Rows[i]["OdemeSekli"]),
                        TeklifYetkili = Uzantilar.ObjectToString(dataTable.Rows[i]["TeklifYetkili"]),
                        TeklifHazirlayan = Uzantilar.ObjectToString(dataTable.Rows[i]["TeklifHazirlayan"]),
                        TeslimatSekli = Uzantilar.ObjectToString(dataTable.Rows[i]["TeslimatSekli"]),
                        CariId = Uzantilar.ObjectToInt(dataTable.Rows[i]["CariId"]),
                        KdvDahil = Uzantilar.ObjectToBool(dataTable.Rows[i]["KdvDahil"]),
                        Aciklama = Uzantilar.ObjectToString(dataTable.Rows[i]["Aciklama"]),
                        Durumu = Uzantilar.ObjectToInt(dataTable.Rows[i]["Durumu"])
                    });
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught here. A missing column, which makes the row indexer
                // throw ArgumentException, reaches the caller.
                Hata_Yaz(ex.Message, ex.ToString(), GetType().Name);
            }
            return result;
        }
        /// <summary>
        /// Returns the line items of quotes for one firm and period, with the same table naming and
        /// Sql suffix rule as Get_Teklif_Baslik. BelgeId is the column that links a line to a
        /// header row, so a caller can pass a clause such as "WHERE BelgeId = 12".
        /// </summary>
        public List<TeklifHareket> Get_Teklif_Hareket(int firmaId, string donem, string Sql = "")
        {
            List<TeklifHareket> result = new List<TeklifHareket>();
            try
            {
                string sorgu = $"SELECT * FROM F{firmaId}_{donem}_Teklif_Hareket {Sql}";
                DataTable dataTable = Sql_Tablo_Getir(sorgu);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    result.Add(new TeklifHareket
                    {
                        Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Id"]),
                        BelgeId = Uzantilar.ObjectToInt(dataTable.Rows[i]["BelgeId"]),
                        BirimId = Uzantilar.ObjectToInt(dataTable.Rows[i]["BirimId"]),
                        Hizmet_UrunAciklama = Uzantilar.ObjectToString(dataTable.Rows[i]["Hizmet_UrunAciklama"]),
                        Miktar = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Miktar"]),
                        BirimAdi = Uzantilar.ObjectToString(dataTable.Rows[i]["BirimAdi"]),
                        Kdv = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Kdv"]),
                        KdvHaricFiyati = Uzantilar.ObjectToDouble(dataTable.Rows[i]["KdvHaricFiyati"]),
                        BirimFiyati = Uzantilar.ObjectToDouble(dataTable.Rows[i]["BirimFiyati"]),
                        Tutar = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Tutar"]),
                        Kur = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Kur"]),
                        ParaBirimi = Uzantilar.ObjectToInt(dataTable.Rows[i]["ParaBirimi"])
                    });
                }
            }
            catch (SqlException ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), GetType().Name);
            }
            return result;
        }
        /// <summary>
        /// Marketplace categories are stored per firm only, with no period in the table name.
        /// UstKategoriId holds the parent category value, which a caller can use to build a tree.
        /// </summary>
        public List<PazaryeriKategori> Get_Pazaryeri_Kategori(int FirmaId, string sql = "")
        {
            List<PazaryeriKategori> list = new List<PazaryeriKategori>();
            try
            {
                string sorgu = $"SELECT * FROM F{FirmaId}_Pazaryeri_Kategori {sql}";
                DataTable dataTable = Sql_Tablo_Getir(sorgu);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    list.Add(new PazaryeriKategori
                    {
                        Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Id"]),
                        KategoriId = Uzantilar.ObjectToInt(dataTable.Rows[i]["KategoriId"]),
                        UstKategoriId = Uzantilar.ObjectToInt(dataTable.Rows[i]["UstKategoriId"]),
                        Adi = Uzantilar.ObjectToString(dataTable.Rows[i]["Adi"]),
                        Pazaryeri = Uzantilar.ObjectToString(dataTable.Rows[i]["Pazaryeri"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib / Get_Pazaryeri_Kategori");
            }
            return list;
        }
        /// <summary>
        /// Reads customer cards of a firm, mapping only Id, Kodu and CariId even though the query
        /// selects every column.
        /// </summary>
        public List<MusteriKarti> Get_MusteriKarti(int FirmaId, string Sql = "")
        {
            List<MusteriKarti> list = new List<MusteriKarti>();
            try
            {
                string sorgu = $"SELECT * FROM F{FirmaId}_Musteri_Karti {Sql}";
                DataTable dataTable = Sql_Tablo_Getir(sorgu);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    list.Add(new MusteriKarti
                    {
                        Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Id"]),
                        Kodu = Uzantilar.ObjectToString(dataTable.Rows[i]["Kodu"]),
                        CariId = Uzantilar.ObjectToInt(dataTable.Rows[i]["CariId"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_MusteriKarti()");
            }
            return list;
        }

        /// <summary>
        /// Builds an account statement as a flat list of signed amounts from four sources. The Yer
        /// column tags each row with its source: 'Cari', 'Virman', 'Stok' or 'Evrak'. ArkaOfis
        /// picks the remote connection through Uzak_Sql_Tablo_Getir instead of the local one.
        /// </summary>
        public List<HesapEkstresi_Yeni> Rapor_HesapEkstresi(int firmaNo, string donemNo, string Sql = "", bool ArkaOfis = false)
        {
            List<HesapEkstresi_Yeni> list = new List<HesapEkstresi_Yeni>();
            try
            {
                // Placeholders {0} and {1} are the firm and period, and {2} is the caller's clause
                // applied to the outer alias T, so filters must use the unioned column names, such
                // as Cari_Id or Belge_Tarihi. Rows with GC_Kodu 'G' keep a positive amount and all
                // others are negated. Virman rows appear a second time under B.Cari_Id, so the
                // other account of a transfer also sees the entry. For a stock row with
                // Belge_Maliyet 10, Birim_Miktar 3 and KdvOrani 20, Tutar is 10*3*1.2 = 36, or -36
                // when GC_Kodu is not 'G'. Non-stock rows report Miktar as 1.
                string sql = "SELECT * FROM (SELECT A.Id, B.Id HrktId, A.Cari_Id, Belge_Tarihi, A.Belge_No, B.Islem Aciklama, 1 Miktar, A.Izahat, (CASE WHEN A.GC_Kodu='G' THEN B.Tutar ELSE -1 * B.Tutar END) Tutar, Yer= 'Cari', Para_Birimi\r\n                                FROM F{0}_{1}_Cari_Hareket_Baslik A\r\n                                INNER JOIN F{0}_{1}_Cari_Hareket B ON A.Id = B.BelgeId\r\n                                UNION ALL\r\n                                SELECT A.Id, B.Id HrktId, B.Cari_Id, Belge_Tarihi, A.Belge_No, B.Islem Aciklama, 1 Miktar, A.Izahat, ( CASE WHEN A.GC_Kodu='G' THEN B.Tutar ELSE -1 * B.Tutar END) Tutar, Yer= 'Virman', Para_Birimi\r\n                                FROM F{0}_{1}_Cari_Hareket_Baslik A\r\n                                INNER JOIN F{0}_{1}_Cari_Hareket B ON A.Id = B.BelgeId\r\n                                WHERE A.Izahat = 'Virman'\r\n                                UNION ALL\r\n                                SELECT A.Id, B.Id HrktId, A.Cari_Id, Belge_Tarihi, A.BelgeNo, B.Stk_Adi Aciklama, B.Miktar, A.Izahat\r\n                                    ,(CASE WHEN A.GC_Kodu='G' THEN (B.Belge_Maliyet* B.Birim_Miktar) * ((B.KdvOrani / 100 )+ 1) ELSE -1 * ((B.Belge_Maliyet* B.Birim_Miktar) * ((B.KdvOrani / 100 )+ 1)) END) Tutar\r\n                                    ,Yer= 'Stok', Para_Birimi\r\n                                FROM F{0}_{1}_Stok_Hareket_Baslik A\r\n                                INNER JOIN F{0}_{1}_Stok_Hareket B ON A.Id = B.BelgeId\r\n                                UNION ALL\r\n                                SELECT A.Id, B.Id HrktId, A.Cari_Id, Belge_Tarihi, A.Belge_No, A.Aciklama, 1 Miktar, A.Izahat, (CASE WHEN A.GC_Kodu='G' THEN B.Tutar ELSE -1 * B.Tutar END) Tutar, Yer= 'Evrak', Para_Birimi\r\n                                FROM F{0}_{1}_Evrak_Baslik A\r\n                                INNER JOIN F{0}_{1}_Evrak_Hareket B ON A.Id = B.BelgeId ) T {2}";
                DataTable dataTable;
                // The two branches fill the placeholders in different ways: the local branch hands
                // only Sql to the SqlFormat extension, while the remote branch fills all three
                // placeholders explicitly with string.Format.
                if (!ArkaOfis)
                {
                    dataTable = Sql_Tablo_Getir(sql.SqlFormat(Sql));
                }
                else
                {
                    // For example, firmNo 2, donemNo "01" and Sql "WHERE Cari_Id = 7" produce
                    // table names such as F2_01_Cari_Hareket_Baslik with that filter after alias
                    // T.
                    string sqlCumlesi = string.Format(sql, firmaNo, donemNo, Sql);
                    dataTable = Uzak_Sql_Tablo_Getir(sqlCumlesi);
                }
                
                // The statement's Islem field is filled from Izahat, while the movement
                // description goes to Aciklama.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    list.Add(new HesapEkstresi_Yeni
                    {
                        Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Id"]),
                        Cari_Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Cari_Id"]),
                        BelgeNo = Uzantilar.ObjectToString(dataTable.Rows[i]["Belge_No"]),
                        Aciklama = Uzantilar.ObjectToString(dataTable.Rows[i]["Aciklama"]),
                        Tutar = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Tutar"]),
                        Miktar = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Miktar"]),
                        Islem = Uzantilar.ObjectToString(dataTable.Rows[i]["Izahat"]),
                        ParaBirimi = Uzantilar.ObjectToInt(dataTable.Rows[i]["Para_Birimi"]),
                        HrktId = Uzantilar.ObjectToInt(dataTable.Rows[i]["HrktId"]),
                        Belge_Tarihi = Uzantilar.ObjectToDateTime(dataTable.Rows[i]["Belge_Tarihi"]),
                        Yer = Uzantilar.ObjectToString(dataTable.Rows[i]["Yer"])
                    });
                }

            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Rapor_HesapEkstresi");
            }
            return list;
        }
        /// <summary>
        /// Builds a stock movement report that unions purchase and sale lines, stock count lines
        /// and both sides of depot transfers, then adds stock card codes Ok1 to Ok8, depot name and
        /// account name, sorted by IslemTarihi in ascending order.
        /// </summary>
        public List<Rapor_Stok_Hareket> Rapor_Stok_Hareketleri(int firmaNo, string donemNo, string Sql = "")
        {
            List<Rapor_Stok_Hareket> list = new List<Rapor_Stok_Hareket>();
            try
            {
                // Indexes 0 to 15 alternate firm and period for the period tables, 16 to 20 are
                // the firm alone for the shared card tables, and 21 is the caller's clause. That
                // clause comes right before ORDER BY, so it may only be a WHERE or similar filter.
                // Cari_Id is set to -1 for count lines, shown as 'SAYIM', and to -2 for transfers,
                // shown as 'DEPO HAREKET'. Only positive values look up a Cari_Kart name. A
                // transfer produces an 'Çıkan' row for KaynakDepoId and a 'Giren' row for
                // HedefDepoId. When KdvDahil is 1, a cost of 120 at rate 20 gives BelgeMaliyet
                // 100. When KdvDahil is 0, a cost of 100 gives KdvDahilBelgeMaliyet 120. The INNER
                // JOIN on Stok_Kart drops any movement whose Stk_Id has no stock card.
                string sorgu = string.Format("SELECT\tT.*, B.Ok1, B.Ok2, B.Ok3, B.Ok4, B.Ok5, B.Ok6, B.Ok7, B.Ok8, D.DepoAdi \r\n\t\t                                ,CASE WHEN T.Cari_Id > 0 THEN C.Adi ELSE\r\n\t\t\t                                CASE WHEN T.Cari_Id = -1 THEN 'SAYIM' ELSE 'DEPO HAREKET' END END CariAdi\r\n\r\n                                FROM \r\n                                (\r\n\t\t                                SELECT\t A.Id, A.BelgeId, B.Cari_Id, A.DepoId, B.Belge_Tarihi IslemTarihi ,B.Izahat IslemTuru ,A.Stk_Id, A.Stk_Kodu, A.Stk_Adi, A.Birim_Miktar Miktar\r\n\t\t\t\t                                ,(CASE WHEN B.KdvDahil = 1 THEN A.Belge_Maliyet / ((A.KdvOrani/100) + 1) ELSE A.Belge_Maliyet END) BelgeMaliyet\r\n\t\t\t\t                                ,(CASE WHEN B.KdvDahil = 0 THEN A.Belge_Maliyet * ((A.KdvOrani/100) + 1) ELSE A.Belge_Maliyet END) KdvDahilBelgeMaliyet\r\n\t\t\t\t                                ,(CASE WHEN B.GC_Kodu = 'G' THEN 'Giren' ELSE 'Çıkan' END) Tipi\r\n\t\t                                FROM F{0}_{1}_Stok_Hareket A\r\n\t\t                                INNER JOIN F{2}_{3}_Stok_Hareket_Baslik B ON A.BelgeId = B.Id\r\n\t\t                                UNION ALL\r\n\t\t                                SELECT\tA.Id, A.BelgeId, -1 Cari_Id, B.DepoId, B.Belge_Tarihi IslemTarihi ,B.Izahat IslemTuru ,A.Stk_Id, A.Stk_Kodu, A.Stk_Adi, A.Miktar\r\n\t\t\t\t                                ,A.Kdv_Haric_Birim_Fiyati BelgeMaliyet\r\n\t\t\t\t                                ,(A.Kdv_Haric_Birim_Fiyati * ((A.KdvOrani/100) + 1)) KdvDahilBelgeMaliyet\r\n\t\t\t\t                                ,(CASE WHEN B.GC_Kodu = 'G' THEN 'Giren' ELSE 'Çıkan' END) Tipi\r\n\t\t                                FROM F{4}_{5}_Sayim_Hareket A\r\n\t\t                                INNER JOIN F{6}_{7}_Sayim_Baslik B ON A.BelgeId = B.Id\r\n\t\t                                UNION ALL\r\n\t\t                                SELECT\tA.Id, A.BelgeId, -2 Cari_Id, B.KaynakDepoId DepoId, B.SevkTarihi IslemTarihi, 'Depo Hareket' IslemTuru, A.Stk_Id, A.Stk_Kodu ,A.Stk_Adi ,A.BirimMiktar Miktar\r\n\t\t\t\t                                ,(A.BirimFiyati / ((S.KdvOrani/100) + 1)) BelgeMaliyet\r\n\t\t\t\t                                ,A.BirimFiyati KdvDahilBelgeMaliyet\r\n\t\t\t\t                                ,'Çıkan' Tipi\r\n\t\t                                FROM F{8}_{9}_Depo_Hareket A\r\n\t\t                                INNER JOIN F{10}_{11}_Depo_Hareket_Baslik B ON A.BelgeId = B.Id\r\n\t\t                                INNER JOIN \r\n\t\t                                (\r\n\t\t\t                                SELECT B.KdvOrani, A.Id\r\n\t\t\t                                FROM F{16}_Stok_Kart A\r\n\t\t\t                                INNER JOIN F{17}_Stok_Departman B ON A.Dept_Id = B.Id\r\n\t\t                                ) S ON A.Stk_Id = S.Id\r\n\t\t                                UNION ALL\r\n\t\t                                SELECT\tA.Id, A.BelgeId, -2 Cari_Id, B.HedefDepoId DepoId, B.SevkTarihi IslemTarihi, 'Depo Hareket' IslemTuru, A.Stk_Id, A.Stk_Kodu ,A.Stk_Adi , A.BirimMiktar Miktar\r\n\t\t\t\t                                ,(A.BirimFiyati / ((S.KdvOrani/100) + 1)) BelgeMaliyet\r\n\t\t\t\t                                ,A.BirimFiyati KdvDahilBelgeMaliyet\r\n\t\t\t\t                                ,'Giren' Tipi\r\n\t\t                                FROM F{12}_{13}_Depo_Hareket A\r\n\t\t                                INNER JOIN F{14}_{15}_Depo_Hareket_Baslik B ON A.BelgeId = B.Id\r\n\t\t                                INNER JOIN \r\n\t\t                                (\r\n\t\t\t                                SELECT B.KdvOrani, A.Id\r\n\t\t\t                                FROM F{16}_Stok_Kart A\r\n\t\t\t                                INNER JOIN F{17}_Stok_Departman B ON A.Dept_Id = B.Id\r\n\t\t                                ) S ON A.Stk_Id = S.Id\r\n                                ) T\r\n                                INNER JOIN F{18}_Stok_Kart B ON T.Stk_Id = B.Id\r\n                                LEFT JOIN F{19}_Cari_Kart C ON T.Cari_Id = C.Id\r\n                                LEFT JOIN F{20}_Depo D ON T.DepoId = D.Id\r\n                                {21} ORDER BY IslemTarihi Asc", firmaNo, donemNo, firmaNo, donemNo, firmaNo, donemNo, firmaNo, donemNo, firmaNo, donemNo, firmaNo, donemNo, firmaNo, donemNo, firmaNo, donemNo, firmaNo, firmaNo, firmaNo, firmaNo, firmaNo, Sql);
                DataTable dataTable = Sql_Tablo_Getir(sorgu);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // The date is read once so that Saat can hold its time of day. For example,
                    // 2024-03-05 14:30 gives Saat 14:30:00.
                    DateTime islemTarihi = Uzantilar.ObjectToDateTime(dataTable.Rows[i]["IslemTarihi"]);
                    list.Add(new Rapor_Stok_Hareket
                    {
                        Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Id"]),
                        DepoId = Uzantilar.ObjectToInt(dataTable.Rows[i]["DepoId"]),
                        Stk_Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Stk_Id"]),
                        Cari_Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Cari_Id"]),
                        IslemTarihi = islemTarihi,
                        Saat = islemTarihi.TimeOfDay,
                        Stk_Adi = Uzantilar.ObjectToString(dataTable.Rows[i]["Stk_Adi"]),
                        Stk_Kodu = Uzantilar.ObjectToString(dataTable.Rows[i]["Stk_Kodu"]),
                        CariAdi = Uzantilar.ObjectToString(dataTable.Rows[i]["CariAdi"]),
                        DepoAdi = Uzantilar.ObjectToString(dataTable.Rows[i]["DepoAdi"]),
                        IslemTuru = Uzantilar.ObjectToString(dataTable.Rows[i]["IslemTuru"]),
                        Tipi = Uzantilar.ObjectToString(dataTable.Rows[i]["Tipi"]),
                        Ok1 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok1"]),
                        Ok2 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok2"]),
                        Ok3 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok3"]),
                        Ok4 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok4"]),
                        Ok5 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok5"]),
                        Ok6 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok6"]),
                        Ok7 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok7"]),
                        Ok8 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok8"]),
                        BelgeId = Uzantilar.ObjectToInt(dataTable.Rows[i]["BelgeId"]),
                        BelgeMaliyet = Uzantilar.ObjectToDouble(dataTable.Rows[i]["BelgeMaliyet"]),
                        KdvDahilBelgeMaliyet = Uzantilar.ObjectToDouble(dataTable.Rows[i]["KdvDahilBelgeMaliyet"]),
                        Miktar = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Miktar"])
                    });
                }
            }
            catch (SqlException)
            {

            }
            // If a SqlException reaches the empty catch above, the rows mapped so far are returned
            // without any log entry.
            return list;
        }
        /// <summary>
        /// Creates an SQLite file at path and fills its Stoklar table with barcode, name, price,
        /// discount and date read from the SQL Server Stoklar table, then records the export time
        /// in Bilgi. Returns an empty string on success or the SQLite error message on failure.
        /// </summary>
        public string FiyatGor_VeriOlustur(string path = "")
        {
            string result = "";
            // The connection string points at the same path that CreateFile uses below, so the
            // file must exist before Open is called.
            SQLiteConnection con = new SQLiteConnection("Data Source=" + path + ";Version=3;");
            try
            {
                // The file is created before the tables, so the CREATE TABLE IF NOT EXISTS
                // statements run against a freshly created file.
                SQLiteConnection.CreateFile(path);
                con.Open();
                SQLiteCommand com = new SQLiteCommand(con);
                com.CommandText = @"CREATE TABLE IF NOT EXISTS Stoklar (
                                    Id      INTEGER         PRIMARY KEY AUTOINCREMENT, 
                                    Kodu    STRING (50),
                                    Adi     STRING (200),
                                    Fiyati  DECIMAL (27, 8),
                                    Indirim INTEGER,
                                    Tarih   DATETIME );";
                com.ExecuteNonQuery();
                com.CommandText = @"CREATE TABLE IF NOT EXISTS Bilgi (Id INTEGER PRIMARY KEY AUTOINCREMENT, Tarih   DATETIME);";
                com.ExecuteNonQuery();
                com.Cancel();
                // Values are converted to text on the server. Style 120 formats Tarih as
                // yyyy-mm-dd hh:mi:ss, which is the text form that SQLite date functions read.
                // Fiyat is cast to nvarchar(27) to match the DECIMAL(27, 8) column.
                string sql = "SELECT Barkod ,StokAdi ,CONVERT(nvarchar(27),Fiyat) Fiyat ,CONVERT(nvarchar(11),Indirim) Indirim ,CONVERT(nvarchar,Tarih, 120) Tarih FROM Stoklar";
                DataTable dt = Sql_Tablo_Getir(sql);
                using (SQLiteCommand cmd = new SQLiteCommand(con))
                {
                    // All inserts share one transaction, so none of them becomes visible until
                    // Commit, and one commit replaces a separate write per row.
                    using (var transaction = con.BeginTransaction())
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            cmd.CommandText = @"INSERT INTO Stoklar (Kodu, Adi, Fiyati, Indirim, Tarih) 
                                        VALUES (@Kodu
                                                ,@Adi
                                                ,@Fiyati
                                                ,@Indirim
                                                ,@Tarih);";
                            // The command object is reused for every row, so the old parameters
                            // are cleared before the new values are bound.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@Kodu", dt.Rows[i]["Barkod"]);
                            cmd.Parameters.AddWithValue("@Adi", Uzantilar.ObjectToString(dt.Rows[i]["StokAdi"]));
                            cmd.Parameters.AddWithValue("@Fiyati", dt.Rows[i]["Fiyat"]);
                            cmd.Parameters.AddWithValue("@Indirim", dt.Rows[i]["Indirim"]);
                            cmd.Parameters.AddWithValue("@Tarih", dt.Rows[i]["Tarih"]);
                            cmd.ExecuteNonQuery();
                        }
                        cmd.Parameters.Clear();
                        // The Bilgi row takes SQLite's local current time, not a value from SQL
                        // Server, and is committed together with the stock rows.
                        cmd.CommandText = "INSERT INTO Bilgi (Tarih) VALUES (datetime(current_timestamp, 'localtime'))";
                        cmd.ExecuteNonQuery();
                        transaction.Commit();
                        cmd.Cancel();
                    }
                }
            } 
            catch (SQLiteException ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "FiyatGor_VeriOlustur");
                // Only SQLiteException is turned into a return message; other exception types
                // reach the caller.
                result = ex.Message;
            }
            con.Close();
            return result;
        }
        /// <summary>
        /// Returns currency exchange records of a firm and period. Each row keeps the source and
        /// target currency with its own rate, together with Miktar and Tutar.
        /// </summary>
        public List<Kambiyo> Get_Kambiyo(int firmaId, string donem, string Sql = "")
        {
            List<Kambiyo> list = new List<Kambiyo>();
            try
            {
                string sorgu = $"SELECT * FROM F{firmaId}_{donem}_Kambiyo {Sql}";
                DataTable dataTable = Sql_Tablo_Getir(sorgu);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    list.Add(new Kambiyo
                    {
                        Id = Uzantilar.ObjectToInt(dataTable.Rows[i]["Id"]),
                        CariId = Uzantilar.ObjectToInt(dataTable.Rows[i]["CariId"]),
                        KullaniciId = Uzantilar.ObjectToInt(dataTable.Rows[i]["KullaniciId"]),
                        Belge_Tarihi = Uzantilar.ObjectToDateTime(dataTable.Rows[i]["Belge_Tarihi"]),
                        BelgeNo = Uzantilar.ObjectToString(dataTable.Rows[i]["BelgeNo"]),
                        Ok1 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok1"]),
                        Ok2 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok2"]),
                        Ok3 = Uzantilar.ObjectToString(dataTable.Rows[i]["Ok3"]),
                        Kaynak_Kur = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Kaynak_Kur"]),
                        Kaynak_Para_Birimi = Uzantilar.ObjectToInt(dataTable.Rows[i]["Kaynak_Para_Birimi"]),
                        Hedef_Kur = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Hedef_Kur"]),
                        Hedef_Para_Birimi = Uzantilar.ObjectToInt(dataTable.Rows[i]["Hedef_Para_Birimi"]),
                        Miktar = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Miktar"]),
                        Tutar = Uzantilar.ObjectToDouble(dataTable.Rows[i]["Tutar"]),
                        Aciklama = Uzantilar.ObjectToString(dataTable.Rows[i]["Aciklama"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Kambiyo");
            }
            return list;
        }
        /// <summary>
        /// Message templates live in a single MesajSablonu table with no firm or period prefix.
        /// Unlike most readers here, a failure is shown to the user in a DevExpress message box and
        /// not sent to Hata_Yaz.
        /// </summary>
        public List<MesajSablonu> Get_MesajSablonlari(string Sql = "")
        {
            List<MesajSablonu> list = new List<MesajSablonu>();
            try
            {
                string sql = "Select * from MesajSablonu " + Sql;
                DataTable dt = Sql_Tablo_Getir(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(new MesajSablonu
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        Sablon = Uzantilar.ObjectToString(dt.Rows[i]["Sablon"]),
                        SablonAdi = Uzantilar.ObjectToString(dt.Rows[i]["SablonAdi"])
                    });
                }
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show("SMS SABLON HATASI: " + ex.Message, "Uyarı");
            }
            return list;
        }

        /// <summary>
        /// Reads rows from the unprefixed Terminal_Veri table. Each row carries the terminal name,
        /// barcode, quantity, operation and time, and the optional Sql clause is appended after the
        /// table name.
        /// </summary>
        public List<Terminal_Veri> Get_Terminal_Veri(string Sql = "")
        {
            List<Terminal_Veri> list = new List<Terminal_Veri>();
            try
            {
                string sql = "SELECT * FROM Terminal_Veri " + Sql;
                DataTable dt = Sql_Tablo_Getir(sql);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    list.Add(new Terminal_Veri
                    {
                        Id = Uzantilar.ObjectToInt(dt.Rows[i]["Id"]),
                        Musteri = Uzantilar.ObjectToString(dt.Rows[i]["Musteri"]),
                        Belge = Uzantilar.ObjectToString(dt.Rows[i]["Belge"]),
                        Barkod = Uzantilar.ObjectToString(dt.Rows[i]["Barkod"]),
                        Miktar = Uzantilar.ObjectToDouble(dt.Rows[i]["Miktar"]),
                        Islem = Uzantilar.ObjectToString(dt.Rows[i]["Islem"]),
                        ExId = Uzantilar.ObjectToString(dt.Rows[i]["ExId"]),
                        Terminal = Uzantilar.ObjectToString(dt.Rows[i]["Terminal"]),
                        Tarih = Uzantilar.ObjectToDateTime(dt.Rows[i]["Tarih"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Terminal_Veri");
            }
            return list;
        }

        /// <summary>
        /// The shared reader behind every query in this class except the back-office statement. It
        /// runs Sql on the connection that BaglantiCumlesi builds for Vt and returns the filled
        /// DataTable.
        /// </summary>
        public DataTable Sql_Tablo_Getir(string Sql = "", string Vt = "")
        {
            DataTable table = new DataTable();
            // The using block disposes the connection even when an exception other than
            // SqlException leaves the method.
            using (SqlConnection cnn = new SqlConnection(BaglantiCumlesi(Vt)))
            {
                try
                {
                    cnn.Open();
                    SqlCommand mySqlCommand = new SqlCommand(Sql, cnn);
                    SqlDataAdapter myDataAdapter = new SqlDataAdapter(mySqlCommand);
                    myDataAdapter.Fill(table);
                    mySqlCommand.Dispose();

                    cnn.Close();
                }
                catch (SqlException e)
                {
                    // After a SqlException the table is returned empty, or partly filled if Fill
                    // stopped midway, so callers cannot tell a failure from a query with no rows.
                    Hata_Yaz(e.Message, e.ToString(), "Sql_Tablo_Getir");
                }
                // Closes the connection if the error happened after Open, before the using block
                // disposes it.
                if (cnn.State == ConnectionState.Open) cnn.Close();
            }
            return table;
        }
        /// <summary>
        /// Runs Sql on the connection from Uzak_Baglanti and returns an empty table when that
        /// connection is null or not already open. Any exception is logged and swallowed.
        /// </summary>
        public DataTable Uzak_Sql_Tablo_Getir(string Sql = "")
        {
            DataTable table = new DataTable();
            try
            {
                using SqlConnection cnn = Uzak_Baglanti();
                // The connection is expected to arrive already open, since this method never calls
                // Open. The using declaration above disposes it at the end of the try block.
                if (cnn != null && cnn.State == ConnectionState.Open)
                {
                    SqlCommand mySqlCommand = new SqlCommand(Sql, cnn);
                    SqlDataAdapter myDataAdapter = new SqlDataAdapter(mySqlCommand);
                    myDataAdapter.Fill(table);
                    mySqlCommand.Dispose();
                    cnn.Close();
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "Uzak_Sql_Tablo_Getir");
            }
            return table;
        }
        /// <summary>
        /// Returns the value of AlanAdi in the top row of TabloAdi when sorted in descending order,
        /// or Deger when the table is empty or the query fails.
        /// </summary>
        public string Son_Kod(string TabloAdi, string AlanAdi, string Deger = "")
        {
            try
            {
                // For a text column the order is by string comparison, so of "K9" and "K10" the
                // method returns "K9". AlanAdi is placed into the query unchanged, and only
                // TabloAdi goes through SqlFormat.
                string sql = "SELECT TOP 1 " + AlanAdi + " FROM " + TabloAdi.SqlFormat() + " ORDER BY " + AlanAdi + " DESC";
                DataTable dataTable = Sql_Tablo_Getir(sql);
                if (dataTable.Rows.Count > 0)
                {
                    // AlanAdi is used again as the column index, so it must match the column name
                    // that the query returns.
                    Deger = Uzantilar.ObjectToString(dataTable.Rows[0][AlanAdi]);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "BaseController:Son_Kod");
            }
            return Deger;
        }

    }
}
