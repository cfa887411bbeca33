/*
 * Shared helpers for a WinForms and DevExpress application: check digits for EAN-8, EAN-13 and
 * UPC-A barcodes, a daily error log file, printer lookup, stock cost by FIFO, LIFO or weighted
 * average, and many readers that run SQL through Sql_Tablo_Getir and map each DataTable row to a
 * model object with the ObjectTo* converters. Most readers append caller-supplied clause text to a
 * fixed query, catch exceptions, log them through Hata_Yaz and return the list built so far.
 * Per-firm tables are addressed as F{FirmaId}_Name. Get_Stok_Giris_Cikis yields date-ordered
 * movements that Get_Maliyet consumes. Get_Para_Birimi_Yeni also inserts zero-rate records for
 * currencies that have no rate on the requested date.
 */
using CekirdekLib.Model;
using CekirdekLib.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Dapper;
using System;
using Model;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using FastMember;

#pragma warning disable 0618

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        /// <summary>
        /// Picks the check-digit routine by exact, case-sensitive type name; any other name, such
        /// as "Code128" or "ean-13", returns the input unchanged with no check digit.
        /// </summary>
        public string Barkod_Uret(string _veri, string Turu)
        {
            return Turu == "EAN-8" ? EAN8_Uret(_veri) :
                   Turu == "EAN-13" ? EAN13_Uret(_veri) :
                   Turu == "UPC-A" ? UPCA_Uret(_veri) :
                   _veri;
        }

        /// <summary>
        /// Hata yazar
        /// </summary>
        /// <param name="veri"></param>
        /// <param name="aciklama"></param>
        /// <param name="hatakodu"></param>
        public void Hata_Yaz(string veri, string aciklama, string hatakodu)
        {
            // Every failure inside, including a missing Temp folder under the startup path or a
            // locked file, is swallowed, so logging can never throw into the catch block that
            // called it.
            try
            {
                // One file per day, so all errors from the same day are appended to the same ERR_
                // file.
                var yol = Application.StartupPath + "\\Temp\\ERR_" + DateTime.Now.ToString("yyyyMMdd") + ".txt";

                // File.Create returns an open stream, and it must be closed before AppendText
                // opens the file again.
                if (!File.Exists(yol))
                    File.Create(yol).Close();

                // Callers pass the exception message as veri and the full ToString() text as
                // aciklama, so each entry is a header line, then the message, then the stack
                // trace.
                StreamWriter sw = File.AppendText(yol);
                sw.WriteLine("=========== " + hatakodu.ToUpper() + " - " + DateTime.Now.ToString("dd.MM.yyyy H:mm") + " ===========");
                sw.WriteLine(veri);
                sw.WriteLine(aciklama);
                sw.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 8 Haneli barkod üret
        /// </summary>
        /// <param name="_veri"></param>
        /// <returns></returns>
        public string EAN8_Uret(string _veri)
        {
            string EANVeri = "";
            string EanKodu = "";
            try
            {
                // The input is forced to exactly 7 characters: longer input is cut to its first 7,
                // and shorter input is right-padded with '0'. "123" becomes "1230000".
                EanKodu = _veri.Length == 7 ? _veri : _veri.Length > 7 ? _veri.Substring(0, 7) : (_veri + new String('0', 7 - _veri.Length));
                int sa1, sa2, sagrek, sabit;
                sa1 = 0;
                sa2 = 0;
                // EAN-8 weights the 1st, 3rd, 5th and 7th digits (indexes 0, 2, 4, 6) by 3. Any
                // non-digit makes int.Parse throw, which lands in the catch and yields an empty
                // string.
                for (int i = 0; i <= 6; i += 2)
                {
                    sa1 = sa1 + (int.Parse(EanKodu.Substring(i, 1))) * 3;
                }

                // Indexes 1, 3 and 5 carry weight 1. For "1234567" the sum is (1+3+5+7)*3 +
                // (2+4+6) = 48 + 12 = 60.
                for (int i = 1; i <= 5; i += 2)
                {
                    sa2 = sa2 + (int.Parse(EanKodu.Substring(i, 1)));
                }
                sabit = sa1 + sa2;
                // The check digit is the amount that lifts the sum to the next multiple of 10. For
                // a sum of 60, 60 % 10 = 0 gives 10, which is mapped to 0, so the result is
                // "12345670".
                sagrek = sabit % 10;
                sagrek = 10 - sagrek;
                if (sagrek == 10) sagrek = 0;
                EANVeri = EanKodu + sagrek.ToString();
            }
            catch (Exception ex)
            {
                // The exception is logged and EANVeri keeps its initial empty string, so callers
                // get "" for null input or input that is not all digits.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // EAN8_Uret");
            }
            return EANVeri;
        }

        /// <summary>
        /// 13 Haneli barkod üret
        /// </summary>
        /// <param name="_veri"></param>
        /// <returns></returns>
        public string EAN13_Uret(string _veri)
        {
            string EANVeri = "";
            string EanKodu = "";
            try
            {
                // Input is normalised to exactly 12 characters in the same way as in EAN8_Uret:
                // truncated, or right-padded with '0'.
                EanKodu = _veri.Length == 12 ? _veri : _veri.Length > 12 ? _veri.Substring(0, 12) : (_veri + new String('0', 12 - _veri.Length));
                int sa1 = 0;
                int sa2 = 0;
                // EAN-13 weights even indexes by 1 and odd indexes by 3, the reverse of the UPC-A
                // loop. For "400638133393", the even indexes give 4+0+3+1+3+9 = 20 and the odd
                // indexes give (0+6+8+3+3+3)*3 = 69, for a total of 89.
                for (int i = 0; i < EanKodu.Length; i++)
                {
                    if (i % 2 == 0)
                        sa1 = sa1 + (int.Parse(EanKodu.Substring(i, 1)));
                    else
                        sa2 = sa2 + ((int.Parse(EanKodu.Substring(i, 1))) * 3);
                }

                var sabit = sa2 + sa1;
                var sagrek = sabit % 10;
                sagrek = 10 - sagrek;
                if (sagrek == 10)
                    sagrek = 0;
                // After the 10-to-0 mapping, sagrek is always a single digit, so [0] takes that
                // digit. For a total of 89: 10 - 9 = 1, and the result is "4006381333931".
                EANVeri = EanKodu + sagrek.ToString()[0];
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // EAN13_Uret");
            }
            return EANVeri;
        }

        /// <summary>
        /// Produces a 12-digit UPC-A code: the input is forced to 11 characters, and a check digit
        /// is appended. On any parse failure the result is an empty string.
        /// </summary>
        public string UPCA_Uret(string _veri)
        {
            string UPCAVeri = "";
            string UPCAKodu = "";
            try
            {
                UPCAKodu = _veri.Length == 11 ? _veri : _veri.Length > 11 ? _veri.Substring(0, 11) : (_veri + new String('0', 11 - _veri.Length));
                int sa1 = 0;
                int sa2 = 0;
                // UPC-A weights even indexes by 3 and odd indexes by 1. For "03600029145":
                // (0+6+0+2+1+5)*3 = 42 and 3+0+0+9+4 = 16, for a total of 58.
                for (int i = 0; i < UPCAKodu.Length; i++)
                {
                    if (i % 2 == 0)
                        sa1 = sa1 + (int.Parse(UPCAKodu.Substring(i, 1))) * 3;
                    else
                        sa2 = sa2 + (int.Parse(UPCAKodu.Substring(i, 1)));
                }

                var sabit = sa2 + sa1;
                var sagrek = sabit % 10;
                sagrek = 10 - sagrek;
                if (sagrek == 10)
                    sagrek = 0;
                // 58 % 10 = 8 and 10 - 8 = 2, so the code becomes "036000291452". A total that is
                // already a multiple of 10 gets 0.
                UPCAVeri = UPCAKodu + sagrek.ToString()[0];
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // UPCA_Uret");
            }
            return UPCAVeri;
        }

        /// <summary>
        /// Arama Ekranı Getirir
        /// </summary>
        public Arama _Arama_Ekrani
        {
            // Each read of this property opens a new modal search dialog, so read it once and keep
            // the result.
            get
            {
                // The using statement disposes the dialog after its text box and check box are
                // read, so the values must be copied out before the block ends.
                using (AramaEkrani arama = new AramaEkrani())
                if (arama.ShowDialog() == DialogResult.OK)
                {
                    return new Arama
                    {
                        _sonuc = arama.tArama.Text,
                        _aktif = arama.tAktif.Checked
                    };
                }
                // Returned when the dialog closes with any result other than OK. Callers must
                // treat null as a cancelled search.
                return null;
            }
        }

        /// <summary>
        /// Numara üret.
        /// </summary>
        /// <param name="Tablo_Adi">Tablo adı girilmesi gerekir.</param>
        /// <param name="Sutun_Adi">Numara üretilecek sütun adı girilmesi gerekir.</param>
        /// <param name="Sql_Sorgu">İzahat Sütunu: .... OR Hesap_Kodu = ... yada nefiye olarak kullanılabilinir</param>
        /// <returns></returns>
        public List<Belge_Seri> NumaraUret(string Tablo_Adi, string Sutun_Adi, string Sql_Sorgu = "")
        {
            List<Belge_Seri> _Belgeno = new List<Belge_Seri>()
            {
            };

            // The query groups the values by their alphabetic prefix, meaning the text before the
            // first digit as found by PATINDEX, and takes MAX for each group. It returns one row
            // per prefix holding that prefix's highest number. A value with no digit (PATINDEX 0)
            // uses its whole length as the prefix.
            try
            {
                // BABM00000002 BABM00000003 BABM00000004 BABM00000005 gibi hareket Id olarak id üretmek için aşağıdaki foo kullandım.
                var sorgu = $"SELECT MAX({Sutun_Adi}) BelgeNo\r\n                                " +
                                $"FROM {Tablo_Adi} {Sql_Sorgu} " +
                                $"group by LEFT({Sutun_Adi}, (CASE PATINDEX('%[0-9]%', {Sutun_Adi}) WHEN 0 THEN " +
                                $" LEN({Sutun_Adi}) ELSE(PATINDEX('%[0-9]%', {Sutun_Adi}) - 1) END))";

                // Sql_Sorgu is placed between FROM and GROUP BY, so it must be empty or a WHERE
                // clause. MAX compares strings, so the result is the highest number only when
                // digits are zero-padded to a fixed width: "A9" sorts above "A10".
                DataTable dt = Sql_Tablo_Getir(sorgu);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _Belgeno.Add(new Belge_Seri
                    {
                        BelgeNo = dt.Rows[i]["BelgeNo"].ObjectToString(),
                    });
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib/NumaraUret()");
            }
            return _Belgeno;
        }

        /// <summary>
        /// Returns the name of the default printer, or an empty string when no installed printer
        /// reports itself as the default.
        /// </summary>
        public string Get_Varsayilan_Yazici
        {
            get
            {
                // A single PrinterSettings instance is reused: each assignment of PrinterName
                // makes IsDefaultPrinter describe that printer.
                PrinterSettings settings = new PrinterSettings();

                foreach (string printer in PrinterSettings.InstalledPrinters)
                {
                    settings.PrinterName = printer;
                    if (settings.IsDefaultPrinter)
                        return printer;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Yazıcıları Verir
        /// </summary>
        /// <returns></returns>
        public List<Yazicilar> Get_Yazici()
        {
            List<Yazicilar> yazicilar = new List<Yazicilar>();

            // Varsayilan is filled by reading Get_Varsayilan_Yazici, which enumerates the printers
            // again for every entry. Each item therefore carries the default printer's name, and
            // the default entry is the one where Yazici equals Varsayilan.
            foreach (string printer in PrinterSettings.InstalledPrinters)
                yazicilar.Add(new Yazicilar { Yazici = printer, Varsayilan = Get_Varsayilan_Yazici });

            return yazicilar;
        }

        /// <summary>
        /// Returns the unit cost of stock still on hand. Incoming lots are consumed by outgoing
        /// quantity in date order ("Fifo") or reverse date order ("Lifo"), and the value of what
        /// remains is divided by its quantity. "Orta" is the weighted average of all incoming lots.
        /// Any other name, with a case-sensitive comparison, returns 0.
        /// </summary>
        public double Get_Maliyet(List<MaliyetTablo> Veri, string HesaplamaSekli = "Fifo")
        {
            // Sales returns are left out of the incoming set here and are added back to earlier
            // lots below. The query is lazy, so each later enumeration sees the Miktar changes
            // made to these objects.
            IEnumerable<MaliyetTablo> gelenler = Veri.Where(s => s.GcKodu.Equals("G") && !s.Islem.Esitse("Satıştan İade"));
            // Total outgoing quantity, counting every "C" row except purchase returns.
            double gidenler = Veri.Where(s => s.GcKodu.Equals("C") && !s.Islem.Esitse("Alıştan İade")).Sum(s => s.Miktar);
            double karsilanan = 0;

            // Uses plain Equals, while the filter on gelenler uses Esitse, so the two must agree
            // on the spelling of "Satıştan İade".
            IEnumerable<MaliyetTablo> Iade = Veri.Where(s => s.Islem.Equals("Satıştan İade"));

            if (Iade.Count() > 0)
            {
                foreach (MaliyetTablo _Iade in Iade.OrderBy(s => s.Tarih))
                {
                    // Takes the first incoming row dated before the return, in Veri's own order.
                    // With the ascending-date list from Get_Stok_Giris_Cikis, this is the oldest
                    // lot. A return with no earlier lot is dropped.
                    MaliyetTablo GelenlerMinimum = gelenler.FirstOrDefault(s => s.Tarih < _Iade.Tarih);
                    // This changes the caller's MaliyetTablo objects. Calling Get_Maliyet twice on
                    // the same list adds the returns again.
                    if (GelenlerMinimum != null) GelenlerMinimum.Miktar += _Iade.Miktar;
                }
            }

            if (HesaplamaSekli.Equals("Fifo"))
            {
                List<double> fifoMaliyetListesi = new List<double>();
                // The quantity still on hand, counted in step with the cost list. It is the
                // divisor of the final average.
                double fifoSaymaHelper = 0;

                foreach (MaliyetTablo item in gelenler.OrderBy(s => s.Tarih))
                {
                    // karsilanan is how much of the outgoing total the lots seen so far have
                    // absorbed. While some is still uncovered, each lot first pays down that
                    // remainder.
                    if (gidenler - karsilanan > 0)
                    {
                        // Example with lots 10@5 and 10@7 and 15 outgoing. The first lot gives 10
                        // - 15 = -5, so it is fully consumed and karsilanan becomes 10. The second
                        // gives 10 - 5 = 5 left at cost 7.
                        double kalanMiktar = item.Miktar - (gidenler - karsilanan);

                        if (kalanMiktar > 0)
                        {
                            // The outgoing total is now fully covered, so every later lot takes
                            // the full-lot branch.
                            karsilanan = gidenler;
                            fifoSaymaHelper += kalanMiktar;
                            fifoMaliyetListesi.Add(kalanMiktar * item.Maliyet);
                        }
                        else
                            karsilanan += item.Miktar;
                    }
                    else
                    {
                        // A lot untouched by outgoing stock counts at its full quantity and cost.
                        fifoMaliyetListesi.Add(item.Maliyet * item.Miktar);
                        fifoSaymaHelper += item.Miktar;
                    }
                }

                // In the example above this is 35 / 5 = 7. If outgoing quantity uses up every lot,
                // the list stays empty and the result is 0.
                return fifoMaliyetListesi.Count > 0 ? fifoMaliyetListesi.Sum(s => s) / fifoSaymaHelper : 0;
            }
            else if (HesaplamaSekli.Equals("Lifo"))
            {
                List<double> lifoMaliyetListesi = new List<double>();
                double lifoSayaHelper = 0;

                // Same consumption as FIFO, but the newest lots are used up first. With the same
                // 10@5 and 10@7 lots and 15 outgoing, the 7-cost lot is consumed and 5 units at
                // cost 5 remain, giving 5.
                foreach (MaliyetTablo item in gelenler.OrderByDescending(s => s.Tarih))
                {
                    if (gidenler - karsilanan > 0)
                    {
                        var kalanMiktar = item.Miktar - (gidenler - karsilanan);
                        if (kalanMiktar > 0)
                        {
                            karsilanan = gidenler;
                            lifoSayaHelper += kalanMiktar;
                            lifoMaliyetListesi.Add(kalanMiktar * item.Maliyet);
                        }
                        else
                            karsilanan += item.Miktar;
                    }
                    else
                    {
                        lifoMaliyetListesi.Add(item.Maliyet * item.Miktar);
                        lifoSayaHelper += item.Miktar;
                    }
                }

                return lifoMaliyetListesi.Count > 0 ? lifoMaliyetListesi.Sum(s => s) / lifoSayaHelper : 0;
            }
            else if (HesaplamaSekli.Equals("Orta"))
            {
                // This ignores outgoing quantity. For 10@5 and 10@7 it gives (50 + 70) / 20 = 6,
                // and 0 when there is no incoming quantity.
                return gelenler.Sum(s => s.Miktar) != 0 ? gelenler.Sum(s => s.Maliyet * s.Miktar) / gelenler.Sum(s => s.Miktar) : 0;
            }

            return 0;
        }

        /// <summary>
        /// E-Fatura Seri verir
        /// </summary>
        public List<Sys_EFaturaSeri> Get_EfaturaSeri(int FirmaId, string AndSql = "")
        {
            List<Sys_EFaturaSeri> Seriler = new List<Sys_EFaturaSeri>();

            try
            {
                // AndSql is appended after the FirmaId condition, so it must be empty or start
                // with AND.
                var sorgu = $"SELECT * FROM Sys_EFaturaSeri WHERE FirmaId={FirmaId} {AndSql}";

                DataTable dt = Sql_Tablo_Getir(sorgu);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var Id = dt.Rows[i]["Id"].ObjectToInt();
                    var BelgeTuru = dt.Rows[i]["BelgeTuru"].ObjectToString();
                    var Firma = dt.Rows[i]["FirmaId"].ObjectToInt();

                    // Reads the stored default series for this document type and firm under the
                    // key BelgeTuru_FirmaId, for example "EFATURA_3", passing "-1". The row whose
                    // Id equals the returned text gets the check icon in VarsSeri, and every other
                    // row gets the blank image.
                    var seri = RegKullanici(BelgeTuru + "_" + Firma, "-1", false, "HalOtomasyon");

                    Seriler.Add(new Sys_EFaturaSeri
                    {
                        Id = Id,
                        Seri = dt.Rows[i]["Seri"].ObjectToString(),
                        Aciklama = dt.Rows[i]["Aciklama"].ObjectToString(),
                        BelgeTuru = BelgeTuru,
                        FirmaId = Firma,
                        VarsSeri = Id.ToString().Equals(seri) ? Resources.kontrol16 : Resources.bos
                    });
                }
                return Seriler;
            }
            catch (Exception _e)
            {
                Hata_Yaz(_e.Message, _e.ToString(), "CekirdekLib:Get EfaturaSeri");
            }

            return Seriler;
        }

        /// <summary>
        /// Giden Faturaları Verir
        /// </summary>
        /// <param name="FirmaId"></param> Firma Id giriniz.
        /// <param name="Donem"></param> Dönem Belirtirseniz sizin gireceğiniz dönemdeki faturaları getirir.
        /// <param name="Sql"></param> Where vs gibi sql sorgu komutlarının girilmesi gerekir.
        /// <returns></returns>
        public List<GidenFatura> Get_GidenFaturalar(int FirmaId, string Donem = "", string Sql = "")
        {
            List<GidenFatura> gidenFaturas = new List<GidenFatura>();

            try
            {
                // Single quotes in Donem are doubled, so the period value stays a single SQL
                // string literal.
                string DonemForm = Donem.Length > 0 ? "and Donem='" + Donem.Replace("'", "''") + "'" : "";
                // The filtered invoices are wrapped as derived table T. Sql is therefore applied
                // to T and can be a WHERE, ORDER BY or similar clause on the GidenFatura columns.
                var Request = $"SELECT * FROM (SELECT * FROM GidenFatura where FirmaId=" + FirmaId + " " + DonemForm + " ) T " + Sql;

                DataTable dt = Sql_Tablo_Getir(Request);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    gidenFaturas.Add(new GidenFatura
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        BelgeId = dt.Rows[i]["BelgeId"].ObjectToInt(),
                        FirmaId = dt.Rows[i]["FirmaId"].ObjectToInt(),
                        ETTN = dt.Rows[i]["ETTN"].ObjectToString(),
                        XML = dt.Rows[i]["XML"].ObjectToString(),
                        FaturaNo = dt.Rows[i]["FaturaNo"].ObjectToString(),
                        Taslak = dt.Rows[i]["Taslak"].ObjectToBool(),
                        Turu = dt.Rows[i]["Turu"].ObjectToString(),
                        Unvan = dt.Rows[i]["Unvan"].ObjectToString(),
                        Donem = dt.Rows[i]["Donem"].ObjectToString(),
                        Izahat = dt.Rows[i]["Izahat"].ObjectToString(),
                        Tarih = dt.Rows[i]["Tarih"].ObjectToDateTime(),
                        Tutar = dt.Rows[i]["Tutar"].ObjectToDouble()
                    });
                }

                return gidenFaturas;
            }
            catch (Exception _e)
            {
                Hata_Yaz(_e.Message, _e.ToString(), "CekirdekLib/Get_GidenFatura");
            }

            return gidenFaturas;
        }

        /// <summary>
        /// Stok Giriş ve çıkış hareketlerini getirir
        /// </summary>
        /// <param name="Sql"></param> Where vs gibi sql sorgu komutlarının girilmesi gerekir.
        /// <returns></returns>
        public List<MaliyetTablo> Get_Stok_Giris_Cikis(string Sql = "")
        {
            List<MaliyetTablo> _Tablo = new List<MaliyetTablo>();
            try
            {
                // Combines ordinary stock movements that have Hareket 0 or null with stock-count
                // lines, where the price without VAT serves as the cost. The {2} slot comes after
                // the derived table T, so a filter applies to both parts. Rows are ordered by date
                // ascending, which Get_Maliyet relies on when it matches returns to lots.
                string TableSql = "SELECT * FROM (select Stk_Id, Belge_Maliyet, Birim_Miktar, Izahat, Belge_Tarihi, GC_Kodu \r\n                                from F{0}_{1}_Stok_Hareket A, F{0}_{1}_Stok_Hareket_Baslik B \r\n                                where A.BelgeId = B.Id and (Hareket = 0 or Hareket is Null) \r\n                                union all\r\n                                select Stk_Id, Kdv_Haric_Birim_Fiyati Belge_Maliyet, Miktar Birim_Miktar, Izahat, Belge_Tarihi, GC_Kodu\r\n                                from F{0}_{1}_Sayim_Hareket A, F{0}_{1}_Sayim_Baslik B where A.BelgeId = B.Id) T {2} order by Belge_Tarihi asc";


                DataTable dt = Sql_Tablo_Getir(TableSql.SqlFormat(Sql));
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Izahat becomes Islem, and this is the text Get_Maliyet compares against
                    // "Satıştan İade" and "Alıştan İade".
                    _Tablo.Add(new MaliyetTablo
                    {
                        Tarih = dt.Rows[i]["Belge_Tarihi"].ObjectToDateTime(),
                        GcKodu = dt.Rows[i]["GC_Kodu"].ObjectToString(),
                        Islem = dt.Rows[i]["Izahat"].ObjectToString(),
                        Maliyet = dt.Rows[i]["Belge_Maliyet"].ObjectToDouble(),
                        Miktar = dt.Rows[i]["Birim_Miktar"].ObjectToDouble()
                    });
                }
                return _Tablo;
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib:Get_Stok_Giris_Cikis");
            }

            return _Tablo;
        }

        /// <summary>
        /// Firma Bilgisi getirir.
        /// </summary>
        /// <returns></returns>
        public List<Sys_Firma> Get_Firma(string Sql = "")
        {
            List<Sys_Firma> Firma = new List<Sys_Firma>();

            try
            {
                // The correlated subquery adds the code of the firm's active period. Sql is
                // appended after FROM Sys_Firma, so it must be a WHERE or ORDER BY clause.
                var Request = $"Select *, (select DonemKodu from Sys_Donem A where A.Id=Aktif_Donem ) DonemKodu from Sys_Firma " + Sql;

                DataTable dt = Sql_Tablo_Getir(Request);

                for (int i = 0; i < dt.Rows.Count; i++)
                    Firma.Add(new Sys_Firma
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        Firma_Kodu = dt.Rows[i]["Firma_Kodu"].ObjectToString(),
                        Firma_Adi = dt.Rows[i]["Firma_Adi"].ObjectToString(),
                        AktifDonem = dt.Rows[i]["Aktif_Donem"].ObjectToInt(),
                        Vergi_Dairesi = dt.Rows[i]["Vergi_Dairesi"].ObjectToString(),
                        Vergi_No = dt.Rows[i]["Vergi_No"].ObjectToString(),
                        Adresi = dt.Rows[i]["Adresi"].ObjectToString(),
                        Telefon = dt.Rows[i]["Telefon"].ObjectToString(),
                        Il = dt.Rows[i]["Il"].ObjectToString(),
                        Ilce = dt.Rows[i]["Ilce"].ObjectToString(),
                        BinaNo = dt.Rows[i]["BinaNo"].ObjectToString(),
                        PostaKodu = dt.Rows[i]["PostaKodu"].ObjectToString(),
                        Web = dt.Rows[i]["Web"].ObjectToString(),
                        Eposta = dt.Rows[i]["Eposta"].ObjectToString(),
                        Faks = dt.Rows[i]["Faks"].ObjectToString(),
                        Adi = dt.Rows[i]["Adi"].ObjectToString(),
                        Soyadi = dt.Rows[i]["Soyadi"].ObjectToString(),
                        DonemKodu = dt.Rows[i]["DonemKodu"].ObjectToString()
                    });
            }
            catch (Exception _E)
            {
                Hata_Yaz(_E.Message, _E.ToString(), "Get_Firma()");
            }
            return Firma;
        }

        /// <summary>
        /// Sıralama için belirli bir özel kod grubu belirlenebilir.
        /// </summary>
        /// <param name="Sql"></param> Bu kısma ilgili özel kod tahrif edilebilir. Örn: Where Ozel_Kod = 'D'
        /// <returns></returns>
        public List<Ozel_Kod> Get_Ozel_Kod(int FirmaId, string Sql = "")
        {
            List<Ozel_Kod> ozelKodList = new List<Ozel_Kod>();

            try
            {
                // Reads the per-firm table F{FirmaId}_Ozel_Kodlar. Sql is appended as is and may
                // be a WHERE clause.
                string Request = $"select * from F{FirmaId}_Ozel_Kodlar {Sql}";

                DataTable dt = Sql_Tablo_Getir(Request);
                for (int i = 0; i < dt.Rows.Count; i++)
                    ozelKodList.Add(new Ozel_Kod
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        Kod_Adi = dt.Rows[i]["Kod_Adi"].ObjectToString(),
                        Ozel_Kodu = dt.Rows[i]["Ozel_Kodu"].ObjectToString(),
                        CariId = dt.Rows[i]["CariId"].ObjectToInt()
                    });
                return ozelKodList;
            }
            catch (SqlException _E)
            {
                // Only SqlException is handled here. Other failures, such as a column missing from
                // the result set, reach the caller.
                Hata_Yaz(_E.Message, _E.ToString(), "CekirdekLib/Get_Ozel_Kod");
            }
            return ozelKodList;
        }

        /// <summary>
        /// Firma dönemlerini listeler.
        /// </summary>
        public List<Sys_Donem> Get_Donem(int FirmId)
        {
            List<Sys_Donem> NList = new List<Sys_Donem>();

            try
            {
                // The subquery brings the owning firm's Aktif_Donem onto each period row, so the
                // active period can be marked without a second query.
                var Request = $"Select *,(select Aktif_Donem from Sys_Firma where Id=Sys_Donem.FirmaId) AktifDonem from Sys_Donem Where FirmaId =" + FirmId;

                DataTable dt = Sql_Tablo_Getir(Request);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Durum reads "Aktif Dönem" only on the row whose Id matches the firm's active
                    // period. Every other row gets an empty string.
                    NList.Add(new Sys_Donem
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        FirmaId = dt.Rows[i]["FirmaId"].ObjectToInt(),
                        DonemKodu = dt.Rows[i]["DonemKodu"].ObjectToString(),
                        DonemAdi = dt.Rows[i]["DonemAdi"].ObjectToString(),
                        Durum = dt.Rows[i]["AktifDonem"].ObjectToInt() == dt.Rows[i]["Id"].ObjectToInt() ? "Aktif Dönem" : ""
                    });
                }
            }
            catch (Exception _E)
            {
                // Unlike the other readers, this one reports a failure on screen instead of in the
                // log file, and it still returns the rows read so far.
                Ekran_Hata_Mesaji(_E.Message, "CekirdekLib:Get_Donem", DialogResult.OK);
            }

            return NList;
        }

        /// <summary>
        /// Kullanıcı Bilgileri verir.
        /// </summary>
        public List<Sys_Kullanici> Get_Kullanici(int Id = -1)
        {
            List<Sys_Kullanici> kullanici = new List<Sys_Kullanici>();

            try
            {
                // Passing -1 (the default) lists every user, and any other Id filters on that Id.
                var Request = $"SELECT * FROM Sys_Kullanici " + (Id != -1 ? $"WHERE Id = {Id}" : "");

                DataTable dt = Sql_Tablo_Getir(Request);

                for (int i = 0; i < dt.Rows.Count; i++)
                    kullanici.Add(new Sys_Kullanici
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        KullaniciKodu = dt.Rows[i]["KullaniciKodu"].ObjectToString(),
                        Sifre = dt.Rows[i]["Sifre"].ObjectToString(),
                        SonOturum = dt.Rows[i]["SonOturum"].ObjectToDateTime(),
                        Soyadi = dt.Rows[i]["Soyadi"].ObjectToString(),
                        Adi = dt.Rows[i]["Adi"].ObjectToString(),
                        Yetki = dt.Rows[i]["Yetki"].ObjectToString()
                    });
            }
            catch (Exception _E)
            {
                Hata_Yaz(_E.Message, _E.ToString(), "Get_Kullanıcı()");
            }

            return kullanici;
        }

        /// <summary>
        /// Kdv Muafiyet Getirir.
        /// </summary>
        /// <returns></returns>
        public List<KdvMuafiyet> Get_KdvMuafiyet(string Sql = "")
        {
            List<KdvMuafiyet> kdvMuafiyet = new List<KdvMuafiyet>();

            try
            {
                // Sql is appended after the table name and must be empty or a WHERE or ORDER BY
                // clause.
                var Request = "SELECT * FROM Sys_KdvMuafiyet " + Sql;

                DataTable dt = Sql_Tablo_Getir(Request);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    kdvMuafiyet.Add(new KdvMuafiyet
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        Aciklama = dt.Rows[i]["Aciklama"].ObjectToString(),
                        Kodu = dt.Rows[i]["Kodu"].ObjectToString()
                    });
                }

                return kdvMuafiyet;
            }
            catch (Exception _E)
            {
                Hata_Yaz(_E.Message, _E.ToString(), "CekirdekLib:Get_KdvMuafiyet");
            }
            return kdvMuafiyet;
        }

        /// <summary>
        /// Lists the warehouses of one firm from its F{FirmaId}_Depo table. Sql is appended as a
        /// trailing clause.
        /// </summary>
        public List<Tab_Depo> Get_Depo(int FirmaId, string Sql = "")
        {
            List<Tab_Depo> _Depolar = new List<Tab_Depo>();
            try
            {
                var Request = $"select * from F{FirmaId}_Depo {Sql}";

                DataTable dt = Sql_Tablo_Getir(Request);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _Depolar.Add(new Tab_Depo
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        DepoAdi = dt.Rows[i]["DepoAdi"].ObjectToString(),
                        DepoAdresi = dt.Rows[i]["DepoAdresi"].ObjectToString(),
                    });
                }
            }
            catch (Exception _E)
            {
                Hata_Yaz(_E.Message, _E.ToString(), "CekirdekLib:Get_Depo");
            }
            return _Depolar;
        }

        /// <summary>
        /// Reads the firm's weighing-barcode layouts: a flag value and the lengths of the barcode,
        /// quantity and weight sections from F{FirmaId}_Stok_Gramaj.
        /// </summary>
        public List<Terazi_Gramaj_Kodu> Barkod_Gramaj(int FirmaId, string Sql = "")
        {
            List<Terazi_Gramaj_Kodu> barkodTarirasi = new List<Terazi_Gramaj_Kodu>();

            try
            {
                var Request = $"Select * from F{FirmaId}_Stok_Gramaj " + Sql;

                DataTable dt = Sql_Tablo_Getir(Request);

                for (int i = 0; i < dt.Rows.Count; i++)
                    barkodTarirasi.Add(new Terazi_Gramaj_Kodu
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        BayrakKodu = dt.Rows[i]["Bayrak"].ObjectToInt(),
                        Barkod = dt.Rows[i]["Barkod_Uzunluk"].ObjectToInt(),
                        Miktar = dt.Rows[i]["Miktar_Uzunluk"].ObjectToInt(),
                        Gramaj = dt.Rows[i]["Gramaj_Uzunluk"].ObjectToInt()
                    });
            }
            catch (Exception _E)
            {
                Hata_Yaz(_E.Message, _E.ToString(), "CekirdekLib // Barkod_Gramaj");
            }
            return barkodTarirasi;
        }

        /// <summary>
        /// Barkod Bilgisini verir.
        /// </summary>
        /// <returns></returns>
        public Tab_Stok_Barkod Get_Barkod()
        {
            Tab_Stok_Barkod barkod = null;
            try
            {
                // Uses the class's FirmaId member instead of a parameter, so that member must be
                // set before this is called.
                var Request = string.Format("SELECT * FROM F{0}_Stok_Barkod", FirmaId);

                DataTable dt = Sql_Tablo_Getir(Request);

                // Only the first row is used. The result is null when the table is empty or the
                // query fails, so callers must check for null.
                if (dt.Rows.Count > 0)
                {
                    barkod = new Tab_Stok_Barkod
                    {
                        Id = dt.Rows[0]["Id"].ObjectToInt(),
                        BarkodTuru = dt.Rows[0]["BarkodTuru"].ObjectToString(),
                        BarkodBaslangic = dt.Rows[0]["BarkodBaslangic"].ObjectToString(),
                        SonBarkod = dt.Rows[0]["SonBarkod"].ObjectToString()
                    };
                }
            }
            catch (Exception _E)
            {
                Hata_Yaz(_E.Message, _E.ToString(), "CekirdekLib:Get_Barkod");
            }
            return barkod;
        }

        /// <summary>
        /// Returns every currency with the Kur and Tarih values stored on Sys_Para_Birimi itself,
        /// without looking up a rate for a date.
        /// </summary>
        public List<Sys_Para_Birimi> Get_Para_Birimi()
        {
            List<Sys_Para_Birimi> _Doviz = new List<Sys_Para_Birimi>();

            try
            {

                var Request = $"SELECT * FROM Sys_Para_Birimi";

                DataTable dt = Sql_Tablo_Getir(Request);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _Doviz.Add(new Sys_Para_Birimi
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        Kodu = dt.Rows[i]["Kodu"].ObjectToString(),
                        Para_Birimi = dt.Rows[i]["Para_Birimi"].ObjectToString(),
                        Kur = dt.Rows[i]["Kur"].ObjectToDouble(),
                        Tarih = dt.Rows[i]["Tarih"].ObjectToDateTime(),
                        Varsayilan = dt.Rows[i]["Varsayilan"].ObjectToBool()
                    });
                }

            }
            catch (Exception _E)
            {
                Hata_Yaz(_E.Message, _E.ToString(), "CekirdekLib // Get_Para_Birimi");
            }

            return _Doviz;
        }

        /// <summary>
        /// SqlTarihFormat must be month/day/year text, optionally followed by a space and a time.
        /// The query converts it with style 101, and the finally block splits it on '/'.
        /// </summary>
        public List<Sys_Para_Birimi> Get_Para_Birimi_Yeni(string SqlTarihFormat)
        {
            List<Sys_Para_Birimi> _Doviz = new List<Sys_Para_Birimi>();
            try
            {
                // The default currency (Varsayilan = 1) keeps its own Kur and gets KurId -1. Every
                // other currency gets the first Sys_Doviz_Kuru rate matching that date, or Kur 0
                // and KurId -1 when none exists. The input's quotes are doubled before insertion.
                string Request = string.Format(@"Declare @tarih datetime
                                    Set @tarih = Convert(date, '{0}', 101)
                                    SELECT Id ,Kodu ,Para_Birimi ,Varsayilan
                                        ,(case when Varsayilan = 1 then Sys_Para_Birimi.Kur else (case when (select top 1 Kur from Sys_Doviz_Kuru where Para_Birimi = Sys_Para_Birimi.Id and Convert(date, Tarih, 101) = @tarih) is null then 0 
	                                    else (select top 1 Kur from Sys_Doviz_Kuru where Para_Birimi = Sys_Para_Birimi.Id and Convert(date, Tarih, 101) = @tarih) end) end) Kur
                                        ,(case when Varsayilan = 1 then -1 else (case when (select top 1 Id from Sys_Doviz_Kuru where Para_Birimi = Sys_Para_Birimi.Id and Convert(date, Tarih, 101) = @tarih) is null then -1 
	                                    else (select top 1 Id from Sys_Doviz_Kuru where Para_Birimi = Sys_Para_Birimi.Id and Convert(date, Tarih, 101) = @tarih) end) end) KurId
                                        ,@tarih Tarih
                                    FROM Sys_Para_Birimi", SqlTarihFormat.Replace("'", "''"));

                DataTable dt = Sql_Tablo_Getir(Request);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    _Doviz.Add(new Sys_Para_Birimi
                    {
                        Id = dt.Rows[i]["Id"].ObjectToInt(),
                        KurId = dt.Rows[i]["KurId"].ObjectToInt(),
                        Kodu = dt.Rows[i]["Kodu"].ObjectToString(),
                        Para_Birimi = dt.Rows[i]["Para_Birimi"].ObjectToString(),
                        Kur = dt.Rows[i]["Kur"].ObjectToDouble(),
                        Tarih = dt.Rows[i]["Tarih"].ObjectToDateTime(),
                        Varsayilan = dt.Rows[i]["Varsayilan"].ObjectToBool()
                    });
                }
            }
            catch (Exception _E)
            {
                Hata_Yaz(_E.Message, _E.ToString(), "CekirdekLib // Get_Para_Birimi_Yeni");
            }
            finally
            {
                // Runs even when the query failed, but then _Doviz is empty or partial and the
                // loop does little. Exceptions thrown in this block, such as a date text without
                // two '/' separators, are not caught by this method.
                foreach (Sys_Para_Birimi item in _Doviz.Where(s => !s.Varsayilan))
                {
                    // Checks again for a stored rate on the date for each non-default currency.
                    // Only currencies without one get a new record.
                    Sys_Doviz_Kuru getir = Get_Sql_Doviz_Kuru(item.Id, SqlTarihFormat);
                    if (getir == null)
                    {
                        // The date part split on '/' gives month, day and year. These are rebuilt
                        // as day.month.year so that DateTime.Parse with tr-TR reads them in the
                        // right order.
                        string[] tarihA = SqlTarihFormat.Split(' ')[0].Split('/');
                        string tarih = tarihA[1] + "." + tarihA[0] + "." + tarihA[2];
                        // Inserts a zero rate for the date and stores whatever Sql_Run returns as
                        // the item's KurId. The item's Kur stays 0.
                        item.KurId = Sql_Run(new Sys_Doviz_Kuru
                        {
                            Id = -1,
                            Tarih = DateTime.Parse(tarih, new System.Globalization.CultureInfo("tr-TR")),
                            Kur = 0,
                            Para_Birimi = item.Id
                        });
                    }
                }
            }

            // Each non-default currency that lacked a rate now carries the KurId set in the
            // finally block, while its Kur remains 0.
            return _Doviz;
        }
    }
}
