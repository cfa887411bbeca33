/*
 * Imports mobile point-of-sale receipts as local sales invoices and reads raw tables from a
 * BarkoPOS SQL Server database. ENPOS_SatislariIceriAl takes the uncancelled receipts and groups
 * the ones that have no local link. For each group it builds one invoice header, finds or creates
 * stock cards by barcode, prices the lines through Get_Fatura_Stok_Getir_Yeni, and saves the
 * header before its lines. It then writes a link row per receipt and, when there are cash or card
 * totals, a credit voucher whose total is set after its payment lines. The BarkoPOS readers share
 * Barkopos_SqlCumle for their connection string and map each row column by column through
 * Uzantilar converters. On any exception they log through Hata_Yaz and return the rows read so
 * far.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Model;
using Dapper;
using System.Data.SqlClient;
using CekirdekLib.Ekranlar;
using System.Data;
using FastMember;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        #region "ODP-ENPOS"

        /// <summary>
        /// Mobil Satışları Aktar
        /// </summary>
        /// <param name="KasaNo">Sorgulanacak Aygıt Özel Kasa Numarası</param>
        /// <param name="CariId">Entegrasyon gerçekleşmiş firmanın Cari Kart ID'si</param>
        public void ENPOS_SatislariIceriAl(string sorgu, string KasaNo, int CariId = 1)
        {
            // Loads the company's weighing definitions. Their BayrakKodu values become the prefix
            // list for 7-character barcodes on the next line.
            var Gramajlar = Barkod_Gramaj(FirmaId, "");
            // Joining on '#' and splitting again turns the codes into a string array for
            // Uzantilar.Esitse. A code that itself contains '#' would end up as several pieces.
            var esitse_trz = string.Join("#", Gramajlar.Select(a => a.BayrakKodu)).Split('#');
            // Departments are loaded once. They are used only when a new stock card needs a
            // Dept_Id matched by VAT rate.
            var Departmanlar = Get_Stok_Departman("", "");

            // Receipts whose Iptal is not 0 are dropped before grouping, so they never reach an
            // invoice or a collection voucher.
            List<ENPOS_BELGE> Belgeler = Get_ENPOS_BELGE(sorgu, "INTER_BOS")
                .Where(s => s.Iptal == 0).ToList();
            if (Belgeler.Count() > 0)
            {
                #region "Sanaldan Fişlerine göre"
                // Only receipts with LocalBelgeId below 1 are imported. Each distinct Sicil_No
                // becomes one invoice, so all receipts sharing that value are merged into a single
                // document.
                foreach (var kasaBelgeleri in Belgeler.Where(s => s.LocalBelgeId < 1).GroupBy(s => s.Sicil_No))
                {
                    // These are declared inside the loop, so one group's cash and card totals
                    // never carry into the next group's voucher.
                    double Nakitler = 0, CC = 0;
                    // This runs once per group but gives the same result every time, because it
                    // depends only on KasaNo. If no device matches, the documents stay for a later run.
                    var mob = Get_Aygit_Listesi(FirmaId, "where PosNo='" + (KasaNo ?? "").Replace("'", "''") + "'").FirstOrDefault();
                    if (mob == null) continue;
                    // The account card is read by the numeric CariId and copied onto the header.
                    // Fatura_Cari_Vn takes TcKimlik when it is non-empty and falls back to Vn
                    // otherwise.
                    var cari = Get_Cari(
                            CekirdekLib.FirmaId, CekirdekLib.Donem,
                            "where Id=" + CariId, false).FirstOrDefault();
                    // Reads the last BelgeNo among stock headers of the listed types, and
                    // Get_Yeni_SeriNo derives the next one; with no earlier number the header
                    // starts at A000001. It is read again in every group after the previous header
                    // was saved, so each group gets its own number.
                    var son_belge_no = Son_Kod("F{0}_{1}_Stok_Hareket_Baslik Where Izahat IN ('Satış Faturası','Alış Faturası','Alıştan İade','Satıştan İade', 'Stok Giriş Fişi', 'Stok Çıkış Fişi', 'Müstahsil Makbuzu', 'Hal Tipi Alış', 'Hal Tipi Satış')", "BelgeNo");
                    // Fetches the lines of every receipt in the group in one query. Each Belge_ID
                    // has its quotes doubled inside the IN list.
                    var Hareket_List = GetENPOSHAREKET("Belge_ID IN ('" + string.Join("','", kasaBelgeleri.Select(a => a.Belge_ID?.Replace("'", "''"))) + "')");

                    // All header dates take the Tarih of the last receipt in the group, in the
                    // order Get_ENPOS_BELGE returned them. The warehouse comes from the matched
                    // device, and the header is saved only after its totals are set below.
                    var belge = new Tab_Stok_Hareket_Baslik
                    {
                        Id = -1,
                        Cari_Id = CariId,
                        CariAdi = cari.Adi,
                        CariKodu = cari.Kodu,
                        Fatura_Cari_Adresi = cari.Adresi,
                        Fatura_Cari_Vn = cari.TcKimlik.Length > 0 ? cari.TcKimlik : cari.Vn,
                        Fatura_Cari_Vd = cari.Vd,
                        Fatura_Cari_Unvani = cari.Firma_Unvani,
                        Belge_Tarihi = kasaBelgeleri.Last().Tarih,
                        GC_Kodu = "C",
                        Izahat = "Satış Faturası",
                        OdemeGunu = kasaBelgeleri.Last().Tarih,
                        Sevk_Tarihi = kasaBelgeleri.Last().Tarih,
                        Doviz_Kuru = 1,
                        DepoId = mob.DepoId,
                        Para_Birimi = 1,
                        FaturaNo = "",
                        BelgeNo = son_belge_no.Length > 0 ? Uzantilar.Get_Yeni_SeriNo(son_belge_no) : "A000001",
                        Belge_Duzenleme_Tarihi = kasaBelgeleri.Last().Tarih
                    };


                    List<Tab_Stok_Hareket> Hareketleri = new List<Tab_Stok_Hareket>();
                    // Normalizes every barcode for a single stock query. A 7-character barcode
                    // whose first two characters are a listed flag code keeps only characters 2 to
                    // 6; for example, "AB12345" with "AB" listed becomes "12345". Any other
                    // barcode is used whole.
                    var trz_barkodlar = string.Join("','", Hareket_List.Select(a => (a.Barkod.Length != 7 ? a.Barkod : Uzantilar.Esitse(a.Barkod.Substring(0, 2), esitse_trz) ? a.Barkod.Substring(2, 5) : a.Barkod).Replace("'", "''")));
                    // Stock cards for all normalized barcodes in the group come back in one call
                    // and act as a local cache for the loop.
                    var Stoklar = Get_Stok_Listesi(FirmaId, Donem, "WHERE Barkod IN ('" + trz_barkodlar + "')");
                    foreach (var satir in Hareket_List)
                    {
                        // Cancelled lines are skipped one by one, even on a receipt that is itself
                        // not cancelled.
                        if (!satir.Iptal.Equals(0)) { continue; }
                        // The same normalization as in the batch query. The two expressions must
                        // stay identical, or the lookup in Stoklar misses and a duplicate card may
                        // be created.
                        var barkod = satir.Barkod.Length != 7 ? satir.Barkod : Uzantilar.Esitse(satir.Barkod.Substring(0, 2), esitse_trz) ? satir.Barkod.Substring(2, 5) : satir.Barkod;
                        var stk = Stoklar.FirstOrDefault(s => s.Barkod == barkod);

                        // An unknown barcode either maps to the device's default stock card, when
                        // VarsayilanStokId is positive, or gets a new card.
                        if (stk == null)
                        {
                            if (mob.VarsayilanStokId > 0)
                                stk = Get_Stok_Kart_Listesi(FirmaId, Donem, "where Stk_Id=" + mob.VarsayilanStokId).FirstOrDefault();
                            else
                            {
                                // Holds the flag prefix of a flagged 7-character barcode and is
                                // empty otherwise. It is checked against the device's
                                // comma-separated Gramaj list to choose KG or ADET.
                                var gramaj = satir.Barkod.Length != 7 ? "" : Uzantilar.Esitse(satir.Barkod.Substring(0, 2), esitse_trz) ? satir.Barkod.Substring(0, 2) : "";
                                // Builds the new card from the receipt line. A flagged barcode
                                // gets the code "TRZ" plus the normalized barcode. The barcode
                                // type follows the raw length: 8 gives EAN-8, 13 gives EAN-13, and
                                // a flagged 7 gives a weighed or counted product depending on the
                                // device list. Any other barcode is "Tanımsız". The department is
                                // the first one whose KdvOrani equals the line's VAT, falling back
                                // to 1.
                                var new_stk = new global::Model.Stoklar
                                {
                                    Id = -1,
                                    Stk_Id = -1,
                                    Stk_Kodu = (satir.Barkod.Length != 7 ? satir.Barkod : Uzantilar.Esitse(satir.Barkod.Substring(0, 2), esitse_trz) ? "TRZ" + barkod : satir.Barkod),
                                    Stk_Adi = satir.Urun_Adi,
                                    Durum = true,
                                    SatisFiyati1 = satir.Fiyat,
                                    SatisFiyati2 = 0,
                                    SatisFiyati3 = 0,
                                    Sf1_ParaBirimi = 1,
                                    Sf2_ParaBirimi = 1,
                                    Sf3_ParaBirimi = 1,
                                    Para_Birimi = 1,
                                    SeriNo = false,
                                    AltSeviye = 0,
                                    Degersiz = false,
                                    DepoSeviye = 0,
                                    KritikSeviye = 0,
                                    Indirim = 0,
                                    Sf2_KdvOrani = satir.Kdv,
                                    Stk_Tipi = "Emtia",
                                    AlisFiyati = 0,
                                    AlisKdvOrani = satir.Kdv,
                                    Barkod = barkod,
                                    BirimAdi = Uzantilar.Esitse(gramaj, mob.Gramaj.Split(',')) ? "KG" : "ADET",
                                    BirimCarpan = 1,
                                    Brkd_Tipi = (satir.Barkod.Length == 8 ? "EAN-8" : satir.Barkod.Length == 13 ? "EAN-13" :
                                    (satir.Barkod.Length == 7 && Uzantilar.Esitse(satir.Barkod.Substring(0, 2), esitse_trz) ? (Uzantilar.Esitse(gramaj, mob.Gramaj.Split(',')) ? "Tartılı Ürün" : "Adetli Ürün") : "Tanımsız")),
                                    Dept_Id = (Departmanlar.FirstOrDefault(s => s.KdvOrani == satir.Kdv) != null ? Departmanlar.FirstOrDefault(s => s.KdvOrani == satir.Kdv).Id : 1),
                                    DuzenlemeTarihi = DateTime.Now,
                                    FiyatDegisimTarihi = DateTime.Now,
                                    KayitTarihi = DateTime.Now,
                                    KdvDahil = true,
                                    KdvOrani = satir.Kdv,
                                    Maliyet = 0,
                                    Ok1 = "AKTARILAN KART",
                                    Ok2 = "",
                                    Ok3 = "",
                                    Ok4 = "",
                                    KullaniciId = KullaniciId,
                                    StkAdiEki = "",
                                    PluNo = "",
                                    RafOmru = 0,
                                    Agirlik = 1
                                };
                                // Sql_Run is called with "I" for the insert, and the result is not
                                // checked before the reload.
                                Sql_Run(new_stk, "I", FirmaId, Donem);
                                // Re-reads the card by normalized barcode so stk carries the
                                // database ids used in the pricing request.
                                stk = Get_Stok_Kart_Listesi(FirmaId, Donem, "where Barkod ='" + barkod.Replace("'", "''") + "'").FirstOrDefault();
                                // Adding the card to the cache lets later lines with the same
                                // barcode find it instead of inserting it again. The default-card
                                // path does not do this, so it queries once per line.
                                Stoklar.Add(stk);
                            }
                        }
                        // The pricing request passes stk.Id as the unit id, plus the receipt's
                        // VAT-inclusive unit price, quantity and date. When no row comes back the
                        // line is left out of the invoice without any error.
                        var hareket = Get_Fatura_Stok_Getir_Yeni(FirmaId, Donem, new Fatura_Satir_Istek
                        {
                            BirimId = new List<int> { stk.Id },
                            KdvDahil = true,
                            Fiyat = 1,
                            AltIsk = 0,
                            KdvDahilBirimFiyati = satir.Fiyat,
                            Miktar = satir.Adet,
                            Kur = 1,
                            Mustahsil = false,
                            Tarih = satir.Tarih,
                            TevkifatOrani = 0
                        }, CariId).FirstOrDefault();

                        if (hareket != null)
                        {
                            // The receipt's discount amount is put into Isk1 after pricing, so it
                            // is not part of the request.
                            hareket.Isk1 = satir.Ind_Miktar;
                            Hareketleri.Add(hareket);
                        }
                    }
                    // Header totals come from the built lines. Receipt lines that were skipped or
                    // not priced add nothing.
                    var son_fis_toplam = Get_Fatura_Toplam(Hareketleri, true);
                    belge.BelgeToplam = son_fis_toplam.TopGenel;
                    belge.KdvToplam = son_fis_toplam.TopKdv;
                    // The VAT-exclusive total is the sum of Belge_Maliyet over the lines, not a
                    // figure from Get_Fatura_Toplam.
                    belge.Kdv_Haric_Toplam = Hareketleri.Sum(s => s.Belge_Maliyet);
                    belge.HksTipi = "";
                    // The header is saved first because every line needs its Id as BelgeId. A
                    // result of 0 or less saves no lines, no links and no collection for this
                    // group.
                    belge.Id = Sql_Run(belge);
                    if (belge.Id > 0)
                    {
                        // Each line gets the new header Id and is saved with Sql_Run; its Id is
                        // replaced by the value that call returns.
                        foreach (var item in Hareketleri)
                        {
                            item.BelgeId = belge.Id;
                            item.Id = Sql_Run(item);
                        }
                        // Nakitler and CC are set only when the header is saved, so a group whose
                        // header save fails books no collection.
                        Nakitler = kasaBelgeleri.Sum(s => s.CASHTOTAL);
                        CC = kasaBelgeleri.Sum(s => s.CREDITTOTAL);
                        // One Haberlesme_Aktarim row per receipt pairs the ENPOS Belge_ID with the
                        // local invoice Id.
                        foreach (var item in kasaBelgeleri.ToList())
                        {
                            Sql_Run(new Haberlesme_Aktarim
                            {
                                BelgeId = item.Belge_ID,
                                LocalBelgeId = belge.Id,
                                Id = -1
                            });
                            // Only the in-memory receipt object is changed here; the link row
                            // above is what this method writes to the database.
                            item.Durum = true;
                        }
                    }
                    // The voucher is written only when the saved group had a positive cash or card
                    // total.
                    if (Nakitler > 0 || CC > 0)
                    {
                        // The payment dialog is created here and disposed of when this block ends.
                        using var aktarim = new Tahsilatlar();
                        // The voucher number follows the last Belge_No among account movement
                        // headers, or starts at DK0000001.
                        son_belge_no = Son_Kod("F{0}_{1}_Cari_Hareket_Baslik", "Belge_No");
                        var Son_Seri_No = (son_belge_no.Length > 0 ? Uzantilar.Get_Yeni_SeriNo(son_belge_no) : "DK0000001");
                        // The voucher starts with BelgeToplam 0, which is set after the payment
                        // lines. Its description and dates use the last receipt of the whole
                        // fetched list, not of the current group. The pattern match captures the
                        // returned Id and continues only when it is positive.
                        if (Sql_Run(new Tab_Cari_Hareket_Baslik
                        {
                            Id = -1,
                            Aciklama = $"{Belgeler.LastOrDefault().Tarih:dd.MM.yyyy} Tarihli İşlem(ler) Tahsilatı",
                            BelgeNo = Son_Seri_No,
                            BelgeToplam = 0,
                            Belge_Duzenleme_Tarihi = Belgeler.LastOrDefault().Tarih,
                            Belge_Tarihi = Belgeler.LastOrDefault().Tarih,
                            Izahat = "Alacak Dekontu",
                            CariId = CariId,
                            GC_Kodu = "G",
                            Belge_OK1 = "",
                            Belge_OK2 = "",
                            Belge_OK3 = "",
                            Doviz_Kuru = 1,
                            KullaniciId = KullaniciId,
                            Para_Birimi = 1
                        }, "I") is var Belge_ID && Belge_ID > 0)
                        {
                            // Adds up only the payment lines whose insert returned a positive Id,
                            // so the voucher total matches what was actually written.
                            var odeme_toplam = 0.0;
                            // The cash line is written whenever the voucher header is saved, with
                            // the device's KasaId and the group's cash total, even when that total
                            // is 0 and only card payments started the block.
                            var s1 = Sql_Run(new Tab_Cari_Hareket
                            {
                                Id = -1,
                                Islem = "Nakit",
                                BelgeId = Belge_ID,
                                Aciklama = "",
                                BankaId = -1,
                                KasaId = mob.KasaId,
                                Tutar = Nakitler,
                                Vade_Tarihi = Belgeler.LastOrDefault().Tarih
                            });
                            if (s1 > 0) odeme_toplam += Nakitler;
                            if (CC > 0)
                            {
                                aktarim.IslemTutar = CC;
                                // A modal dialog opens during the import for every group with a
                                // card total, with CC as the amount to split. If it is cancelled,
                                // no card lines are written and only the cash counts toward the
                                // total.
                                if (aktarim.ShowDialog() == DialogResult.OK)
                                {
                                    // Each dialog entry with a positive amount becomes its own
                                    // Visa line with its BankaId.
                                    foreach (var s in aktarim.Veri.Where(s => s.Tutar > 0.0))
                                    {
                                        var s2 = Sql_Run(new Tab_Cari_Hareket
                                        {
                                            Id = -1,
                                            Islem = "Visa",
                                            BelgeId = Belge_ID,
                                            Aciklama = "",
                                            BankaId = s.BankaId,
                                            KasaId = -1,
                                            Tutar = s.Tutar,
                                            Vade_Tarihi = Belgeler.LastOrDefault().Tarih
                                        });
                                        if (s2 > 0) odeme_toplam += s.Tutar;
                                    }
                                }
                            }
                            // Sets the voucher total to the sum of saved lines; for example, cash
                            // 100 with card entries 60 and 40, all saved, gives 200. The table
                            // name keeps its F{0}_{1} placeholders for Uzantilar.SqlFormat.
                            var q = "UPDATE F{0}_{1}_Cari_Hareket_Baslik SET BelgeToplam =" + Uzantilar.SqlDecimalFormat(odeme_toplam) + " WHERE Id=" + Belge_ID;
                            Sql_Sorgu_Run(Uzantilar.SqlFormat(q));
                        }
                    }
                }
                #endregion
            }
        }

        #region "BarkoPOS"
        /// <summary>
        /// Builds a SQL Server connection string from host, login, password and database name, with
        /// the pool capped at 2048 connections.
        /// </summary>
        public string Barkopos_SqlCumle(string ip, string kadi, string sifre, string vt)
        {
            var builder = new SqlConnectionStringBuilder
            {
                DataSource = ip,
                InitialCatalog = vt,
                UserID = kadi,
                Password = sifre,
                MaxPoolSize = 2048
            };
            return builder.ConnectionString;
        }
        /// <summary>
        /// BarkoPOS Birimleri
        /// </summary>
        public List<BARKOPOS_Birimler> Get_BARKOPOS_Birimler(string ip, string kadi, string sifre, string vt)
        {
            // The list is created before the try, so callers always get a list back, possibly
            // empty or partly filled.
            List<BARKOPOS_Birimler> Degerler = new List<BARKOPOS_Birimler>();
            try
            {
                using SqlConnection con = new SqlConnection(Barkopos_SqlCumle(ip, kadi, sifre, vt));
                con.Open();
                // Reads every row of URUN_BIRIMLER with no filter.
                string sql = $"SELECT * FROM URUN_BIRIMLER ";
                using SqlCommand komut = new SqlCommand(sql, con);
                using SqlDataReader read = komut.ExecuteReader();
                while (read.Read())
                {
                    // Columns are read by name through Uzantilar converters. A missing column
                    // throws inside the loop, and the rows added so far are still returned.
                    Degerler.Add(new BARKOPOS_Birimler
                    {
                        Id = Uzantilar.ObjectToInt(read["Id"]),
                        BirimAdi = Uzantilar.ObjectToString(read["BirimAdi"]),
                        MiktarSor = Uzantilar.ObjectToBool(read["MiktarSor"])
                    });
                }
                con.Close();
            }
            catch (Exception hata)
            {
                // Any connection, query or mapping error is logged and not rethrown.
                Hata_Yaz(hata.Message, hata.ToString(), "CekidekLib/Get_BARKOPOS_Birimler");
            }
            return Degerler;
        }

        /// <summary>
        /// BarkoPOS Hareketleri
        /// </summary>
        public List<BARKOPOS_Hareketler> Get_BARKOPOS_Hareketler(string ip, string kadi, string sifre, string vt)
        {
            // Like the units reader, this returns an empty or partly filled list instead of
            // throwing.
            List<BARKOPOS_Hareketler> Degerler = new List<BARKOPOS_Hareketler>();
            try
            {
                using SqlConnection con = new SqlConnection(Barkopos_SqlCumle(ip, kadi, sifre, vt));
                con.Open();
                // Reads every row of URUN_HAREKETLERI with no filter, so the whole movement table
                // is loaded into memory.
                string sql = $"SELECT * FROM URUN_HAREKETLERI";
                SqlCommand komut = new SqlCommand(sql, con);
                using SqlDataReader read = komut.ExecuteReader();
                while (read.Read())
                {
                    // Maps each movement column by name. Numeric, date, text and flag fields each
                    // go through the matching Uzantilar converter.
                    Degerler.Add(new BARKOPOS_Hareketler
                    {
                        Id = Uzantilar.ObjectToInt(read["Id"]),
                        Evrak_Id = Uzantilar.ObjectToInt(read["Evrak_Id"]),
                        Urun_Id = Uzantilar.ObjectToInt(read["Urun_Id"]),
                        Evrak_Birim_Id = Uzantilar.ObjectToInt(read["Evrak_Birim_Id"]),
                        Ana_Birim_Id = Uzantilar.ObjectToInt(read["Ana_Birim_Id"]),
                        Evrak_Miktar = Uzantilar.ObjectToDouble(read["Evrak_Miktar"]),
                        Ana_Miktar = Uzantilar.ObjectToDouble(read["Ana_Miktar"]),
                        Depo_Id = Uzantilar.ObjectToInt(read["Depo_Id"]),
                        Ana_Fiyat = Uzantilar.ObjectToDouble(read["Ana_Fiyat"]),
                        Orj_Fiyat = Uzantilar.ObjectToDouble(read["Orj_Fiyat"]),
                        Orj_Maliyet = Uzantilar.ObjectToDouble(read["Orj_Maliyet"]),
                        Kdv_Oran = Uzantilar.ObjectToInt(read["Kdv_Oran"]),
                        Kdv_Tutar = Uzantilar.ObjectToDouble(read["Kdv_Tutar"]),
                        Iskonto_Tutar = Uzantilar.ObjectToDouble(read["Iskonto_Tutar"]),
                        Sube_Id = Uzantilar.ObjectToInt(read["Sube_Id"]),
                        Plasiyer_Id = Uzantilar.ObjectToInt(read["Plasiyer_Id"]),
                        Barkod = Uzantilar.ObjectToString(read["Barkod"]),
                        StokKodu = Uzantilar.ObjectToString(read["StokKodu"]),
                        Tarih = Uzantilar.ObjectToDateTime(read["Tarih"]),
                        Kur = Uzantilar.ObjectToDouble(read["Kur"]),
                        Doviz_Cinsi_Id = Uzantilar.ObjectToInt(read["Doviz_Cinsi_Id"]),
                        Recete_Id = Uzantilar.ObjectToInt(read["Recete_Id"]),
                        Orj_Fiyat_VergiDahil = Uzantilar.ObjectToDouble(read["Orj_Fiyat_VergiDahil"]),
                        Ana_Fiyat_VergiDahil = Uzantilar.ObjectToDouble(read["Ana_Fiyat_VergiDahil"]),
                        Satir_Aciklama = Uzantilar.ObjectToString(read["Satir_Aciklama"]),
                        Satir_Isim = Uzantilar.ObjectToString(read["Satir_Isim"]),
                        SorumlulukMerkezi_Id = Uzantilar.ObjectToInt(read["SorumlulukMerkezi_Id"]),
                        Beden_Id = Uzantilar.ObjectToInt(read["Beden_Id"]),
                        Fifo_Maliyet = Uzantilar.ObjectToDouble(read["Fifo_Maliyet"]),
                        Lifo_Maliyet = Uzantilar.ObjectToDouble(read["Lifo_Maliyet"]),
                        Ortalama_Maliyet = Uzantilar.ObjectToDouble(read["Ortalama_Maliyet"]),
                        Fifo_Evrak_Id = Uzantilar.ObjectToString(read["Fifo_Evrak_Id"]),
                        Iskonto_Oran = Uzantilar.ObjectToString(read["Iskonto_Oran"]),
                        KDV_Muafiyet_Kodu = Uzantilar.ObjectToString(read["KDV_Muafiyet_Kodu"]),
                        IskontoKDVDahil = Uzantilar.ObjectToBool(read["IskontoKDVDahil"]),
                        Karsilanan_Miktar = Uzantilar.ObjectToDouble(read["Karsilanan_Miktar"])
                    });
                }
                con.Close();
            }
            catch (Exception hata)
            {
                // Errors are logged under this method's name, and the caller gets the rows read
                // before the failure.
                Hata_Yaz(hata.Message, hata.ToString(), "CekirdekLib/Get_BARKOPOS_Hareketler");
            }
            return Degerler;
        }

        /// <summary>
        /// BarkoPOS Stokları
        /// </summary>
        public List<BARKOPOS_Stoklar> Get_BARKOPOS_Stoklar(string ip, string kadi, string sifre, string vt, string Sql = "")
        {
            // The list starts empty so that a failed connection still returns a usable list.
            List<BARKOPOS_Stoklar> Degerler = new List<BARKOPOS_Stoklar>();
            try
            {
                using SqlConnection con = new SqlConnection(Barkopos_SqlCumle(ip, kadi, sifre, vt));
                con.Open();
                // Sql is appended verbatim after the table name, so the caller supplies a full
                // clause such as a WHERE. The default empty value returns every product row.
                string sql = $"SELECT * FROM URUNLER " + Sql;
                SqlCommand komut = new SqlCommand(sql, con);
                using SqlDataReader read = komut.ExecuteReader();
                while (read.Read())
                {
                    // Maps each product column by name. A column missing from the source table
                    // ends the read and keeps only the rows added before it.
                    Degerler.Add(new BARKOPOS_Stoklar
                    {
                        Id = Uzantilar.ObjectToInt(read["Id"]),
                        StokKod = Uzantilar.ObjectToString(read["StokKod"]),
                        Barkod = Uzantilar.ObjectToString(read["Barkod"]),
                        UrunAdi = Uzantilar.ObjectToString(read["UrunAdi"]),
                        AlternatifUrunAdi = Uzantilar.ObjectToString(read["AlternatifUrunAdi"]),
                        Birim_Id = Uzantilar.ObjectToInt(read["Birim_Id"]),
                        Alis_Fiyat = Uzantilar.ObjectToDouble(read["Alis_Fiyat"]),
                        Satis_Fiyat = Uzantilar.ObjectToDouble(read["Satis_Fiyat"]),
                        Alis_KDV = Uzantilar.ObjectToInt(read["Alis_KDV"]),
                        Satis_KDV = Uzantilar.ObjectToInt(read["Satis_KDV"]),
                        Grup_Id = Uzantilar.ObjectToInt(read["Grup_Id"]),
                        Aktif = Uzantilar.ObjectToBool(read["Aktif"]),
                        SeriNoTakip = Uzantilar.ObjectToBool(read["SeriNoTakip"]),
                        Alan1 = Uzantilar.ObjectToString(read["Alan1"]),
                        Alan2 = Uzantilar.ObjectToString(read["Alan2"]),
                        Para_Birimi_Id = Uzantilar.ObjectToInt(read["Para_Birimi_Id"]),
                        MinimumStok = Uzantilar.ObjectToInt(read["MinimumStok"]),
                        Alan3 = Uzantilar.ObjectToString(read["Alan3"]),
                        Alan4 = Uzantilar.ObjectToString(read["Alan4"]),
                        Renk = Uzantilar.ObjectToString(read["Renk"]),
                        Beden = Uzantilar.ObjectToString(read["Beden"]),
                        Sube_Id = Uzantilar.ObjectToInt(read["Sube_Id"]),
                        Uretici = Uzantilar.ObjectToString(read["Uretici"]),
                        Marka = Uzantilar.ObjectToString(read["Marka"]),
                        Model = Uzantilar.ObjectToString(read["Model"]),
                        RafNo = Uzantilar.ObjectToString(read["RafNo"]),
                        Raf_Omru = Uzantilar.ObjectToString(read["Raf_Omru"]),
                        PLU_No = Uzantilar.ObjectToString(read["PLU_No"]),
                        Maximum_Stok = Uzantilar.ObjectToInt(read["Maximum_Stok"]),
                        Puan_Oran = Uzantilar.ObjectToDouble(read["Puan_Oran"]),
                        Indirim_Oran = Uzantilar.ObjectToDouble(read["Indirim_Oran"]),
                        LotTakip = Uzantilar.ObjectToBool(read["LotTakip"]),
                        NetAlisFiyat = Uzantilar.ObjectToDouble(read["NetAlisFiyat"]),
                        AlisIndirimOran = Uzantilar.ObjectToDouble(read["AlisIndirimOran"]),
                        MuhasebeKodu = Uzantilar.ObjectToString(read["MuhasebeKodu"]),
                        En = Uzantilar.ObjectToString(read["En"]),
                        Boy = Uzantilar.ObjectToString(read["Boy"]),
                        Yukseklik = Uzantilar.ObjectToString(read["Yukseklik"]),
                        Hacim = Uzantilar.ObjectToString(read["Hacim"]),
                        Agirlik = Uzantilar.ObjectToString(read["Agirlik"]),
                        Kart_Turu = Uzantilar.ObjectToInt(read["Kart_Turu"]),
                        OtomatikIndirimAktif = Uzantilar.ObjectToBool(read["OtomatikIndirimAktif"]),
                        KayitTarih = Uzantilar.ObjectToDateTime(read["KayitTarih"]),
                        KayitKullaniciId = Uzantilar.ObjectToInt(read["KayitKullaniciId"]),
                        GuncellemeTarih = Uzantilar.ObjectToDateTime(read["GuncellemeTarih"]),
                        GuncellemeKullaniciId = Uzantilar.ObjectToInt(read["GuncellemeKullaniciId"]),
                        EskiKodu = Uzantilar.ObjectToString(read["EskiKodu"]),
                        ResimYolu = Uzantilar.ObjectToString(read["ResimYolu"]),
                        Mensei = Uzantilar.ObjectToString(read["Mensei"]),
                        KDV_Muafiyet_Kodu = Uzantilar.ObjectToString(read["KDV_Muafiyet_Kodu"]),
                        Minimum_Kar_Orani = Uzantilar.ObjectToInt(read["Minimum_Kar_Orani"]),
                        Maximum_Kar_Orani = Uzantilar.ObjectToInt(read["Maximum_Kar_Orani"]),
                        Kar_Orani = Uzantilar.ObjectToInt(read["Kar_Orani"]),
                        Fiyat_GuncellemeTarih = Uzantilar.ObjectToDateTime(read["Fiyat_GuncellemeTarih"]),
                        Fiyat_GuncellemeKullaniciId = Uzantilar.ObjectToInt(read["Fiyat_GuncellemeKullaniciId"]),
                        Barkod_Yazdirma_Tarih = Uzantilar.ObjectToDateTime(read["Barkod_Yazdirma_Tarih"]),
                        Barkod_Yazdirma_Kullanici_Id = Uzantilar.ObjectToInt(read["Barkod_Yazdirma_Kullanici_Id"]),
                        Maliyet_Guncelleme_Tarih = Uzantilar.ObjectToDateTime(read["Maliyet_Guncelleme_Tarih"]),
                        Maliyet_Guncelleme_Kullanici_Id = Uzantilar.ObjectToInt(read["Maliyet_Guncelleme_Kullanici_Id"]),
                        Onay_Bekleyen_Fiyat = Uzantilar.ObjectToDouble(read["Onay_Bekleyen_Fiyat"]),
                        Maksimum_Satir_Miktar = Uzantilar.ObjectToInt(read["Maksimum_Satir_Miktar"]),
                        Maksimum_Satis_Miktar = Uzantilar.ObjectToInt(read["Maksimum_Satis_Miktar"])
                    });
                }
                con.Close();
            }
            catch (Exception hata)
            {
                // Logs the failure and falls through to return whatever was collected.
                Hata_Yaz(hata.Message, hata.ToString(), "CekidekLib/Get_BARKOPOS_Stoklar");
            }
            return Degerler;
        }

        #endregion
        #endregion
    }
}
