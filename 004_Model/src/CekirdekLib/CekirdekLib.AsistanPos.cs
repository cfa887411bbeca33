/*
 * Turns point-of-sale receipts into accounting documents and supplies a set of row-to-object
 * readers around them. AsistanPOS_SatislariIceriAl takes unposted POS receipts, groups them by
 * register and, for each register, resolves every sold barcode to a stock card, creating cards
 * when none matches. It then writes one sales invoice header and its lines, stamps the receipts
 * with the new invoice id, and books the cash and card takings on a collection voucher.
 * AsistanStoklariIceriAl writes a stock card and its unit row in one batch. Every Get_ reader runs
 * a SELECT through Sql_Tablo_Getir and maps rows to model objects, logging errors through
 * Hata_Yaz.
 */
using CekirdekLib.Ekranlar;
using Microsoft.Win32;
using Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        /// <summary>
        /// Posts the given POS documents as sales invoices for the customer CariId, which defaults
        /// to 1 and is used for every register's invoice. An empty id array does nothing. Documents
        /// already carrying a local invoice id are skipped, so running this again with the same ids
        /// does not post them twice.
        /// </summary>
        public void AsistanPOS_SatislariIceriAl(string[] belgeid, int CariId = 1)
        {
            // The scale flag codes are joined with '#' and split back into a plain string array
            // for the Esitse checks below. When the list is empty, the split yields a single empty
            // entry rather than an empty array.
            List<Terazi_Gramaj_Kodu> trz_list = Barkod_Gramaj(FirmaId, "");
            string tk_trz_kodu = string.Join("#", trz_list.Select(a => a.BayrakKodu));
            string[] esitse_trz = tk_trz_kodu.Split('#');
            // Departments are loaded once and are used only to choose Dept_Id by VAT rate for
            // stock cards created on the fly.
            List<Tab_Stok_Departman> dep_list = Get_Stok_Departman();
            if (belgeid.Count() > 0)
            {
                // Each id is escaped and the ids are joined into a quoted IN list; for example
                // {"A1","B2"} becomes 'A1','B2' once wrapped by the surrounding quotes.
                string Ids = string.Join("','", belgeid.Select(a => a.SqlStringFormat()));
                List<POS_BELGE> pos_bs = Get_POS_BELGE("where BelgeId IN ('" + Ids + "')");
                // Only receipts not yet posted (LocalBelgeId below 1) are taken. Grouping by
                // KasaNo produces one invoice and one collection voucher per register per run.
                foreach (var gpos in pos_bs.Where(s => s.LocalBelgeId < 1).GroupBy(s => s.KasaNo))
                {
                    // These totals stay zero unless the invoice header is written, so a failed
                    // header insert also suppresses the collection voucher.
                    double tNakit = 0, tKredi = 0;
                    // The register's device record supplies the depot for the invoice, the till
                    // for cash, the default stock card and the weighed-item flag list. Only the
                    // first match is used.
                    Tab_Haberlesme h = Get_Aygit_Listesi(FirmaId, "where PosNo='" + gpos.First().KasaNo.SqlStringFormat() + "'").FirstOrDefault();
                    // A register with no device record has no depot or till: its documents stay for a later run.
                    if (h == null) continue;
                    // The customer card is read once per register and its name, code, address and
                    // tax fields are copied onto the invoice header.
                    Cari_Kart c = Get_Cari(FirmaId, Donem, "where Id=" + CariId.ToString()).FirstOrDefault();
                    // The last number among stock documents of these invoice and slip types seeds
                    // the next number through Get_Yeni_SeriNo. A000001 is used when there is no
                    // previous number.
                    string sonF_No = Son_Kod("F{0}_{1}_Stok_Hareket_Baslik Where Izahat IN ('Satış Faturası','Alış Faturası','Alıştan İade','Satıştan İade', 'Stok Giriş Fişi', 'Stok Çıkış Fişi', 'Müstahsil Makbuzu', 'Hal Tipi Alış', 'Hal Tipi Satış')", "BelgeNo");
                    string Ids2 = string.Join("','", gpos.Select(a => a.BelgeId.SqlStringFormat()));
                    // The lines of every receipt of this register are fetched in one query, so all
                    // of them end up on a single invoice.
                    List<POS_HAREKET> pos_hs = Get_POS_HAREKET("where BelgeId IN ('" + Ids2 + "')");
                    // Id -1 marks a new header. Every date comes from the last receipt in the
                    // group, in the order Get_POS_BELGE returned them. The tax number is TcKimlik
                    // when it is non-empty, and Vn otherwise.
                    Tab_Stok_Hareket_Baslik ss = new Tab_Stok_Hareket_Baslik
                    {
                        Id = -1,
                        Cari_Id = CariId,
                        CariAdi = c.Adi,
                        CariKodu = c.Kodu,
                        Fatura_Cari_Adresi = c.Adresi,
                        Fatura_Cari_Vn = c.TcKimlik.Length > 0 ? c.TcKimlik : c.Vn,
                        Fatura_Cari_Vd = c.Vd,
                        Fatura_Cari_Unvani = c.Firma_Unvani,
                        Belge_Tarihi = gpos.Last().Tarih,
                        GC_Kodu = "C",
                        Izahat = "Satış Faturası",
                        OdemeGunu = gpos.Last().Tarih,
                        Sevk_Tarihi = gpos.Last().Tarih,
                        Doviz_Kuru = 1,
                        DepoId = h.DepoId,
                        Para_Birimi = 1,
                        FaturaNo = "",
                        BelgeNo = sonF_No.Length > 0 ? sonF_No.Get_Yeni_SeriNo() : "A000001",
                        Belge_Duzenleme_Tarihi = gpos.Last().Tarih
                    };
                    List<Tab_Stok_Hareket> hs = new List<Tab_Stok_Hareket>();
                    // Barcodes are normalised before the lookup. A 7-character barcode whose first
                    // two characters match a scale flag is cut to the 5 characters after the flag;
                    // for example "2712345" with flag "27" gives "12345". Any other barcode is
                    // used as it is. All matching cards are then fetched in one query.
                    string Barkodlar = string.Join("','", pos_hs.Select(a => (a.Barkod.Length == 7 && a.Barkod.Substring(0, 2).Esitse(esitse_trz) ? a.Barkod.Substring(2, 5) : a.Barkod).SqlStringFormat()));
                    List<Stoklar> st = Get_Stok_Listesi(FirmaId, Donem, "WHERE Barkod IN ('" + Barkodlar + "')");
                    foreach (var p in pos_hs)
                    {
                        // This must apply exactly the same rule as the IN list above, or a card
                        // that was fetched would not be found for its line.
                        string barkod = p.Barkod.Length == 7 && p.Barkod.Substring(0, 2).Esitse(esitse_trz) ? p.Barkod.Substring(2, 5) : p.Barkod;
                        // Matching is exact on the normalised barcode, and the first card found is
                        // used.
                        Stoklar stok = st.FirstOrDefault(s => s.Barkod == barkod);
                        if (stok == null)
                        {
                            // When the register has a default stock card configured, unknown
                            // barcodes are posted against that card instead of creating new cards.
                            if (h.VarsayilanStokId > 0)
                                stok = Get_Stok_Kart_Listesi(FirmaId, Donem, "where Stk_Id=" + h.VarsayilanStokId.ToString()).FirstOrDefault();
                            else
                            {
                                // For scale barcodes, bir holds the two-character flag, and it is
                                // empty otherwise. Matching it against the device's
                                // comma-separated Gramaj list decides whether the card gets KG and
                                // "Tartılı Ürün", or ADET and "Adetli Ürün".
                                string bir = p.Barkod.Length == 7 && p.Barkod.Substring(0, 2).Esitse(esitse_trz) ? p.Barkod.Substring(0, 2) : "";
                                // The new card takes the name, price and VAT rate from the POS
                                // line. Its code is "TRZ" plus the product code for scale barcodes
                                // and the raw barcode otherwise. The barcode type follows the
                                // length: 8 gives EAN-8, 13 gives EAN-13, a scale barcode gives
                                // the weighed or counted type, and anything else gives "Tanımsız".
                                // The department is the first one with the same VAT rate, or 1
                                // when none matches.
                                stok = new Stoklar
                                {
                                    Id = -1,
                                    Stk_Id = -1,
                                    Stk_Kodu = p.Barkod.Length == 7 && p.Barkod.Substring(0, 2).Esitse(esitse_trz) ? "TRZ" + barkod : p.Barkod,
                                    Stk_Adi = p.UrunAdi,
                                    Durum = true,
                                    SatisFiyati1 = p.Fiyat,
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
                                    Sf2_KdvOrani = p.Kdv,
                                    Stk_Tipi = "Emtia",
                                    AlisFiyati = 0,
                                    AlisKdvOrani = p.Kdv,
                                    Barkod = barkod,
                                    BirimAdi = bir.Esitse(h.Gramaj.Split(',')) ? "KG" : "ADET",
                                    BirimCarpan = 1,
                                    Brkd_Tipi = p.Barkod.Length == 8 ? "EAN-8" : p.Barkod.Length == 13 ? "EAN-13" : p.Barkod.Length == 7 && p.Barkod.Substring(0, 2).Esitse(esitse_trz) ? bir.Esitse(h.Gramaj.Split(',')) ? "Tartılı Ürün" : "Adetli Ürün" : "Tanımsız",
                                    Dept_Id = dep_list.FirstOrDefault(s => s.KdvOrani == p.Kdv) != null ? dep_list.FirstOrDefault(s => s.KdvOrani == p.Kdv).Id : 1,
                                    DuzenlemeTarihi = DateTime.Now,
                                    FiyatDegisimTarihi = DateTime.Now,
                                    KayitTarihi = DateTime.Now,
                                    KdvDahil = true,
                                    KdvOrani = p.Kdv,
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
                                // After the insert, the card is read back by barcode to obtain its
                                // database Id. It is then added to st, so later lines with the
                                // same barcode reuse it instead of inserting a duplicate.
                                Sql_Run(stok, "I", FirmaId, Donem);
                                stok = Get_Stok_Kart_Listesi(FirmaId, Donem, "where Barkod ='" + barkod.SqlStringFormat() + "'").FirstOrDefault();
                                st.Add(stok);
                            }
                        }
                        // An invoice line is built for the card from the POS quantity and price.
                        // When nothing comes back, that POS line is left off the invoice but its
                        // receipt is still stamped as posted.
                        Tab_Stok_Hareket h1 = Get_Fatura_Stok_Getir(FirmaId, Donem, new List<int> { stok.Id }, true, 1, 0, p.Miktar, p.Fiyat,1,null).FirstOrDefault();
                        if (h1 != null)
                        {
                            // The POS discount is carried into the line's first discount field
                            // before totals are computed.
                            h1.Isk1 = p.Indirim;
                            hs.Add(h1);
                        }
                    }
                    // Header totals come from the finished line list. The VAT-exclusive total is
                    // the sum of each line's Belge_Maliyet.
                    var tplm = Get_Fatura_Toplam(hs, true, 0, 0);
                    ss.BelgeToplam = tplm.TopGenel;
                    ss.KdvToplam = tplm.TopKdv;
                    ss.Kdv_Haric_Toplam = hs.Sum(s => s.Belge_Maliyet);
                    ss.HksTipi = "";
                    // Sql_Run returns the new header id. The lines and the receipt stamps are
                    // written only when that id is positive, so on failure the receipts stay
                    // unposted and are picked up on the next run.
                    ss.Id = Sql_Run(ss);
                    if (ss.Id > 0)
                    {
                        foreach (Tab_Stok_Hareket sh in hs)
                        {
                            // Each line is linked to the header before its own insert, which is
                            // why the header has to be written first.
                            sh.BelgeId = ss.Id;
                            sh.Id = Sql_Run(sh);
                        }
                        // Cash and card totals cover every receipt of this register, including
                        // those whose lines produced no invoice line.
                        tNakit = gpos.Sum(s => s.Nakit);
                        tKredi = gpos.Sum(s => s.Kredi);
                        foreach (POS_BELGE sb in gpos)
                        {
                            // Writing the invoice id back to each receipt is what excludes it from
                            // the LocalBelgeId filter on later runs.
                            sb.LocalBelgeId = ss.Id;
                            Sql_Run(sb);
                        }
                    }

                    // A collection voucher is written only when the register took some cash or
                    // card payment.
                    if (tNakit > 0 || tKredi > 0)
                    {
                        using Tahsilatlar tMod = new Tahsilatlar();
                        // The voucher number continues from the last customer-transaction document
                        // number, falling back to DK0000001 when there is none. The Tahsilatlar
                        // dialog created just above is disposed when this block ends.
                        sonF_No = Son_Kod("F{0}_{1}_Cari_Hareket_Baslik", "Belge_No");
                        string f_No = sonF_No.Length > 0 ? sonF_No.Get_Yeni_SeriNo() : "DK0000001";
                        // The header starts with a total of 0 and is corrected below to the sum of
                        // the lines actually written. Its dates come from the last of all fetched
                        // documents, not just this register's group.
                        int BaId = Sql_Run(new Tab_Cari_Hareket_Baslik
                        {
                            Id = -1,
                            Aciklama = string.Format("{0:dd.MM.yyyy}", pos_bs.LastOrDefault().Tarih) + " Tarihli İşlem(ler) Tahsilatı",
                            BelgeNo = f_No,
                            BelgeToplam = 0,
                            Belge_Duzenleme_Tarihi = pos_bs.LastOrDefault().Tarih,
                            Belge_Tarihi = pos_bs.LastOrDefault().Tarih,
                            Izahat = "Alacak Dekontu",
                            CariId = CariId,
                            GC_Kodu = "G",
                            Belge_OK1 = "",
                            Belge_OK2 = "",
                            Belge_OK3 = "",
                            Doviz_Kuru = 1,
                            KullaniciId = KullaniciId,
                            Para_Birimi = 1,
                        }, "I");
                        if (BaId > 0)
                        {
                            // TopTahsilat counts only the lines whose insert returned a positive
                            // id.
                            double TopTahsilat = 0;
                            // The cash line is written whenever the voucher header exists, so a
                            // register that took only card payments gets a cash line of 0. It goes
                            // to the device's till, with no bank.
                            int NkId = Sql_Run(new global::Model.Tab_Cari_Hareket
                            {
                                Id = -1,
                                Islem = "Nakit",
                                BelgeId = BaId,
                                Aciklama = "",
                                BankaId = -1,
                                KasaId = h.KasaId,
                                Tutar = tNakit,
                                Vade_Tarihi = pos_bs.LastOrDefault().Tarih
                            });
                            if (NkId > 0) TopTahsilat += tNakit;
                            // Card takings need a bank, so the card total is handed to the modal
                            // Tahsilatlar dialog for the user to split across banks. The dialog
                            // blocks once for each register that has card sales.
                            if (tKredi > 0)
                            {
                                tMod.IslemTutar = tKredi;
                                // When the dialog is not confirmed, no card lines are written and
                                // the voucher total reflects the cash only.
                                if (tMod.ShowDialog() == DialogResult.OK)
                                {
                                    // Only splits with a positive amount become "Visa" lines, each
                                    // tied to its chosen bank and to no till.
                                    foreach (global::Model.Odeme_Yontemi OttItem in tMod.Veri.Where(s => s.Tutar > 0))
                                    {
                                        int OtId = Sql_Run(new global::Model.Tab_Cari_Hareket
                                        {
                                            Id = -1,
                                            Islem = "Visa",
                                            BelgeId = BaId,
                                            Aciklama = "",
                                            BankaId = OttItem.BankaId,
                                            KasaId = -1,
                                            Tutar = OttItem.Tutar,
                                            Vade_Tarihi = pos_bs.LastOrDefault().Tarih
                                        });
                                        if (OtId > 0) TopTahsilat += OttItem.Tutar;
                                    }
                                }
                            }
                            // The table name keeps its F{0}_{1} placeholders and is passed through
                            // SqlFormat before running. For example, 100 cash plus card splits of
                            // 30 and 20 sets the total to 150.
                            string sql = "UPDATE F{0}_{1}_Cari_Hareket_Baslik SET BelgeToplam =" + TopTahsilat.SqlDecimalFormat() + " WHERE Id=" + BaId.ToString();
                            Sql_Sorgu_Run(sql.SqlFormat());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes one stock card together with its unit row. Veri must be a Stoklar instance; any
        /// other type makes the cast throw, and that exception is not caught here.
        /// </summary>
        public void AsistanStoklariIceriAl(object Veri)
        {
            // The connection is closed on the success path and again after the catch if it is
            // still open.
            System.Data.SqlClient.SqlConnection cnn = Baglanti();
            try
            {
                Stoklar stk = (Stoklar)Veri;
                // One batch does the whole write in a fixed order. It inserts the card and keeps
                // its identity in @RETURN_ID1, inserts the unit row pointing to that card and
                // keeps its identity in @RETURN_ID2, then sets the card's BirimId to the unit.
                // Each step needs the identity produced by the previous one, and SCOPE_IDENTITY
                // only sees inserts made in the same batch. Booleans are written as their ToString
                // text inside quotes.
                string Sql = "DECLARE @RETURN_ID1 INT DECLARE @RETURN_ID2 INT\r\n                            INSERT INTO F{0}_Stok_Kart (Stk_Kodu\r\n                                 ,Stk_Adi\r\n                                 ,Dept_Id\r\n                                 ,AlisKdvOrani\r\n                                 ,AlisFiyati\r\n                                 ,Maliyet\r\n                                 ,Ok1\r\n                                 ,Ok2\r\n                                 ,Ok3\r\n                                 ,Ok4\r\n                                 ,KayitTarihi\r\n                                 ,DuzenlemeTarihi\r\n                                 ,KullaniciId\r\n                                 ,Stk_Tipi\r\n                                 ,Indirim\r\n                                 ,Durum\r\n                                 ,Stk_Resim\r\n                                 ,Para_Birimi\r\n                                 ,KritikSeviye\r\n                                 ,AltSeviye\r\n                                 ,DepoSeviye\r\n                                 ,SeriNo\r\n                                 ,Degersiz\r\n                                 ,RafOmru )\r\n                            VALUES ( '" + stk.Stk_Kodu.SqlStringFormat() +
                                     "'\r\n                                 ,'" + stk.Stk_Adi.SqlStringFormat() +
                                     "'\r\n                                 ," + stk.Dept_Id.ToString() +
                                     "\r\n                                 ," + stk.AlisKdvOrani.SqlDecimalFormat() +
                                     "\r\n                                 ," + stk.AlisFiyati.SqlDecimalFormat() +
                                     "\r\n                                 ," + stk.Maliyet.SqlDecimalFormat() +
                                     "\r\n                                 ,'" + stk.Ok1.SqlStringFormat() +
                                     "'\r\n                                 ,'" + stk.Ok2.SqlStringFormat() +
                                     "'\r\n                                 ,'" + stk.Ok3.SqlStringFormat() +
                                     "'\r\n                                 ,'" + stk.Ok4.SqlStringFormat() +
                                     "'\r\n                                 ,'" + stk.KayitTarihi.SqlTarihFormat() +
                                     "'\r\n                                 ,'" + stk.DuzenlemeTarihi.SqlTarihFormat() +
                                     "'\r\n                                 ," + stk.KullaniciId.ToString() +
                                     "\r\n                                 ,'" + stk.Stk_Tipi.SqlStringFormat() +
                                     "'\r\n                                 ," + stk.Indirim.SqlDecimalFormat() +
                                     "\r\n                                 ,'" + stk.Durum.ToString() +
                                     "'\r\n                                 ,@Resim\r\n                                 ," + stk.Para_Birimi.ToString() +
                                     "\r\n                                 ," + stk.KritikSeviye.ToString() +
                                     "\r\n                                 ," + stk.AltSeviye.ToString() +
                                     "\r\n                                 ," + stk.DepoSeviye.ToString() +
                                     "\r\n                                 ,'" + stk.SeriNo.ToString() +
                                     "'\r\n                                 ,'" + stk.Degersiz.ToString() +
                                     "'\r\n                                 ," + stk.RafOmru.ToString() +
                                     " )\r\n                            SET @RETURN_ID1 = SCOPE_IDENTITY()\r\n                            INSERT INTO F{0}_Stok_Birim (BirimAdi\r\n                                 ,BirimCarpan\r\n                                 ,Barkod\r\n                                 ,PluNo\r\n                                 ,SatisFiyati1\r\n                                 ,SatisFiyati2\r\n                                 ,KdvDahil\r\n                                 ,FiyatDegisimTarihi\r\n                                 ,Brkd_Tipi\r\n                                 ,Stk_Id\r\n                                 ,Sf2_KdvOrani\r\n                                 ,SatisFiyati3\r\n                                 ,StkAdiEki\r\n                                 ,Sf1_ParaBirimi\r\n                                 ,Sf2_ParaBirimi\r\n                                 ,Sf3_ParaBirimi\r\n                                 ,Agirlik )\r\n                            VALUES ( '" + stk.BirimAdi.SqlStringFormat() +
                                     "'\r\n                                 ," + stk.BirimCarpan.SqlDecimalFormat() +
                                     "\r\n                                 ,'" + stk.Barkod.SqlStringFormat() +
                                     "'\r\n                                 ,'" + stk.PluNo.SqlStringFormat() +
                                     "'\r\n                                 ," + stk.SatisFiyati1.SqlDecimalFormat() +
                                     "\r\n                                 ," + stk.SatisFiyati2.SqlDecimalFormat() +
                                     "\r\n                                 ,'" + stk.KdvDahil.ToString() +
                                     "'\r\n                                 ,'" + stk.FiyatDegisimTarihi.SqlTarihFormat() +
                                     "'\r\n                                 ,'" + stk.Brkd_Tipi.SqlStringFormat() +
                                     "'\r\n                                 ,@RETURN_ID1\r\n                                 ," + stk.Sf2_KdvOrani.SqlDecimalFormat() +
                                     "\r\n                                 ," + stk.SatisFiyati3.SqlDecimalFormat() +
                                     "\r\n                                 ,'" + stk.StkAdiEki.SqlStringFormat() +
                                     "'\r\n                                 ," + stk.Sf1_ParaBirimi.ToString() +
                                     "\r\n                                 ," + stk.Sf2_ParaBirimi.ToString() +
                                     "\r\n                                 ," + stk.Sf3_ParaBirimi.ToString() + " \r\n                                 ," + stk.Agirlik.SqlDecimalFormat() +
                                     " )\r\n                            SET @RETURN_ID2 = SCOPE_IDENTITY()\r\n                            UPDATE F{0}_Stok_Kart SET BirimId = @RETURN_ID2 WHERE Id= @RETURN_ID1";
                // The F{0} table placeholders are passed through SqlFormat. The image is not
                // placed in the text but sent as the @Resim parameter.
                System.Data.SqlClient.SqlCommand Run = new System.Data.SqlClient.SqlCommand(Sql.SqlFormat(), cnn);
                // The image is converted to bytes only when the card has one; otherwise @Resim is
                // sent as DBNull so the column is stored as NULL.
                byte[] btImage = stk.Stk_Resim != null ? imageToByteArray(stk.Stk_Resim) : null;
                Run.Parameters.Add("@Resim", System.Data.SqlDbType.Image).Value = btImage != null ? (object)btImage : DBNull.Value;
                Run.ExecuteNonQuery();
                Run.Dispose();
                cnn.Close();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Only SqlException is logged. Any other exception leaves the method without the
                // close below running.
                Hata_Yaz(ex.Message, ex.ToString(), "Stoklar Veri Yaz!");
            }
            if (cnn.State == ConnectionState.Open) cnn.Close();
        }

        /// <summary>
        /// Reads cashier records. Sql is appended after the table name, so callers pass a WHERE or
        /// ORDER BY clause, and an empty string returns every row. Missing ids map to -1.
        /// </summary>
        public List<POS_Kasiyer> Get_Kasiyer(string Sql = "")
        {
            var DonenVeri = new List<POS_Kasiyer>();
            try
            {
                string sql = "SELECT * FROM POS_Kasiyer " + Sql;
                var Veri = Sql_Tablo_Getir(sql);
                for (int i = 0; i < Veri.Rows.Count; i++)
                {
                    DonenVeri.Add(new POS_Kasiyer
                    {
                        Id = Veri.Rows[i]["Id"].ObjectToInt(-1),
                        KullaniciKodu = Veri.Rows[i]["KullaniciKodu"].ObjectToString(),
                        Sifre = Veri.Rows[i]["Sifre"].ObjectToString(),
                        Yetki = Veri.Rows[i]["Yetki"].ObjectToString(),
                        Adi = Veri.Rows[i]["Adi"].ObjectToString(),
                        Soyadi = Veri.Rows[i]["Soyadi"].ObjectToString(),
                        DepoId = Veri.Rows[i]["DepoId"].ObjectToInt(-1)
                    }
                    );
                }
            }
            catch (Exception ex)
            {
                // Any error is logged, and the rows mapped before the failure are still returned.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib//Get_Kasiyer()");
            }
            return DonenVeri;
        }

        /// <summary>
        /// Builds the back-office connection string from the local config.ini. It returns null
        /// unless terminal mode is enabled, so callers must handle null.
        /// </summary>
        public string Get_Uzak_Baglanti_Cumlesi()
        {
            // The config folder is derived from the user temp path by replacing every occurrence
            // of "Temp" in it. The folder is created when missing, so opening the ini file below
            // always has a directory to look in.
            string tempAdress = System.IO.Path.GetTempPath();
            tempAdress = tempAdress.Replace("Temp", "Dornedex Yazilim");
            if (!System.IO.Directory.Exists(tempAdress))
                System.IO.Directory.CreateDirectory(tempAdress);
            IniFile ini = new IniFile(tempAdress + "\\config.ini");
            // Only the exact text "1" enables terminal mode; any other value, including an empty
            // one, gives null.
            bool ps = ini.Oku("TerminalModu", "Satis_Ekrani").Equals("1");
            if (ps)
            {
                // Server and port are joined with a comma, the SqlClient server,port form; for
                // example "srv" and "1433" give "srv,1433". The stored password is passed through
                // Uzantilar.Coz before use.
                System.Data.SqlClient.SqlConnectionStringBuilder csb = new System.Data.SqlClient.SqlConnectionStringBuilder()
                {
                    InitialCatalog = ini.Oku("Vt", "ArkaOfis"),
                    Pooling = true,
                    MaxPoolSize = 2048,
                    DataSource = ini.Oku("Sunucu", "ArkaOfis") +
                                 "," + ini.Oku("Port", "ArkaOfis"),
                    UserID = ini.Oku("Kullanici", "ArkaOfis"),
                    Password = Uzantilar.Coz(ini.Oku("Sifre", "ArkaOfis"))
                };
                return csb.ConnectionString;
            }
            else
                return null;
        }

        /// <summary>
        /// Reads the local-to-remote id pairs for stock, customer and third documents of firm
        /// firmId. Sql is appended after the table name, and missing ids map to -1.
        /// </summary>
        public List<VeriTransfer> Get_Veri_Transfer(int firmId, string Sql = "")
        {
            var BellekTablo = new List<VeriTransfer>();
            try
            {
                string sorgu = string.Format("SELECT * FROM F{0}_Veri_Transfer {1}", firmId, Sql);
                var dt = Sql_Tablo_Getir(sorgu);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    BellekTablo.Add(new VeriTransfer
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(-1),
                        ST_BelgeId = dt.Rows[i]["ST_BelgeId"].ObjectToInt(-1),
                        Uzak_ST_BelgeId = dt.Rows[i]["Uzak_ST_BelgeId"].ObjectToInt(-1),
                        CH_BelgeId = dt.Rows[i]["CH_BelgeId"].ObjectToInt(-1),
                        Uzak_CH_BelgeId = dt.Rows[i]["Uzak_CH_BelgeId"].ObjectToInt(-1),
                        KH_BelgeId = dt.Rows[i]["KH_BelgeId"].ObjectToInt(-1),
                        Uzak_KH_BelgeId = dt.Rows[i]["Uzak_KH_BelgeId"].ObjectToInt(-1)
                    });
                }
            }
            catch (Exception ex)
            {
                // Any error is logged, and the rows mapped so far are returned.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Veri_Transfer");
            }
            return BellekTablo;
        }

        /// <summary>
        /// Lists the documents still open for transfer, meaning those whose Aktarim_Kilit is 0 or
        /// NULL. Stock headers are labelled 'Fatura' and customer headers 'Cari', and customer rows
        /// carry -1 as Cari_BelgeId. The format arguments repeat firmId and dnm because every
        /// placeholder has its own index.
        /// </summary>
        public List<TRANSFER_VERI> Get_Transfer_Veri(int firmId, string dnm)
        {
            var BellekTablo = new List<TRANSFER_VERI>();
            try
            {
                string sorgu = string.Format("SELECT A.Id, 'Fatura' Islem, C.Adi, A.Izahat, A.BelgeToplam, A.Belge_Tarihi, A.Cari_BelgeId\r\n                                FROM F{0}_{1}_Stok_Hareket_Baslik A\r\n                                INNER JOIN F{2}_Cari_Kart C ON A.Cari_Id = C.Id\r\n                                WHERE ( A.Aktarim_Kilit = 0 or A.Aktarim_Kilit is null )                               \r\n                                UNION ALL\r\n                                SELECT A.Id, 'Cari' Islem, C.Adi, A.Izahat, A.BelgeToplam, A.Belge_Tarihi, -1 Cari_BelgeId\r\n                                FROM F{3}_{4}_Cari_Hareket_Baslik A\r\n                                INNER JOIN F{5}_Cari_Kart C ON A.Cari_Id = C.Id\r\n                                WHERE ( A.Aktarim_Kilit = 0 or A.Aktarim_Kilit is null )", firmId, dnm, firmId, firmId, dnm, firmId);
                var dt = Sql_Tablo_Getir(sorgu);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Every row starts with Aktarildi false; the query reads no transfer state
                    // beyond the lock filter.
                    BellekTablo.Add(new TRANSFER_VERI
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(-1),
                        CariBelgeId = dt.Rows[i]["Cari_BelgeId"].ObjectToInt(-1),
                        Cari = dt.Rows[i]["Adi"].ObjectToString(),
                        Islem = dt.Rows[i]["Islem"].ObjectToString(),
                        Izahat = dt.Rows[i]["Izahat"].ObjectToString(),
                        Tarih = dt.Rows[i]["Belge_Tarihi"].ObjectToDateTime(),
                        Tutar = dt.Rows[i]["BelgeToplam"].ObjectToDouble(0),
                        Aktarildi = false
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Transfer_Veri");
            }
            return BellekTablo;
        }

        /// <summary>
        /// Reads one summary row per offer. Lines are grouped by header, and the total sums price ×
        /// quantity × (1 + Kdv/100) × Kur; for example price 10, quantity 2, Kdv 20 and Kur 1 gives
        /// 24. MIN picks the header columns that are constant per group. The inner joins drop
        /// offers that have no lines or no customer. Sql filters the outer table T, so it can use
        /// aliases such as Musteri or TopTeklif.
        /// </summary>
        public List<Teklif_View> Get_Teklif_Views(int firmaId, string donem, string Sql = "")
        {
            var DonenVeri = new List<Teklif_View>();
            try
            {
                string sql = string.Format("SELECT * FROM (SELECT\tA.Id, MIN(A.IslemTarihi) IslemTarihi, MIN(IslemNo) IslemNo, MIN(A.RevNo) RevNo\r\n\t\t                                            ,MIN(A.TeklifHazirlayan) Hazirlayan ,MIN(A.TeklifYetkili) Yetkili, MIN(C.Adi) Musteri\r\n\t\t                                            ,SUM(((B.KdvHaricFiyati * B.Miktar) * ((B.Kdv / 100) + 1)) * B.Kur) TopTeklif\r\n\t\t                                            ,MIN(A.Durumu) Durum\r\n                                                    ,MIN(C.Id) CariId\r\n                                            FROM F{0}_{1}_Teklif_Baslik A\r\n                                            INNER JOIN F{0}_{1}_Teklif_Hareket B ON B.BelgeId = A.Id\r\n                                            INNER JOIN F{0}_Cari_Kart C ON A.CariId = C.Id\r\n                                            GROUP BY A.Id) T {2}", firmaId, donem, Sql);
                var Veri = Sql_Tablo_Getir(sql);
                for (int i = 0; i < Veri.Rows.Count; i++)
                {
                    DonenVeri.Add(new Teklif_View
                    {
                        Id = Veri.Rows[i]["Id"].ObjectToInt(-1),
                        IslemTarihi = Veri.Rows[i]["IslemTarihi"].ObjectToDateTime(),
                        IslemNo = Veri.Rows[i]["IslemNo"].ObjectToString(),
                        RevNo = Veri.Rows[i]["RevNo"].ObjectToInt(-1),
                        Yetkili = Veri.Rows[i]["Yetkili"].ObjectToString(),
                        Hazirlayan = Veri.Rows[i]["Hazirlayan"].ObjectToString(),
                        Musteri = Veri.Rows[i]["Musteri"].ObjectToString(),
                        TopTeklif = Veri.Rows[i]["TopTeklif"].ObjectToDouble(0),
                        Durum = Veri.Rows[i]["Durum"].ObjectToInt(-1),
                        CariId = Veri.Rows[i]["CariId"].ObjectToInt(-1)
                    }
                    );
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Only SqlException is logged, under the runtime class name. Other exceptions
                // propagate to the caller.
                Hata_Yaz(ex.Message, ex.ToString(), this.GetType().Name);
            }
            return DonenVeri;
        }
    }
}
