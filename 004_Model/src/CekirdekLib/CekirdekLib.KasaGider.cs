using DevExpress.XtraEditors;
using CekirdekLib.Model;
using System;
using Model;
using Tab_Stok_Hareket_Baslik = Model.Tab_Stok_Hareket_Baslik;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;

using System.Xml;
using System.Xml.Xsl;
using System.IO;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using Microsoft.Win32;
using DevExpress.XtraGrid.Views.Grid;
using System.Net;

using System.Security.Cryptography;

using System.Collections.Specialized;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        public List<Tab_Bekleyen_Fis> Get_Bekleyen_Fis(string Sql = "")
        {
            List<Tab_Bekleyen_Fis> List = new List<Tab_Bekleyen_Fis>();

            try
            {
                // Sql is appended right after the table name, so it must be empty or start with a
                // clause such as WHERE or ORDER BY.
                string SqlStr = string.Format("Select * From Tab_Bekleyen_Fis {0}", Sql);
                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr);
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    List.Add(new Tab_Bekleyen_Fis()
                    {
                        Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        BelgeNo = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["BelgeNo"]),
                        Tarih = Uzantilar.ObjectToDateTime(dt_Gelen.Rows[i]["Tarih"]),
                        Aciklama = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Aciklama"]),
                        BirimId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["BirimId"]),
                        Miktar = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Miktar"]),
                        Indirim = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Indirim"]),
                        BirimFiyati = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["BirimFiyati"]),
                        CariId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["CariId"]),
                        UzakId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["UzakId"]),
                        Aktarim_Kilit = Uzantilar.ObjectToBool(dt_Gelen.Rows[i]["Aktarim_Kilit"]),
                        AygitNo = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["AygitNo"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Bekleyen_Fis");
            }

            // On a logged failure the rows already mapped are still returned, so a partial list is
            // possible.
            return List;
        }

        public List<Temp_Satis_Ekrani> Get_Temp_Satis_Ekrani(string Sql = "")
        {
            List<Temp_Satis_Ekrani> List = new List<Temp_Satis_Ekrani>();

            try
            {
                string SqlStr = "SELECT * FROM Temp_Satis_Ekrani " + Sql;
                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr);

                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    List.Add(new Temp_Satis_Ekrani()
                    {
                        Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        BelgeNo = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["BelgeNo"]),
                        Tarih = Uzantilar.ObjectToDateTime(dt_Gelen.Rows[i]["Tarih"]),
                        Islem = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Islem"]),
                        BirimId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["BirimId"]),
                        CariId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["CariId"]),
                        Sira = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Sira"]),
                        Miktar = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Miktar"]),
                        BirimFiyati = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["BirimFiyati"]),
                        Indirim = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Indirim"]),
                        OKC = Uzantilar.ObjectToBool(dt_Gelen.Rows[i]["OKC"])
                    });
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is handled. A missing column or failed conversion in the
                // mapping propagates to the caller.
                Hata_Yaz(ex.Message, ex.ToString(), "Get_Temp_Satis_Ekrani");
            }

            return List;
        }

        //..KASA
        public List<Tab_Kasa> Get_Kasa(int FirmaId, string Sql = "")
        {
            List<Tab_Kasa> List = new List<Tab_Kasa>();

            try
            {
                // The correlated subquery adds the currency code. It is NULL when Para_Birimi has
                // no matching Sys_Para_Birimi row.
                string SqlStr = string.Format("Select *,(select Kodu from Sys_Para_Birimi where Id=F{0}_Kasa.Para_Birimi) Para_Birimi_Kodu From F{0}_Kasa {1}", FirmaId, Sql);
                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr);
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    List.Add(new Tab_Kasa()
                    {
                        Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        KasaAdi = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["KasaAdi"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Para_Birimi"]),
                        Para_Birimi_Kodu = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Para_Birimi_Kodu"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Kasa");
            }

            return List;
        }
        public List<BankaKasa_Terminal> Get_Banka_Kasa(string Sql = "")
        {
            List<BankaKasa_Terminal> List = new List<BankaKasa_Terminal>();

            try
            {
                string SqlStr = "SELECT * FROM F{0}_Banka_Kart";
                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr.SqlFormat(Sql));

                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    // Bank entries come first and carry ErpKasaId -1; kasa entries follow with
                    // Banka -1. Consumers tell the two kinds apart by which field is -1.
                    List.Add(new BankaKasa_Terminal()
                    {
                        ErpKasaId = -1,
                        Banka = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        Adi = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Banka_Adi"])
                    });
                }

                // The same Sql text is also appended to the kasa query, so any filter passed in
                // must be valid against F{0}_Kasa as well as the bank table.
                SqlStr = string.Format("Select *,(select Kodu from Sys_Para_Birimi where Id=F{0}_Kasa.Para_Birimi) Para_Birimi_Kodu From F{0}_Kasa {1}", FirmaId, Sql);
                dt_Gelen = Sql_Tablo_Getir(SqlStr);
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    List.Add(new BankaKasa_Terminal()
                    {
                        ErpKasaId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        Banka = -1,
                        Adi = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["KasaAdi"]),
                    });
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught, so other failures reach the caller. Rows already
                // added stay in the list on a SQL error.
                Ekran_Hata_Mesaji(ex.Message, "BankaLib:Get_Banka_Kasa");
            }

            return List;
        }
        public List<Tab_Kasa_Islem_Tanimlari> Get_Kasa_Islem_Tanimlari(int FirmaId, string Sql = "")
        {
            List<Tab_Kasa_Islem_Tanimlari> List = new List<Tab_Kasa_Islem_Tanimlari>();

            try
            {
                // The table name embeds FirmaId, so each firm reads its own
                // F{n}_Kasa_Islem_Tanimlari table.
                string SqlStr = string.Format("Select * From F{0}_Kasa_Islem_Tanimlari {1}", FirmaId, Sql);
                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr);
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    List.Add(new Tab_Kasa_Islem_Tanimlari()
                    {
                        Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        GC_Kodu = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["GC_Kodu"]),
                        Islem = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Islem"])
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Kasa_Islem_Tanimlari");
            }

            return List;
        }
        public List<Tab_Kasa_Hareket> Get_Kasa_Hareket(int FirmaId, string Donem, string Sql = "")
        {
            List<Tab_Kasa_Hareket> List = new List<Tab_Kasa_Hareket>();

            try
            {
                // KullaniciKodu and KasaAdi come from correlated subqueries and are NULL when the
                // referenced user or kasa row is missing.
                string SqlStr = string.Format("Select *, (select KullaniciKodu from Sys_Kullanici where Id=KullaniciId) KullaniciKodu, (select KasaAdi from F{0}_Kasa where Id=F{0}_{1}_Kasa_Hareket.KasaId) KasaAdi From F{0}_{1}_Kasa_Hareket {2}", FirmaId, Donem, Sql);
                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr);
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    List.Add(new Tab_Kasa_Hareket()
                    {
                        Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        KasaId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["KasaId"]),
                        Belge_Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["BelgeId"]),
                        CariId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Cari_Id"]),
                        Aciklama = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Aciklama"]),
                        GC_Kodu = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["GC_Kodu"]),
                        Islem = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Islem"]),
                        Tutar = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Tutar"]),
                        Tarih = Uzantilar.ObjectToDateTime(dt_Gelen.Rows[i]["Tarih"]),
                        Transfer_KasaId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Transfer_KasaId"]),
                        KullaniciId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["KullaniciId"]),
                        KullaniciKodu = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["KullaniciKodu"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Para_Birimi"], 1),
                        DovizKuru = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["DovizKuru"], 1d),
                        KasaAdi = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["KasaAdi"])
                    });
                }
            }

            catch (Exception ex)
            {
                // Errors here go to a message box instead of the error log, so nothing is recorded
                // by Hata_Yaz.
                XtraMessageBox.Show(ex.Message);
            }

            return List;
        }

        //..BELGEGIRIS
        public List<GiderHareket> Get_Gider_Hareket(int firmaId, string donem, string Sql = "")
        {
            List<GiderHareket> GiderHareketList = new List<GiderHareket>();

            try
            {
                // Sql is joined into the format string before string.Format runs, so any braces in
                // it are read as placeholders. {0} becomes firmaId and {1} becomes donem, and a
                // stray brace throws FormatException, which lands in the catch and yields an empty
                // list.
                string SqlStr = string.Format("SELECT * FROM  F{0}_{1}_Gider_Hareket " + Sql, firmaId, donem);
                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr);
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    GiderHareketList.Add(new GiderHareket()
                    {
                        Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        ExId = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["ExId"]),
                        Alacak_HesapTuru = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Alacak_HesapTuru"]),
                        Alacak_HesapId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Alacak_HesapId"]),
                        Borc_HesapTuru = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Borc_HesapTuru"]),
                        Borc_HesapId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Borc_HesapId"]),
                        IslemTarihi = Uzantilar.ObjectToDateTime(dt_Gelen.Rows[i]["IslemTarihi"]),
                        OzelKod1 = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["OzelKod1"]),
                        Aciklama = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Aciklama"]),
                        OzelKod2 = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["OzelKod2"]),
                        Islem = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Islem"]),
                        Tutar = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Tutar"]),
                        KasaId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["KasaId"]),
                        BankaId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["BankaId"]),
                        KullaniciId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["KullaniciId"])
                    });
                }
            }

            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Gider_Hareket");
            }

            return GiderHareketList;
        }
        public List<GelirGider> Get_GelirGider(int firmaId, string Turu = "")
        {
            List<GelirGider> GelirGiderList_ = new List<GelirGider>();

            try
            {
                // Only the exact, case-sensitive "Cari" lists account cards. Any other value,
                // including the default empty string, lists the kasa operation definitions. With
                // SQL Server's default null handling, a NULL Kodu makes the whole Adi NULL.
                string SqlStr = Turu.Equals("Cari") == true ? "SELECT Id, Adi=(Adi + ' ( ' + Kodu + ' )') FROM F{0}_Cari_Kart" : "SELECT Id, Islem as Adi FROM F{0}_Kasa_Islem_Tanimlari";

                DataTable dt_Gelen = Sql_Tablo_Getir(string.Format(SqlStr, firmaId));
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    GelirGiderList_.Add(new GelirGider()
                    {
                        Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        Adi = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Adi"])
                    });
                }
            }
            catch (SqlException ex)
            {
                // Only SqlException is caught, and it is shown to the user rather than logged.
                XtraMessageBox.Show(ex.Message, "CekirdekLib // Get_GelirGider");
            }
            return GelirGiderList_;
        }
        //..GIDERRAPORU
        public List<GiderRaporu> Get_Gider_Raporu(int firmaId, string donem, string Sql = "")
        {
            List<GiderRaporu> GiderHareketList = new List<GiderRaporu>();

            try
            {
                // Four sources are stacked with UNION ALL, and column names come from the first
                // SELECT only. Every later branch must list its columns in the same order: date,
                // CariId, Cari, Grup1, Tutar, IslemTuru, OdemeKanali, GcKodu, Aciklama. Otherwise
                // values land under the wrong names (GC_Kodu is read as GcKodu). The trailing
                // filter {19} runs on the outer alias T, so it must use these first-branch names.
                // Placeholders {5}, {7}, {9}, {13}, {15} and {17} take donem; every other F{n}
                // takes firmaId. The argument list must keep exactly this order of 20 values.
                string SqlStr = string.Format(@"SELECT * FROM (SELECT IslemTarihi ,(CASE WHEN A.Borc_HesapTuru = 2 THEN A.Borc_HesapId ELSE -1 END) CariId
	                            ,(CASE WHEN A.Borc_HesapTuru = 2 THEN (SELECT Adi + ' [ '+ Kodu+ ' ]' FROM F{0}_Cari_Kart T WHERE T.Id = A.Borc_HesapId) ELSE '' END) Cari
	                            ,OzelKod1 Grup1, Tutar, Islem IslemTuru
	                             ,(CASE WHEN A.KasaId > 0 THEN 'KASA [ '+ (SELECT KasaAdi FROM F{1}_Kasa T WHERE T.Id = KasaId) +' ]' 
		                            ELSE	(CASE WHEN A.BankaId > 0 THEN (SELECT Banka_Adi FROM F{2}_Banka_Kart T WHERE T.Id = BankaId)
					                            ELSE (CASE WHEN A.Alacak_HesapTuru = 2 THEN 'CARI [ '+(SELECT Adi FROM F{3}_Cari_Kart T WHERE T.Id = A.Alacak_HesapId)+' ]' ELSE '' END)
				                            END)
	                            END) OdemeKanali
	                            ,(CASE WHEN A.Alacak_HesapTuru = 1 THEN 'G' ELSE 'C' END) GcKodu
	                            ,Aciklama
                            FROM F{4}_{5}_Gider_Hareket A
							UNION ALL
							SELECT B.Belge_Tarihi, -1 CariId, '' Cari, B.Belge_OK1, A.Tutar Tutar, A.Islem IslemTuru
									,(CASE WHEN A.KasaId > 0 THEN 'KASA [ '+ (SELECT KasaAdi FROM F{0}_Kasa T WHERE T.Id = KasaId) +' ]' 
										ELSE (SELECT Banka_Adi FROM F{0}_Banka_Kart T WHERE T.Id = A.HesapId) END) OdemeKanali
									,A.GC_Kodu, B.Aciklama
							FROM F{6}_{7}_Banka_Hareket A
							INNER JOIN F{8}_{9}_Banka_Hareket_Baslik B ON A.BelgeId = B.Id
							WHERE Islem NOT IN ('Para Yatırma', 'Para Çekme', 'Para Transferi', 'Visa Tahsil')
							UNION ALL
							SELECT B.Belge_Tarihi, -1 CariId, '' Cari, B.Belge_OK1, A.Komisyon Tutar, 'Banka Komisyon' IslemTuru
									,(CASE WHEN A.KasaId > 0 THEN 'KASA [ '+ (SELECT KasaAdi FROM F{10}_Kasa T WHERE T.Id = KasaId) +' ]' 
										ELSE (SELECT Banka_Adi FROM F{11}_Banka_Kart T WHERE T.Id = A.HesapId) END) OdemeKanali
									,'C' GC_Kodu, B.Aciklama
							FROM F{12}_{13}_Banka_Hareket A
							INNER JOIN F{14}_{15}_Banka_Hareket_Baslik B ON A.BelgeId = B.Id
							WHERE Islem IN ('Para Yatırma', 'Para Çekme', 'Para Transferi', 'Visa Tahsil') AND Komisyon > 0
							UNION ALL
							SELECT Tarih, Cari_Id, '' Cari, '' Grup1, Tutar, Islem IslemTuru, OdemeKanali = 'KASA ['+ B.KasaAdi +']', GC_Kodu ,Aciklama  
                            FROM F{16}_{17}_Kasa_Hareket A
							INNER JOIN F{18}_Kasa B ON A.KasaId = B.Id
							WHERE Transfer_KasaId = -1 ) T {19}", firmaId, firmaId, firmaId, firmaId, firmaId, donem, firmaId, donem, firmaId, donem, firmaId, firmaId, firmaId, donem, firmaId, donem, firmaId, donem, firmaId, Sql);

                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr);
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    GiderHareketList.Add(new GiderRaporu()
                    {
                        IslemTarihi = Uzantilar.ObjectToDateTime(dt_Gelen.Rows[i]["IslemTarihi"]),
                        Aciklama = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Aciklama"]),
                        Cari = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Cari"]),
                        GcKodu = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["GcKodu"]),
                        Grup1 = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Grup1"]),
                        IslemTuru = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["IslemTuru"]),
                        OdemeKanali = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["OdemeKanali"]),
                        CariId = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["CariId"]),
                        Tutar = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Tutar"])
                    });
                }
            }

            catch (Exception ex)
            {
                // Failures are logged and whatever rows were mapped before the error are returned.
                Hata_Yaz(ex.Message, ex.ToString(), "CekiderkLib//Get_Gider_Raporu");
            }

            return GiderHareketList;
        }
        public void GonderFaturaPDF(string ettn = "")
        {
            // Single quotes in the ETTN are doubled so the value stays inside the SQL string
            // literal. A null ETTN becomes an empty match.
            GidenFatura gidenfatura = Get_GidenFaturalar(CekirdekLib.FirmaId, Donem, "where ETTN='" + (ettn ?? "").Replace("'", "''") + "'").FirstOrDefault();
            if(gidenfatura != null)
            {
                string pdfsource = "";
                string turkcedizayn_ = "";
                // Turu is matched exactly and case-sensitively. "EARŞİV" must keep its Turkish
                // letters, and any value that is neither string gets the EMUS design.
                if (gidenfatura.Turu.Equals("EFATURA"))
                {
                    // ReadAllText sits outside the try, so a missing or unreadable design file
                    // throws to the caller. The registry value holds the file path per firm.
                    turkcedizayn_ = System.IO.File.ReadAllText(RegKullanici("EFDizany" + CekirdekLib.FirmaId.ToString(), "", false, "Ayarlar"), UTF8Encoding.UTF8);
                }
                else if (gidenfatura.Turu.Equals("EARŞİV"))
                {
                    turkcedizayn_ = System.IO.File.ReadAllText(RegKullanici("EARDizany" + CekirdekLib.FirmaId.ToString(), "", false, "Ayarlar"), UTF8Encoding.UTF8);
                }
                else
                {
                    turkcedizayn_ = System.IO.File.ReadAllText(RegKullanici("EMUSDizany" + CekirdekLib.FirmaId.ToString(), "", false, "Ayarlar"), UTF8Encoding.UTF8);
                }

                try
                {
                    pdfsource = TransformXMLToHTML(gidenfatura.XML, turkcedizayn_);
                }
                catch (Exception ex)
                {
                    Ekran_Hata_Mesaji(ex.Message, "HTML TRANSFER");
                    // A failed transform stops here, before any database lookup or upload.
                    return;
                }

                Sys_Firma firma = Get_Firma("where Id=" + FirmaId.ToString()).FirstOrDefault();
                Tab_Stok_Hareket_Baslik stokharbaslik = Get_Stok_Hareket_Baslik(FirmaId, Donem, "where Id =" + gidenfatura.BelgeId.ToString()).FirstOrDefault();
                // When the document header or the account card is missing, the method returns
                // without any message.
                if (stokharbaslik != null)
                {
                    Cari_Kart cari = Get_Cari(FirmaId, Donem, "where Id=" + stokharbaslik.Cari_Id.ToString()).FirstOrDefault();
                    if (cari != null)
                    {
                        // The PDF is built and uploaded only when the account has an e-mail
                        // address.
                        if (cari.Eposta.Length > 0)
                        {

                            //PDF Olustur
                            var htmlToPdf = new NReco.PdfGenerator.HtmlToPdfConverter();
                            var pdfBytes = htmlToPdf.GeneratePdf(pdfsource);
                            // The PDF travels as a Base64 form field, so the request is about a
                            // third larger than the file.
                            string filebase = Convert.ToBase64String(pdfBytes);

                            using (WebClient client = new WebClient())
                            {
                                var reqparm = new NameValueCollection
                                {
                                    { "api_key", "YOUR_API_KEY"},
                                    { "dosyaadi", ettn + ".pdf"},
                                    { "icerik", filebase},
                                    { "eposta", cari.Eposta},
                                    { "musteri", cari.Firma_Unvani},
                                    { "firma", firma.Firma_Adi},
                                    { "faturano", gidenfatura.FaturaNo},
                                    { "tarih", stokharbaslik.Belge_Tarihi.ToString("dd.MM.yyyy")},
                                    { "tutar", stokharbaslik.BelgeToplam.ToString("n2") + " TL"},
                                };
                                // The endpoint comes from the Eposta_Url registry value, with the
                                // given address as the fallback when it is unset.
                                byte[] responsebytes = client.UploadValues(RegKullanici("Eposta_Url", "https://mail-gateway.example/eposta/eposta.php"), "POST", reqparm);
                                string responsebody = Encoding.UTF8.GetString(responsebytes);
                                // The gateway's reply is shown to the user verbatim as an
                                // information message, whether it reports success or failure.
                                Ekran_Hata_Mesaji(responsebody, "Bilgi");
                            }

                        }
                        else Ekran_Hata_Mesaji("Eposta Adresi Girilmedi!", "Bilgi");
                    }
                }
            }
        }
        public void KaydetFaturaPDF(string ettn = "")
        {
            GidenFatura gidenfatura = Get_GidenFaturalar(CekirdekLib.FirmaId, Donem, "where ETTN='" + (ettn ?? "").Replace("'", "''") + "'").FirstOrDefault();
            if (gidenfatura != null)
            {
                string pdfsource = "";
                string turkcedizayn_ = "";
                if (gidenfatura.Turu.Equals("EFATURA"))
                {
                    turkcedizayn_ = System.IO.File.ReadAllText(RegKullanici("EFDizany" + CekirdekLib.FirmaId.ToString(), "", false, "Ayarlar"), UTF8Encoding.UTF8);
                }
                else if (gidenfatura.Turu.Equals("EARŞİV"))
                {
                    turkcedizayn_ = System.IO.File.ReadAllText(RegKullanici("EARDizany" + CekirdekLib.FirmaId.ToString(), "", false, "Ayarlar"), UTF8Encoding.UTF8);
                }
                else
                {
                    turkcedizayn_ = System.IO.File.ReadAllText(RegKullanici("EMUSDizany" + CekirdekLib.FirmaId.ToString(), "", false, "Ayarlar"), UTF8Encoding.UTF8);
                }

                try
                {
                    pdfsource = TransformXMLToHTML(gidenfatura.XML, turkcedizayn_);
                }
                catch (Exception ex)
                {
                    // Unlike the send path, this does not return. pdfsource stays empty, so the
                    // length check below skips PDF creation.
                    Ekran_Hata_Mesaji(ex.Message, "HTML TRANSFER");
                }

                if (pdfsource.Length > 0)
                {
                    var htmlToPdf = new NReco.PdfGenerator.HtmlToPdfConverter();
                    var pdfBytes = htmlToPdf.GeneratePdf(pdfsource);

                    string defaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    using SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Filter = "Pdf Dosyası|*.pdf";
                    dialog.InitialDirectory = defaultPath;
                    // The suggested file name is the invoice number, not the ETTN used to look the
                    // invoice up.
                    dialog.FileName = gidenfatura.FaturaNo + ".pdf";
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        if (pdfBytes != null)
                        {
                            File.WriteAllBytes(dialog.FileName, pdfBytes);
                        }
                    }
                }
            }
        }

        public string TransformXMLToHTML(string inputXml, string xsltString)
        {
            XslCompiledTransform transform = new XslCompiledTransform();
            using (XmlReader reader = XmlReader.Create(new StringReader(xsltString)))
            {
                // Load is given no XsltSettings, so XslCompiledTransform keeps embedded script and
                // the document() function disabled. Stylesheets that rely on them fail here.
                transform.Load(reader);
            }
            StringWriter results = new StringWriter();
            using (XmlReader reader = XmlReader.Create(new StringReader(inputXml)))
            {
                // No XSLT arguments are passed; the output is whatever the stylesheet writes,
                // collected as a string.
                transform.Transform(reader, null, results);
            }
            return results.ToString();
        }

        public List<Cari_Kart> Get_Cari(int FirmaId, string Donem, string Sql = "", bool ArkaOfis = false)
        {
            List<Cari_Kart> List = new List<Cari_Kart>();

            try
            {
                // The caller's Sql is formatted with FirmaId and Donem, so a filter may use {0}
                // and {1}. Literal braces in it must be doubled. Bakiye is Alacak minus Borc, e.g.
                // Alacak 500 and Borc 120 give 120 less than 500, that is 380. SonIslemTarihi
                // falls back to KayitTarihi when the last-activity subquery returns NULL.
                string SqlStr = string.Format(@"SELECT *,ISNULL(({2}), T.KayitTarihi) SonIslemTarihi FROM (SELECT *, (Alacak - Borc) Bakiye FROM F{0}_Cari_Kart A) T {3}"
                    , FirmaId, Donem, string.Format(CariKart_SonIslemTarihiSQL(FirmaId, Donem), FirmaId, Donem), string.Format(Sql, FirmaId, Donem));

                DataTable dt_Gelen = Sql_Tablo_Getir(SqlStr);
                for (int i = 0; i < dt_Gelen.Rows.Count; i++)
                {
                    // With ArkaOfis set, balance, debit and credit are forced to 0 whatever the
                    // table holds.
                    double Bakiye = ArkaOfis == true ? 0 : Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Bakiye"]);
                    double Borc = ArkaOfis == true ? 0 : Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Borc"]);
                    double Alacak = ArkaOfis == true ? 0 : Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Alacak"]);

                    List.Add(new Cari_Kart()
                    {
                        Id = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Id"]),
                        Kodu = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Kodu"]),
                        Adi = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Adi"]),
                        Turu = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Turu"]),
                        Adresi = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Adresi"]),
                        Vd = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Vd"]),
                        Vn = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Vn"]),
                        Telefon = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Telefon"]),
                        Fax = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Fax"]),
                        Mobil = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Mobil"]),
                        Eposta = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Eposta"]),
                        Durum = Uzantilar.ObjectToBool(dt_Gelen.Rows[i]["Durum"]),
                        Il = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Il"]),
                        Ilce = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Ilce"]),
                        Aciklama = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Aciklama"]),
                        KayitTarihi = Uzantilar.ObjectToDateTime(dt_Gelen.Rows[i]["KayitTarihi"]),
                        SonIslemTarihi = Uzantilar.ObjectToDateTime(dt_Gelen.Rows[i]["SonIslemTarihi"]),
                        Ok1 = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Ok1"]),
                        Ok2 = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Ok2"]),
                        Ok3 = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Ok3"]),
                        Yetkili = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Yetkili"]),
                        Satis_Sekli = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Satis_Sekli"]),
                        Vade = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Vade"]),
                        Limit = Uzantilar.ObjectToDouble(dt_Gelen.Rows[i]["Limit"]),
                        Firma_Unvani = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["Firma_Unvani"]),
                        Para_Birimi = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Para_Birimi"]),
                        Iskonto = Uzantilar.ObjectToInt(dt_Gelen.Rows[i]["Iskonto"]),
                        TcKimlik = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["TcKimlik"]),
                        EFatura = Uzantilar.ObjectToBool(dt_Gelen.Rows[i]["EFatura"]),
                        EFaturaSenaryo = Uzantilar.ObjectToString(dt_Gelen.Rows[i]["EFaturaSenaryo"]),
                        Alacak = Alacak,
                        Bakiye = Bakiye,
                        Borc = Borc
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Cari");
            }

            return List;
        }
    }
}
