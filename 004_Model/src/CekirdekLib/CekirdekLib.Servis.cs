/*
 * Loads rows from SQL Server tables into model lists. Most readers build a SELECT, append any
 * caller-supplied clause text, pass it to Sql_Tablo_Getir and copy each returned row's columns
 * into a new object. Table names are built by putting the FirmaId value, and sometimes a period
 * string, into prefixes such as F{0}_ or F{0}_{1}_. Each reader catches any exception, passes it
 * to Hata_Yaz and returns whatever it has collected so far. GetServiceSQL and Get_Servis_Report
 * combine several readers, Get_Aktarim calls a stored procedure through Dapper, and ExBaglanti
 * opens a connection from request settings.
 */
using Dapper;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection.Emit;
using System.Windows.Forms.VisualStyles;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        /// <summary>
        /// Returns the 'Visa' lines of the cari movement table for one firm and period, each joined
        /// to its header, cari card and bank card. Sql is appended after the derived table T, so a
        /// caller's WHERE or ORDER BY can use the aliased columns CariAdi, Giren and Cikan
        /// directly.
        /// </summary>
        public List<Visa_Cekim_Listesi> Get_Cekim_Listesi(int firmaId, string donem,string Sql = "")
        {
            List<Visa_Cekim_Listesi> result = new List<Visa_Cekim_Listesi>();
            try
            {
                // The firm Id fills {0}, {2}, {4} and {5}, and the period fills {1} and {3}. For
                // example, firmaId 3 and donem "01" read F3_01_Cari_Hareket,
                // F3_01_Cari_Hareket_Baslik, F3_Cari_Kart and F3_Banka_Kart. GC_Kodu 'G' puts the
                // amount in Giren and 'C' puts it in Cikan. Any other code leaves both at 0.
                string Query = string.Format(@"SELECT * FROM (SELECT D.Id, D.Banka_Adi, B.Belge_Tarihi, C.Adi CariAdi
		                                ,(CASE WHEN B.GC_Kodu = 'G' THEN A.Tutar ELSE 0 END) Giren  
		                                ,(CASE WHEN B.GC_Kodu = 'C' THEN A.Tutar ELSE 0 END) Cikan
                                FROM F{0}_{1}_Cari_Hareket A
                                INNER JOIN F{2}_{3}_Cari_Hareket_Baslik B ON A.BelgeId = B.Id
                                INNER JOIN F{4}_Cari_Kart C ON B.Cari_Id = C.Id
                                INNER JOIN F{5}_Banka_Kart D ON A.BankaId = D.Id 
                                WHERE A.Islem = 'Visa') T {6}", 
                                firmaId, donem, firmaId, donem, firmaId, firmaId, Sql);
                // The loop below reads columns by name, so the aliases in the SELECT must stay in
                // step with the names used in the mapping.
                var table = Sql_Tablo_Getir(Query);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Saat is not a separate column. It is the time-of-day part of the same
                    // Belge_Tarihi value, so a document at 14:30 gives Belge_Tarihi with that time
                    // and Saat 14:30:00.
                    result.Add(new Visa_Cekim_Listesi
                    {
                        BankaAdi = table.Rows[i]["Banka_Adi"].ObjectToString(),
                        CariAdi = table.Rows[i]["CariAdi"].ObjectToString(),
                        Belge_Tarihi = table.Rows[i]["Belge_Tarihi"].ObjectToDateTime(),
                        Saat = table.Rows[i]["Belge_Tarihi"].ObjectToDateTime().TimeOfDay,
                        Giren = table.Rows[i]["Giren"].ObjectToDouble(),
                        Cikan = table.Rows[i]["Cikan"].ObjectToDouble(),
                    });
                }
            }
            catch (Exception ex)
            {
                // If an exception is thrown mid-loop, the rows already added are still returned
                // after this call, so callers cannot tell a partial list from a complete one.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib//Get_Cekim_Listesi");
            }

            return result;
        }

        /// <summary>
        /// Reads the Planlar table, which has no firm or period prefix, into a BindingList.
        /// BindingList raises ListChanged on add and remove for bound controls. Sql is appended
        /// directly after the table name, so it must begin with WHERE, ORDER BY or a
        /// space-separated clause.
        /// </summary>
        public BindingList<Planlar> Get_Planlar(string Sql = "")
        {
            BindingList<Planlar> List_result = new BindingList<Planlar>();
            try
            {


                string Query = @"SELECT * FROM Planlar " + Sql;
                var table = Sql_Tablo_Getir(Query);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    List_result.Add(new Planlar
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(-1),
                        Turu = table.Rows[i]["Turu"].ObjectToInt(-1),
                        BasTarih = table.Rows[i]["BasTarih"].ObjectToDateTime(),
                        BitTarih = table.Rows[i]["BitTarih"].ObjectToDateTime(),
                        TumGun = table.Rows[i]["TumGun"].ObjectToBool(),
                        Konu = table.Rows[i]["Konu"].ObjectToString(),
                        Yer = table.Rows[i]["Yer"].ObjectToString(),
                        Aciklama = table.Rows[i]["Aciklama"].ObjectToString(),
                        Durum = table.Rows[i]["Durum"].ObjectToInt(-1),
                        Baslik = table.Rows[i]["Baslik"].ObjectToInt(-1),
                        KaynakId = table.Rows[i]["KaynakId"].ObjectToInt(-1),
                        Kaynaklar = table.Rows[i]["Kaynaklar"].ObjectToString(),
                        Hatirlatma = table.Rows[i]["Hatirlatma"].ObjectToString(),
                        Yenileme = table.Rows[i]["Yenileme"].ObjectToString(),
                        ZamanBolgeId = table.Rows[i]["ZamanBolgeId"].ObjectToString(),
                        OzelKod = table.Rows[i]["OzelKod"].ObjectToString(),
                    });
                }

            }
            catch (Exception ex)
            {
                // Errors here are passed to Hata_Yaz with the label "CekirdekLib/Get_Kaynaklar",
                // the same label the next method uses.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib/Get_Kaynaklar");
            }

            return List_result;
        }

        /// <summary>
        /// Reads the Kaynaklar table, which has no firm prefix, into a BindingList. It has the same
        /// appended-clause rule as Get_Planlar.
        /// </summary>
        public BindingList<Kaynaklar> Get_Kaynaklar(string Sql = "")
        {
            BindingList<Kaynaklar> List_result = new BindingList<Kaynaklar>();
            try
            {


                string Query = @"SELECT * FROM Kaynaklar " + Sql;
                var table = Sql_Tablo_Getir(Query);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    List_result.Add(new Kaynaklar
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(-1),
                        KaynakId = table.Rows[i]["KaynakId"].ObjectToInt(-1),
                        KaynakAdi = table.Rows[i]["KaynakAdi"].ObjectToString(),
                        Renk = table.Rows[i]["Renk"].ObjectToInt(-1),
                        Resim = table.Rows[i]["Resim"].ObjectToImage(),
                        OzelKod = table.Rows[i]["OzelKod"].ObjectToString(),
                    });
                }

            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib/Get_Kaynaklar");
            }

            return List_result;
        }
        /// <summary>
        /// Lists kunye movements for one firm and period, one row per stock line that points at a
        /// kunye through KunyeId. Sql applies to the outer derived table T, so it can filter on
        /// Giren, Cikan, CariAdi, UrunAdi or AlisFiyati.
        /// </summary>
        public List<HalKunyeHareket> Get_HalKunyeHarekets(int FirmaId, string Donem, string Sql = "")
        {
            List<HalKunyeHareket> List_result = new List<HalKunyeHareket>();

            try
            {
                // Every table uses the same {0}_{1} prefix, so FirmaId and Donem are each passed
                // once. A stock line under a 'G' header counts its Miktar in Giren, and one under
                // 'C' counts it in Cikan. AlisFiyati is a correlated subquery that takes
                // BirimFiyati from the incoming ('G') stock line tied to the same kunye. It is
                // NULL when no such line exists.
                string Query = string.Format(@"SELECT * FROM (SELECT A.Id, A.StokId, (CASE WHEN C.GC_Kodu = 'G' THEN B.Miktar ELSE 0 END) Giren, (CASE WHEN C.GC_Kodu = 'C' THEN B.Miktar ELSE 0 END) Cikan, A.KunyeNo, B.KunyeId
	                                            ,C.Fatura_Cari_Unvani CariAdi, C.Cari_Id CariId, B.Stk_Adi UrunAdi
										,(select B1.BirimFiyati from  F{0}_{1}_Stok_Hareket B1, F{0}_{1}_Stok_Hareket_Baslik C1 where B1.BelgeId = C1.Id and C1.GC_Kodu = 'G' and B1.KunyeId = A.Id) AlisFiyati
                                            FROM F{0}_{1}_Hal_Kunye_Hareket A, F{0}_{1}_Stok_Hareket B, F{0}_{1}_Stok_Hareket_Baslik C where A.Id = B.KunyeId and B.BelgeId = C.Id) T {2}",
                                            FirmaId, Donem, Sql);
                var table = Sql_Tablo_Getir(Query);

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    List_result.Add(new HalKunyeHareket
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(-1),
                        StokId = table.Rows[i]["StokId"].ObjectToInt(-1),
                        Giren = table.Rows[i]["Giren"].ObjectToDouble(),
                        Cikan = table.Rows[i]["Cikan"].ObjectToDouble(),
                        KunyeNo = table.Rows[i]["KunyeNo"].ObjectToString(),
                        CariAdi = table.Rows[i]["CariAdi"].ObjectToString(),
                        CariId = table.Rows[i]["CariId"].ObjectToInt(-1),
                        UrunAdi = table.Rows[i]["UrunAdi"].ObjectToString(),
                        KunyeId = table.Rows[i]["KunyeId"].ObjectToInt(-1),
                        AlisFiyati = table.Rows[i]["AlisFiyati"].ObjectToDouble(),
                    });
                }

            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_HalKunyeHarekets");
            }

            return List_result;
        }
        /// <summary>
        /// Returns every porterage row for the firm from F{FirmaId}_Hal_Hammaliye. No filter
        /// parameter is offered, so callers filter the list in memory.
        /// </summary>
        public List<HalHammaliye> Get_Hammaliye(int FirmaId)
        {
            List<HalHammaliye> List_result = new List<HalHammaliye>();

            try
            {
                string Query = string.Format(@"SELECT * FROM F{0}_Hal_Hammaliye", FirmaId);
                var table = Sql_Tablo_Getir(Query);

                for (int i = 0; i < table.Rows.Count; i++)
                {
                    List_result.Add(new HalHammaliye
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(-1),
                        BirimCinsi = table.Rows[i]["BirimCinsi"].ObjectToString(),
                        Carpan = table.Rows[i]["Carpan"].ObjectToDouble(),
                        BirimFiyati = table.Rows[i]["BirimFiyati"].ObjectToDouble(),
                    });
                }

            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib\\Get_Hammaliye");
            }

            return List_result;
        }

        /// <summary>
        /// Reads kunye sale prices for the firm. Sql fills {1} after the table name, so an empty
        /// string returns all rows.
        /// </summary>
        public List<StokHalKunyeFiyati> Get_StokHalKunyeFiyati(int FirmaId, string Sql = "")
        {

            List<StokHalKunyeFiyati> List_result = new List<StokHalKunyeFiyati>();

            try
            {
                string Query = string.Format(@"SELECT * FROM  F{0}_Stok_Hal_Kunye_Fiyati {1}", FirmaId, Sql);
                var table = Sql_Tablo_Getir(Query);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    List_result.Add(new StokHalKunyeFiyati
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(-1),
                        BirimId = table.Rows[i]["BirimId"].ObjectToInt(-1),
                        KunyeId = table.Rows[i]["KunyeId"].ObjectToInt(-1),
                        SatisFiyati = table.Rows[i]["SatisFiyati"].ObjectToDouble()
                    });
                }

            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "Cekirdek\\Get_StokHalKunyeFiyati");
            }

            return List_result;
        }
        /// <summary>
        /// Reads service documents using the FirmaId member rather than a parameter, so the firm
        /// must be set before calling. Each row also gets ParcaAciklama, a single text summarising
        /// its parts list.
        /// </summary>
        public List<ServisBelge> Get_Servis_Belge(string sql = "")
        {
            List<ServisBelge> result = new List<ServisBelge>();

            try
            {
                // For each document, the subquery concatenates ", Aciklama( Miktar )" for every
                // part row, and FOR XML PATH('') joins them into one string. STUFF then removes
                // the first character. For example, parts A with Miktar 2 and B with Miktar 1 give
                // " A( 2 ), B( 1 )", still starting with a space. STR pads the number with spaces
                // and REPLACE strips them. A document with no parts gets NULL.
                string Query = string.Format(@"SELECT *
                                    ,STUFF((SELECT ', ' + Aciklama + '( ' + REPLACE(STR(Miktar),' ', '') + ' )' 
                                        FROM F{0}_Servis_Parca_Listesi
                                        WHERE BelgeId = F{1}_Servis_Belge.Id FOR XML PATH('')), 1, 1, '' ) AS ParcaAciklama
                                FROM F{2}_Servis_Belge {3}", FirmaId, FirmaId, FirmaId, sql);
                var table = Sql_Tablo_Getir(Query);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    result.Add(new ServisBelge
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(),
                        CariId = table.Rows[i]["CariId"].ObjectToInt(),
                        IslemNo = table.Rows[i]["IslemNo"].ObjectToString(),
                        Tarih = table.Rows[i]["Tarih"].ObjectToDateTime(),
                        Aciklama = table.Rows[i]["Aciklama"].ObjectToString(),
                        Toplam = table.Rows[i]["Toplam"].ObjectToDouble(),
                        DurumId = table.Rows[i]["DurumId"].ObjectToInt(),
                        KullaniciId = table.Rows[i]["KullaniciId"].ObjectToInt(-1),
                        ServisKullaniciId = table.Rows[i]["ServisKullaniciId"].ObjectToInt(-1),
                        ServisTuru = table.Rows[i]["ServisTuru"].ObjectToInt(-1),
                        IslemAciklama = table.Rows[i]["IslemAciklama"].ObjectToString(),
                        ParcaAciklama = table.Rows[i]["ParcaAciklama"].ObjectToString()
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Servis_Belge");
            }

            return result;
        }
        /// <summary>
        /// Returns part lines with details from the part card. The LEFT JOIN keeps lines whose
        /// ParcaId matches no card, and their Marka, Model, Kodu, Yil, SeriNo and BakimTarihi come
        /// back NULL before conversion.
        /// </summary>
        public List<ServisParcaListesi> Get_Servis_Parca_Listesi(string Sql = "")
        {
            List<ServisParcaListesi> result = new List<ServisParcaListesi>();
            try
            {
                // Sql is appended after the whole formatted text, so a filter must use the alias A
                // or B where a column name exists in both tables, such as Id.
                string Query = string.Format(@"SELECT A.*, B.Marka, B.Model, B.Kodu, B.Yil, B.BakimTarihi, B.SeriNo
                                FROM F{0}_Servis_Parca_Listesi A
                                LEFT JOIN F{1}_Servis_Parca_Karti B ON A.ParcaId=B.Id 
                                ", FirmaId, FirmaId) + Sql;

                var table = Sql_Tablo_Getir(Query.SqlFormat());
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    result.Add(new ServisParcaListesi
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(),
                        Aciklama = table.Rows[i]["Aciklama"].ObjectToString(),
                        Kontrol = table.Rows[i]["Kontrol"].ObjectToString(),
                        Miktar = table.Rows[i]["Miktar"].ObjectToDouble(),
                        BelgeId = table.Rows[i]["BelgeId"].ObjectToInt(),
                        Marka = table.Rows[i]["Marka"].ObjectToString(),
                        Model = table.Rows[i]["Model"].ObjectToString(),
                        Kodu = table.Rows[i]["Kodu"].ObjectToString(),
                        Yil = table.Rows[i]["Yil"].ObjectToString(),
                        SeriNo = table.Rows[i]["SeriNo"].ObjectToString(),
                        BakimTarihi = table.Rows[i]["BakimTarihi"].ObjectToDateTime(),
                        ParcaId = table.Rows[i]["ParcaId"].ObjectToInt(-1),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Servis_Parca_Listesi");
            }

            return result;
        }

        /// <summary>
        /// Reads the service document movement rows for the firm selected by FirmaId. Sql is
        /// appended after the table name and usually holds "where BelgeId=...".
        /// </summary>
        public List<ServisBelgeHareket> Get_Servis_Belge_Hareket(string Sql = "")
        {
            List<ServisBelgeHareket> result = new List<ServisBelgeHareket>();
            try
            {
                string Query = string.Format(@"SELECT * FROM F{0}_Servis_Belge_Hareket ", FirmaId) + Sql;

                var table = Sql_Tablo_Getir(Query.SqlFormat());
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    result.Add(new ServisBelgeHareket
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(),
                        BelgeId = table.Rows[i]["BelgeId"].ObjectToInt(),
                        BirimId = table.Rows[i]["BirimId"].ObjectToInt(),
                        ServisKullaniciId = table.Rows[i]["ServisKullaniciId"].ObjectToInt(),
                        Aciklama = table.Rows[i]["Aciklama"].ObjectToString(),
                        CariId = table.Rows[i]["CariId"].ObjectToInt(),
                        Miktar = table.Rows[i]["Miktar"].ObjectToDouble(),
                        BirimFiyati = table.Rows[i]["BirimFiyati"].ObjectToDouble(),
                        Tutar = table.Rows[i]["Tutar"].ObjectToDouble(),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Servis_Belge_Hareket");
            }

            return result;
        }
        /// <summary>
        /// Reads the delivery records of completed services. Stok_BelgeId is read separately from
        /// the other Id columns.
        /// </summary>
        public List<ServisTamamlanan> Get_Servis_Tamamlanan(string Sql = "")
        {
            List<ServisTamamlanan> result = new List<ServisTamamlanan>();
            try
            {
                string Query = string.Format(@"SELECT * FROM F{0}_Servis_Tamamlanan ", FirmaId) + Sql;

                var table = Sql_Tablo_Getir(Query.SqlFormat());
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    result.Add(new ServisTamamlanan
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(),
                        TeslimAlan = table.Rows[i]["TeslimAlan"].ObjectToString(),
                        BelgeId = table.Rows[i]["BelgeId"].ObjectToInt(),
                        CariId = table.Rows[i]["CariId"].ObjectToInt(),
                        KullaniciId = table.Rows[i]["KullaniciId"].ObjectToInt(),
                        Tarih = table.Rows[i]["Tarih"].ObjectToDateTime(),
                        Donem = table.Rows[i]["Donem"].ObjectToString(),
                        Stok_BelgeId = table.Rows[i]["Stok_BelgeId"].ObjectToInt(-1),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Servis_Tamamlanan");
            }

            return result;
        }

        /// <summary>
        /// Reads outgoing service messages for the firm. Gonderildi is converted through
        /// ObjectToBool.
        /// </summary>
        public List<ServisGidenMesajlar> Get_Servis_Giden_Mesajlar(string Sql = "")
        {
            List<ServisGidenMesajlar> result = new List<ServisGidenMesajlar>();
            try
            {
                string Query = string.Format(@"SELECT * FROM F{0}_Servis_Giden_Mesajlar ", FirmaId) + Sql;

                var table = Sql_Tablo_Getir(Query.SqlFormat());
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    result.Add(new ServisGidenMesajlar
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(),
                        CariId = table.Rows[i]["CariId"].ObjectToInt(),
                        Gonderildi = table.Rows[i]["Gonderildi"].ObjectToBool(),
                        MesajTarihi = table.Rows[i]["MesajTarihi"].ObjectToDateTime(),
                        KullaniciId = table.Rows[i]["KullaniciId"].ObjectToInt(),
                        Mesaj = table.Rows[i]["Mesaj"].ObjectToString(),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Servis_Giden_Mesajlar");
            }

            return result;
        }


        /// <summary>
        /// Builds the service list shown to users for documents whose DurumId lies in the inclusive
        /// range startStatu to endStatu. The customer filter applies only when CustomerId is
        /// positive. For example, (0, 10, 5) passes "where ( DurumId &gt;= 0 and  DurumId &lt;= 10
        /// ) and CariId = 5" to Get_Servis_Belge.
        /// </summary>
        public List<ServiceList> GetServiceSQL(int startStatu = 0, int endStatu = 10, int CustomerId = -1)
        {
            List<ServiceList> result = new List<ServiceList>();
            string customerString = CustomerId > 0 ? "and CariId = " + CustomerId.ToString() : "";
            // This method has no try/catch of its own. Failures inside Get_Servis_Belge are
            // already handled there and yield an empty or partial sqlData.
            var sqlData = Get_Servis_Belge(string.Format("where ( DurumId >= {0} and  DurumId <= {1} ) ", startStatu, endStatu) + customerString);
            // This is an inner join on CariId against every cari card of the firm. A document
            // whose customer card is missing is dropped, and duplicate card Ids would repeat a
            // document. Enumerable.Join reads the card list once into a lookup when the query
            // runs.
            var Query = from i in sqlData
                        join b in Get_Cari_Kart(FirmaId) on i.CariId equals b.Id

                        select new ServiceList
                        {
                            // Durum maps DurumId 0 to 6 to fixed texts. Every other value,
                            // including 7, values above 7 and negatives, falls through to "Teslim
                            // Edildi".
                            Id = i.Id,
                            CariId = i.CariId,
                            Tarih = i.Tarih,
                            IslemNo = i.IslemNo,
                            Aciklama = i.Aciklama,
                            MusteriAdi = b.Adi,
                            Gsm = b.Mobil,
                            Tel1 = b.Telefon,
                            Tel2 = b.Fax,
                            ParcaAciklama = i.ParcaAciklama,
                            Toplam = i.Toplam,
                            Durum = i.DurumId == 0 ? "Beklemede" :
                                    i.DurumId == 1 ? "İşleme Alındı" :
                                    i.DurumId == 2 ? "Parça Bekliyor" :
                                    i.DurumId == 3 ? "Garantiye Gönderildi" :
                                    i.DurumId == 4 ? "Harici Servis" :
                                    i.DurumId == 5 ? "Müşteri Onayı Bekliyor" :
                                    i.DurumId == 6 ? "İşlem Tamamlandı" : "Teslim Edildi",

                        };
            // ToList is the point where the join actually runs.
            result.AddRange(Query.ToList());
            return result;

        }

        public List<Servis_Parca_Karti> Get_Servis_Parca_Karti(string Sql = "")
        {
            List<Servis_Parca_Karti> result = new List<Servis_Parca_Karti>();
            try
            {
                string Query = string.Format(@"SELECT * FROM F{0}_Servis_Parca_Karti ", FirmaId) + Sql;

                var table = Sql_Tablo_Getir(Query.SqlFormat());
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    result.Add(new Servis_Parca_Karti
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(),
                        Uyari = table.Rows[i]["Uyari"].ObjectToBool(),
                        BakimTarihi = table.Rows[i]["BakimTarihi"].ObjectToDateTime(),
                        SeriNo = table.Rows[i]["SeriNo"].ObjectToString(),
                        Kodu = table.Rows[i]["Kodu"].ObjectToString(),
                        Marka = table.Rows[i]["Marka"].ObjectToString(),
                        Model = table.Rows[i]["Model"].ObjectToString(),
                        Yil = table.Rows[i]["Yil"].ObjectToString(),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Servis_Parca_Karti");
            }

            return result;
        }
        /// <summary>
        /// Builds a five-table DataSet for printing one service document. It returns null when Id
        /// is zero or negative, so callers must check for null. The tables are named Baslik,
        /// ParcaListesi, Cari, Teslimat and Hareket, and Tables index order follows the Add calls
        /// at the end, not the order they are filled.
        /// </summary>
        public System.Data.DataSet Get_Servis_Report(int Id, int mod = 0)
        {

            System.Data.DataSet result = null;
            if (Id > 0)
            {
                result = new System.Data.DataSet();
                System.Data.DataTable baslikTable = new System.Data.DataTable();
                baslikTable.TableName = "Baslik";

                System.Data.DataTable parcaListesiTable = new System.Data.DataTable();
                parcaListesiTable.TableName = "ParcaListesi";

                System.Data.DataTable hareketTable = new System.Data.DataTable();
                hareketTable.TableName = "Hareket";

                System.Data.DataTable cariTable = new System.Data.DataTable();
                cariTable.TableName = "Cari";

                System.Data.DataTable teslimatTable = new System.Data.DataTable();
                teslimatTable.TableName = "Teslimat";

                var servisBelge = Get_Servis_Belge("where Id=" + Id.ToString());
                var parcaListesi = Get_Servis_Parca_Listesi("where BelgeId =" + Id.ToString());
                // When no document matches Id, the cari lookup uses Id -1.
                var cari = Get_Cari_Kart(FirmaId, "where Id=" + (servisBelge.FirstOrDefault()?.CariId ?? -1).ToString());
                var hareket = Get_Servis_Belge_Hareket("where BelgeId=" + Id.ToString());
                // Each delivery record is joined with the user list from Get_Kullanici(-1) on
                // KullaniciId. A record whose user is missing disappears from the Teslimat table.
                // The anonymous type supplies only the columns Id, Tarih, TeslimAlan and
                // KullaniciAdi, where KullaniciAdi is first name and surname separated by a space.
                var teslimat = from ik in Get_Servis_Tamamlanan("where BelgeId=" + Id.ToString())
                               join b in Get_Kullanici(-1) on ik.KullaniciId equals b.Id
                               select new
                               {
                                   ik.Id,
                                   ik.Tarih,
                                   ik.TeslimAlan,
                                   KullaniciAdi = b.Adi + " " + b.Soyadi
                               };

                // FastMember's ObjectReader exposes each object's public members as data reader
                // columns. DataTable.Load creates matching columns and rows from that reader, so
                // table column names follow the model property names.
                using (FastMember.ObjectReader reader = FastMember.ObjectReader.Create(servisBelge.ToList()))
                {

                    baslikTable.Load(reader);
                }
                using (FastMember.ObjectReader reader = FastMember.ObjectReader.Create(parcaListesi.ToList()))
                {
                    parcaListesiTable.Load(reader);
                }
                using (FastMember.ObjectReader reader = FastMember.ObjectReader.Create(cari.ToList()))
                {
                    cariTable.Load(reader);
                }
                // The join above is deferred. This ToList is where it runs against the two lists
                // already fetched.
                using (FastMember.ObjectReader reader = FastMember.ObjectReader.Create(teslimat.ToList()))
                {
                    teslimatTable.Load(reader);
                }
                using (FastMember.ObjectReader reader = FastMember.ObjectReader.Create(hareket.ToList()))
                {
                    hareketTable.Load(reader);
                }
                // This add order defines Tables[0] to Tables[4]: Baslik, ParcaListesi, Cari,
                // Teslimat, Hareket.
                result.Tables.Add(baslikTable);
                result.Tables.Add(parcaListesiTable);
                result.Tables.Add(cariTable);
                result.Tables.Add(teslimatTable);
                result.Tables.Add(hareketTable);
            }




            return result;
        }

        /// <summary>
        /// Reads the unprefixed Sys_Terminal table, with Sql appended after the table name.
        /// </summary>
        public List<Sys_Terminal> Get_Terminal(string Sql = "")
        {
            List<Sys_Terminal> List_result = new List<Sys_Terminal>();

            try
            {
                string Query = @"SELECT * FROM Sys_Terminal " + Sql;
                var table = Sql_Tablo_Getir(Query);
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    List_result.Add(new Sys_Terminal
                    {
                        Id = table.Rows[i]["Id"].ObjectToInt(-1),
                        Adi = table.Rows[i]["Adi"].ObjectToString(),
                        Modul = table.Rows[i]["Modul"].ObjectToInt(-1),
                        Terminal = table.Rows[i]["Terminal"].ObjectToString(),
                        TermNo = table.Rows[i]["TermNo"].ObjectToInt(-1),
                    });
                }

            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib//Get_Termianl");
            }

            return List_result;
        }

        public List<Haberlesme_Aktarim> Get_Aktarim(int firmaId, string donem, string sqlQuery = "")
        {

            List<Haberlesme_Aktarim> result = new List<Haberlesme_Aktarim>();
            try
            {
                // The using block disposes the connection whether or not Query throws. Dapper
                // opens a closed connection for the call itself.
                using (System.Data.SqlClient.SqlConnection db = new System.Data.SqlClient.SqlConnection(BaglantiCumlesi()))
                {
                    var parameters = new { FirmaId = firmaId, DefaultDonem = donem, SqlQuery = sqlQuery };
                    var data = db.Query<Haberlesme_Aktarim>("GetAktarim", parameters, commandType: System.Data.CommandType.StoredProcedure).AsList();
                    result.AddRange(data);
                }

            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "GetAktarim");
            }
            return result;
        }

        /// <summary>
        /// Opens and returns a new SqlConnection built from a request. The caller owns the open
        /// connection and must dispose it. It returns null when istek is null, when Tur is not
        /// exactly "MSSQL" (the comparison is case-sensitive), or when Open throws a SqlException,
        /// which is passed to Hata_Yaz first.
        /// </summary>
        public System.Data.SqlClient.SqlConnection ExBaglanti(BaglantiIstek istek)
        {
            if (istek != null)
            {
                if (istek.Tur.Equals("MSSQL"))
                {
                    // An empty Port falls back to 1433, so Sunucu "srv" with Port "" becomes "Data
                    // Source=srv,1433".
                    string port = istek.Port.Equals("") ? "1433" : istek.Port;
                    string DBstrConnect = "Data Source=" + istek.Sunucu + "," + port + ";Database=" + istek.Vt + ";User Id=" + istek.Kullanici + ";Password=" + istek.Sifre + ";Connection Timeout=30;Pooling=True;Max Pool Size=2048;";
                    string StrConnect = "Data Source=" + istek.Sunucu + "," + port + ";Database=" + istek.Vt + ";Trusted_Connection=True;Connection Timeout=30;Pooling=True;Max Pool Size=2048;";
                    // When Domain is true, the connection uses Windows authentication
                    // (Trusted_Connection) and ignores Kullanici and Sifre. Otherwise it uses the
                    // user Id and password form. Both strings use a 30-second timeout and pooling
                    // capped at 2048 connections.
                    System.Data.SqlClient.SqlConnection Connection = new System.Data.SqlClient.SqlConnection(istek.Domain ? StrConnect : DBstrConnect);
                    // Only SqlException is caught. Other exceptions from Open reach the caller, as
                    // do exceptions from building the connection above.
                    try
                    {
                        Connection.Open();
                        return Connection;
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        Hata_Yaz(e.Message, e.ToString(), "CekirdekLib // ExBaglanti");
                    }
                }
            }

            return null;
        }

    }

}
