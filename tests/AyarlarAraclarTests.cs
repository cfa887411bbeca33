/*
 * Exercises the settings application's tools through their screens: period transfer, stock and
 * account imports from Excel, and the SQL maintenance screen. The tests set private controls by
 * field name, run handlers by method name and compare the messages collected while an action runs,
 * then read the results back through the core library. Each test builds its own firm, adding a
 * second period where a transfer needs one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ayarlar.Ekranlar;
using Model;
using Xunit;
using static Tests.Ekran;

namespace Tests
{
    /// <summary>002's tools: period transfer (Devir), Excel imports (IceriStokAktar, IceriCariAktar), SQL maintenance (SqlSorgu).</summary>
    public class AyarlarAraclarTests
    {
        /// <summary>
        /// Shared core-library instance used to seed data and read results.
        /// </summary>
        readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;


        /// <summary>A period added to the firm as Firma.bDonemEkle does.</summary>
        static void DonemEkle(int f, string donem)
        {
            // The period row goes into the system table (firm -1, no period); its tables are
            // created before the views that read them.
            Vt.Ceki.Sql_Run(new Sys_Donem { Id = -1, DonemAdi = donem, DonemKodu = donem, FirmaId = f }, "I", -1, "");
            Ayarlar.Program.Sql.Olustur_Tablo(Ayarlar.Program.Sql.Set_Donem_Tablosu(f, donem));
            Ayarlar.Program.Sql.Set_Views(f, donem);
        }

        [Fact]
        public void Devir_moves_dated_documents_and_writes_openings_into_the_next_period()
        {
            // A firm whose active period is the source period of the transfer.
            var f = Vt.Firma("2025");
            DonemEkle(f.Id, "2026");
            var cari = new Cari_Kart { Id = -1, Kodu = "C1", Adi = "Ali", Firma_Unvani = "Ali Ltd", Para_Birimi = 1, Durum = true, KayitTarihi = DateTime.Now };
            // Writing the returned id back lets later rows refer to the card.
            cari.Id = cek.Sql_Run(cari, "I", f.Id, "2025");
            var stok = new Stoklar { Id = -1, Stk_Kodu = "S1", Stk_Adi = "Elma", Barkod = "869", BirimAdi = "ADET", BirimCarpan = 1, Dept_Id = 1, Maliyet = 10, AlisKdvOrani = 20, KdvOrani = 20, Para_Birimi = 1, Durum = true };
            stok.Id = cek.Sql_Run(stok, "I", f.Id, "2025");
            // The card list's Stk_Id is a separate key from stok.Id, which the lines below use as
            // BirimId.
            int stkId = cek.Get_Stok_Kart_Listesi(f.Id, "2025").Single().Stk_Id;
            // Builds a purchase (G) slip with one line priced at 10 per unit, so its total is
            // quantity × 10.
            int Fis(string no, DateTime tarih, double miktar)
            {
                var b = new Tab_Stok_Hareket_Baslik { Id = -1, BelgeNo = no, Cari_Id = cari.Id, Belge_Tarihi = tarih, Belge_Duzenleme_Tarihi = tarih, Sevk_Tarihi = tarih, OdemeGunu = tarih, Izahat = "Alış Faturası", GC_Kodu = "G", Para_Birimi = 1, Doviz_Kuru = 1, DepoId = 1, BelgeToplam = miktar * 10 };
                b.Id = cek.Sql_Run(b, "I", f.Id, "2025");
                cek.Sql_Run(new Tab_Stok_Hareket { Id = -1, BelgeId = b.Id, Stk_Id = stkId, BirimId = stok.Id, Stk_Kodu = "S1", Stk_Adi = "Elma", BirimAdi = "ADET", Miktar = miktar, Birim_Miktar = miktar, BirimFiyati = 10, Tutar = miktar * 10, DepoId = 1 }, "I", f.Id, "2025");
                return b.Id;
            }
            // One slip dated before the cut-off set in Devret stays; the later one is returned
            // because it should move.
            Fis("A1", new DateTime(2025, 6, 1), 10);
            int tasinan = Fis("A2", new DateTime(2025, 12, 20), 5);
            // Builds an account document (C) with one line of the given kind and amount.
            int Dekont(string no, DateTime tarih, string islem, double tutar)
            {
                var b = new Tab_Cari_Hareket_Baslik { Id = -1, BelgeNo = no, CariId = cari.Id, GC_Kodu = "C", Izahat = "Tahsilat", Belge_Tarihi = tarih, Belge_Duzenleme_Tarihi = tarih, BelgeToplam = tutar, Para_Birimi = 1, Doviz_Kuru = 1 };
                b.Id = cek.Sql_Run(b, "I", f.Id, "2025");
                cek.Sql_Run(new Tab_Cari_Hareket { Id = -1, BelgeId = b.Id, CariId = cari.Id, KasaId = 1, BankaId = -1, Islem = islem, Tutar = tutar, Vade_Tarihi = tarih }, "I", f.Id, "2025");
                return b.Id;
            }
            // The cheque is dated before the cut-off and stays, but it still counts as an open
            // cheque in the openings; the cash document after the cut-off moves.
            Dekont("T1", new DateTime(2025, 11, 1), "Çek", 40);
            Dekont("T2", new DateTime(2025, 12, 25), "Nakit", 30);
            // An e-invoice record for the slip that will move, kept in the system-level table with
            // the source period.
            cek.Sql_Run(new GidenFatura { Id = -1, BelgeId = tasinan, FirmaId = f.Id, Donem = "2025", FaturaNo = "E1", Tarih = DateTime.Now }, "I", -1, "");

            var donemler = cek.Get_Donem(f.Id);
            // Every transfer screen is opened on the source period.
            Devir Ac() => new Devir { FirmaId = f.Id, DonemId = donemler.First(s => s.DonemKodu == "2025").Id };
            // Picks the next period, the cut-off date and all three options, clicks the button,
            // then waits up to 60 seconds for the background worker.
            void Devret(Devir frm)
            {
                frm.Show();
                Alan<DevExpress.XtraEditors.LookUpEdit>(frm, "tHedefDonem").EditValue = donemler.First(s => s.DonemKodu == "2026").Id;
                Alan<DevExpress.XtraEditors.DateEdit>(frm, "tTarih").DateTime = new DateTime(2025, 12, 15);
                foreach (var c in new[] { "tBelgeTasi", "tCariDevir", "tStokDevir" }) Alan<DevExpress.XtraEditors.CheckEdit>(frm, c).Checked = true;
                var w = Alan<System.ComponentModel.BackgroundWorker>(frm, "wBck");
                frm.bDevret.PerformClick();
                var son = DateTime.Now.AddSeconds(60);
                // Pumping messages while the worker is busy lets its completion handler run on
                // this thread and update the status label.
                while (w.IsBusy && DateTime.Now < son) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            }
            // Running twice shows that a second transfer replaces the openings; the Single()
            // checks below would fail on duplicates.
            using (var frm = Ac())
                for (int n = 0; n < 2; n++) // a second run replaces the openings
                {
                    Devret(frm);
                    Assert.Equal("DEVİR İŞLEMİ TAMAMLANDI", Alan<DevExpress.XtraEditors.LabelControl>(frm, "tIslemBilgisi").Text);
                }
            // the dated documents left 2025 for 2026
            Assert.Equal(new[] { "A1" }, cek.Get_Stok_Hareket_Baslik(f.Id, "2025").Select(s => s.BelgeNo));
            // The moved slip's lines are gone from the source period.
            Assert.Empty(cek.Get_Stok_Hareket(f.Id, "2025", "WHERE BelgeId=" + tasinan));
            var yeni = cek.Get_Stok_Hareket_Baslik(f.Id, "2026");
            int a2 = yeni.Single(s => s.BelgeNo == "A2").Id;
            // The moved line keeps its quantity of 5.
            Assert.Equal(5, cek.Get_Stok_Hareket(f.Id, "2026", "WHERE BelgeId=" + a2).Single().Miktar);
            Assert.Equal(new[] { "T1" }, cek.Get_Cari_Hareket_Baslik(f.Id, "2025").Select(s => s.BelgeNo));
            Assert.Single(cek.Get_Cari_Hareket_Baslik(f.Id, "2026").Where(s => s.BelgeNo == "T2"));
            var ef = cek.Get_GidenFaturalar(f.Id, "2026").Single();
            // The e-invoice record follows the slip and points at its new id.
            Assert.Equal(a2, ef.BelgeId);
            // stock opening: the 10 units left in 2025, in warehouse 1
            var devir = yeni.Single(s => s.Izahat == "Devir Fişi");
            Assert.Equal("G", devir.GC_Kodu);
            // The opening slip holds one line, the 10 units of the slip that stayed.
            var satir = cek.Get_Stok_Hareket(f.Id, "2026", "WHERE BelgeId=" + devir.Id).Single();
            Assert.Equal(10, satir.Miktar);
            Assert.Equal(1, satir.DepoId);
            // account openings: balance 60 (purchase 100, cheque 40) = open cheque C 40 + plain G 100
            var acilis = cek.Get_Cari_Hareket_Baslik(f.Id, "2026").Where(s => s.Izahat == "Dönem Devir").OrderBy(s => s.Belge_OK1).ToList();
            Assert.Equal(new[] { "Dönem Devir|G|100", "Evrak Devir|C|40" }, acilis.Select(s => s.Belge_OK1 + "|" + s.GC_Kodu + "|" + s.BelgeToplam));
            Assert.All(acilis, s => Assert.Equal(cari.Id, s.CariId));
            // The open-cheque opening keeps the cheque's line kind.
            Assert.Equal("Çek", cek.Get_Cari_Hareket(f.Id, "2026", "WHERE BelgeId=" + acilis[1].Id).Single().Islem);

            // a fault inside the transfer (the target lacks a table the stock step reads) is shown when the worker ends
            cek.Sql_Sorgu_Run("DROP TABLE F" + f.Id + "_2026_Fiyat_Degisim_Hareket");
            using (var frm = Ac())
                Assert.Single(Mesajlar(() => Devret(frm)));
        }

        [Fact]
        public void Devir_only_forward_between_two_chosen_periods()
        {
            var f = Vt.Firma("2025");
            DonemEkle(f.Id, "2026");
            // The document is dated inside the later period and stored there.
            var b = new Tab_Stok_Hareket_Baslik { Id = -1, BelgeNo = "A1", Cari_Id = 2, Belge_Tarihi = new DateTime(2026, 3, 1), GC_Kodu = "G", Para_Birimi = 1, Doviz_Kuru = 1, DepoId = 1 };
            cek.Sql_Run(b, "I", f.Id, "2026");
            var donemler = cek.Get_Donem(f.Id);
            // Opens the screen on the later period so the only other period is earlier.
            using (var frm = new Devir { FirmaId = f.Id, DonemId = donemler.First(s => s.DonemKodu == "2026").Id })
            {
                frm.Show();
                Alan<DevExpress.XtraEditors.DateEdit>(frm, "tTarih").DateTime = new DateTime(2026, 1, 1);
                Alan<DevExpress.XtraEditors.CheckEdit>(frm, "tBelgeTasi").Checked = true;
                // With no target period chosen, running the worker's DoWork directly yields this
                // single message.
                Assert.Equal(new[] { "Hedef dönem ve kaynak dönem seçilmemiş ya da aynı dönemi seçtiniz!" }, Mesajlar(() => Tikla(frm, "wBck_DoWork")));
                // Choosing the earlier period as target must be refused.
                Alan<DevExpress.XtraEditors.LookUpEdit>(frm, "tHedefDonem").EditValue = donemler.First(s => s.DonemKodu == "2025").Id;
                Assert.Equal(new[] { "Mevcut dönemi daha önce ki bir döneme devir yapamazsınız!" }, Mesajlar(() => Tikla(frm, "wBck_DoWork")));
            }
            // Neither attempt moved anything.
            Assert.Single(cek.Get_Stok_Hareket_Baslik(f.Id, "2026"));
            Assert.Empty(cek.Get_Stok_Hareket_Baslik(f.Id, "2025"));
        }

        /// <summary>The import screen with file, sheet, firm and mapping chosen as a user does, after Önizleme.</summary>
        static UserControl Ekran(UserControl ekran, int firmaId, string[][] satirlar, params string[] eslesme)
        {
            // A unique temporary workbook per call, so screens never share a file.
            string yol = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            CekirdekTests.Xlsx_Yaz(yol, "Sayfa1", satirlar);
            // Hosting the control in a shown form creates its child controls before they are set.
            new Form { Controls = { ekran } }.Show();
            Alan<DevExpress.XtraEditors.ButtonEdit>(ekran, "tDosya").Text = yol;
            Alan<DevExpress.XtraEditors.ComboBoxEdit>(ekran, "tSayfa").Text = "Sayfa1";
            Alan<DevExpress.XtraEditors.LookUpEdit>(ekran, "tFirma").EditValue = firmaId;
            // Reads the sheet's columns so mapping rows can refer to them.
            Tikla(ekran, "bAlanlariGetir_Click");
            // The Veri field is read by reflection because the two screen types differ, and
            // dynamic reaches the row properties.
            var veri = (System.Collections.IList)ekran.GetType().GetField("Veri").GetValue(ekran);
            // eslesme holds pairs of target field and Excel column, e.g. "Stk_Kodu","Kod" fills
            // the code from column Kod.
            for (int i = 0; i < eslesme.Length; i += 2)
            {
                // Each pair adds a new mapping row and fills in the last one.
                Tikla(ekran, "bAlanEkle_Click");
                dynamic v = veri[veri.Count - 1];
                v.Alan = eslesme[i]; v.ExcelAlan = eslesme[i + 1];
            }
            // The preview fills the screen's list of rows to import.
            Tikla(ekran, "bOnizleme_Click");
            return ekran;
        }

        [Fact]
        public void Stock_import_from_excel_writes_cards_departments_and_opening_slips()
        {
            var f = Vt.Firma();
            // An existing card with code S1; the import row with that code is expected to update
            // it instead of adding a fourth card.
            var eski = new Stoklar { Id = -1, Stk_Kodu = "S1", Stk_Adi = "Eski", Barkod = "S1", BirimAdi = "ADET", BirimCarpan = 1, Dept_Id = 1, Durum = true };
            eski.Id = cek.Sql_Run(eski, "I", f.Id, "2026");
            var ekran = (IceriStokAktar)Ekran(new IceriStokAktar(), f.Id, new[] {
                new[] { "Kod", "Ad", "Satis", "Alis", "Kdv", "Birim", "Miktar" },
                new[] { "8690000000012", "Elma", "12.5", "8", "20", "KG", "5" },
                new[] { "12345670", "Armut", "20", "15", "10", "ADET", "-2" },
                new[] { "S1", "Yeni", "3", "2", "20", "ADET", "0" } },
                "Stk_Kodu", "Kod", "Stk_Adi", "Ad", "SatisFiyati1", "Satis", "AlisFiyati", "Alis", "KdvOrani", "Kdv", "BirimAdi", "Birim", "Kalan", "Miktar");
            // The preview keeps all three sheet rows in order.
            Assert.Equal(new[] { "Elma", "Armut", "Yeni" }, ekran.Stoklar.Select(s => s.Stk_Adi));
            Assert.Equal(new[] { "Stoklar başarı ile içeri aktarıldı.." }, Mesajlar(() => Tikla(ekran, "bAktarimiBaslat_Click")));

            var kartlar = cek.Get_Stok_Listesi(f.Id, "2026");
            Assert.Equal(3, kartlar.Count);
            var elma = kartlar.Single(s => s.Barkod == "8690000000012");
            // A 13-digit barcode gets the EAN-13 barcode type, and the sheet's dot-decimal prices
            // are read as 12.5 and 8.
            Assert.Equal("EAN-13|KG|12.5|8|20", elma.Brkd_Tipi + "|" + elma.BirimAdi + "|" + elma.SatisFiyati1 + "|" + elma.AlisFiyati + "|" + elma.KdvOrani);
            // The existing card's name is overwritten by the imported row.
            Assert.Equal("Yeni", kartlar.Single(s => s.Id == eski.Id).Stk_Adi);
            var armut = kartlar.Single(s => s.Stk_Adi == "Armut");
            // A VAT rate of 10 gets the department "Genel %10", while the VAT-20 row keeps
            // department 1.
            Assert.Equal("Genel %10", cek.Get_Stok_Departman("where Id=" + armut.Dept_Id, "", f.Id).Single().DepartmanAdi);
            Assert.Equal(1, elma.Dept_Id);
            var fisler = cek.Get_Stok_Hareket_Baslik(f.Id, "2026").Where(s => s.Izahat == "Devir Fişi").OrderBy(s => s.BelgeNo).ToList();
            // Positive quantities go into a G opening slip and negative ones into a C slip; the
            // zero-quantity row gets none.
            Assert.Equal(new[] { "DF.000001|G", "DF.000002|C" }, fisler.Select(s => s.BelgeNo + "|" + s.GC_Kodu));
            Assert.Equal("Elma|5", string.Join(",", cek.Get_Stok_Hareket(f.Id, "2026", "WHERE BelgeId=" + fisler[0].Id).Select(s => s.Stk_Adi + "|" + s.Miktar)));
            // The C slip holds the absolute quantity, 2 for the row of -2.
            Assert.Equal("Armut|2", string.Join(",", cek.Get_Stok_Hareket(f.Id, "2026", "WHERE BelgeId=" + fisler[1].Id).Select(s => s.Stk_Adi + "|" + s.Miktar)));
        }

        [Fact]
        public void Account_import_from_excel_writes_cards_and_opening_balances()
        {
            var f = Vt.Firma();
            var ekran = (IceriCariAktar)Ekran(new IceriCariAktar(), f.Id, new[] {
                new[] { "Kod", "Ad", "Unvan", "Bakiye", "Vn" },
                new[] { "CH.000010", "Ali", "Ali Ltd", "150", "1234567890" },
                new[] { "CH.000011", "Veli", "Veli AŞ", "-40", "12345678901" } },
                "Kodu", "Kod", "Adi", "Ad", "Unvani", "Unvan", "Bakiye", "Bakiye", "Vn", "Vn");
            Assert.Equal(2, ekran.Cariler.Count);
            Assert.Equal(new[] { "Cariler başarı ile içeri aktarıldı.." }, Mesajlar(() => Tikla(ekran, "bAktarimiBaslat_Click")));

            var kartlar = cek.Get_Cari_Kart(f.Id, "where Id > 2");
            // The 10-digit number stays in Vn and the 11-digit one goes to TcKimlik; Id > 2 skips
            // the firm's two existing accounts.
            Assert.Equal(new[] { "CH.000010|Ali|Ali Ltd|1234567890|", "CH.000011|Veli|Veli AŞ||12345678901" }, kartlar.Select(s => s.Kodu + "|" + s.Adi + "|" + s.Firma_Unvani + "|" + s.Vn + "|" + s.TcKimlik));
            var acilis = cek.Get_Cari_Hareket_Baslik(f.Id, "2026").OrderBy(s => s.BelgeNo).ToList();
            // A balance of 150 becomes a G opening of 150 and a balance of -40 a C opening of 40.
            Assert.Equal(new[] { "DG.000001|G|150", "DG.000002|C|40" }, acilis.Select(s => s.BelgeNo + "|" + s.GC_Kodu + "|" + s.BelgeToplam));
            Assert.Equal(new[] { kartlar[0].Id, kartlar[1].Id }, acilis.Select(s => s.CariId));
            // The C opening's line carries the positive amount.
            Assert.Equal(40, cek.Get_Cari_Hareket(f.Id, "2026", "WHERE BelgeId=" + acilis[1].Id).Single().Tutar);
        }

        [Fact]
        public void Imports_need_mapping_rows_skip_rows_missing_required_cells_and_number_unmapped_codes()
        {
            var f = Vt.Firma();
            // The sheet has no code or balance columns, and its third row has an empty title.
            string[][] sayfa = { new[] { "Ad", "Unvan" }, new[] { "Ayşe", "Ayşe Ltd" }, new[] { "Eksik", "" }, new[] { "Can", "Can AŞ" } };
            // With no mapping rows the preview is empty, the import refuses and no cards are
            // written.
            var stok = (IceriStokAktar)Ekran(new IceriStokAktar(), f.Id, sayfa);
            Assert.Empty(stok.Stoklar);
            Assert.Equal(new[] { "Aktarılacak stok bilgisi yok!" }, Mesajlar(() => Tikla(stok, "bAktarimiBaslat_Click")));
            Assert.Empty(cek.Get_Stok_Kart_Listesi(f.Id, "2026"));

            var cari = (IceriCariAktar)Ekran(new IceriCariAktar(), f.Id, sayfa);
            Assert.Empty(cari.Cariler);
            Assert.Equal(new[] { "Aktarılacak cari bilgisi yok!" }, Mesajlar(() => Tikla(cari, "bAktarimiBaslat_Click")));

            // previewed before the firm is chosen, with a row whose Excel column is not chosen yet
            cek.Sql_Run(new Cari_Kart { Id = -1, Kodu = "CH.2026000000041", Adi = "Eski", Firma_Unvani = "Eski", Para_Birimi = 1 }, "I", f.Id);
            // Firm -1 means the preview runs before any firm is chosen.
            cari = (IceriCariAktar)Ekran(new IceriCariAktar(), -1, sayfa, "Adi", "Ad", "Unvani", "Unvan");
            // Adds a mapping row with a target field but no Excel column.
            Tikla(cari, "bAlanEkle_Click");
            cari.Veri.Last().Alan = "Adresi";
            Tikla(cari, "bOnizleme_Click");
            // The firm is chosen only after the preview.
            Alan<DevExpress.XtraEditors.LookUpEdit>(cari, "tFirma").EditValue = f.Id;
            // The preview keeps the row with the empty title.
            Assert.Equal(new[] { "Ayşe", "Eksik", "Can" }, cari.Cariler.Select(s => s.Adi));
            Mesajlar(() => Tikla(cari, "bAktarimiBaslat_Click"));
            // Codes continue from the existing one and the row with the empty title is skipped but
            // still uses a number: 42 for Ayşe, 43 unused, 44 for Can.
            Assert.Equal(new[] { "CH.2026000000041|Eski", "CH.2026000000042|Ayşe", "CH.2026000000044|Can" }, cek.Get_Cari_Kart(f.Id, "where Id > 2").Select(s => s.Kodu + "|" + s.Adi));
            // With no balance mapped, no opening documents are written.
            Assert.Empty(cek.Get_Cari_Hareket_Baslik(f.Id, "2026"));
        }

        [Fact]
        public void SqlSorgu_buttons_run_a_statement_and_maintain_the_database()
        {
            var f = Vt.Firma();
            // Table-name prefix of the firm's current period.
            string D = "F" + f.Id + "_2026_";
            var ekran = new SqlSorgu();
            new Form { Controls = { ekran } }.Show();
            // Runs a statement through the screen and returns what its result box shows.
            string Calistir(string sql) { Alan<DevExpress.XtraEditors.MemoEdit>(ekran, "tSorgu").Text = sql; Tikla(ekran, "bCalistir_Click"); return Alan<DevExpress.XtraEditors.TextEdit>(ekran, "tSorguSonuc").Text; }
            // Clicks a button by its handler name and returns the messages it shows.
            List<string> Dugme(string ad) => Mesajlar(() => Tikla(ekran, ad + "_Click"));
            // Checks for a column through the settings library's table description.
            bool Var(string tablo, string kolon) => Ayarlar.Program.Sql.Get_Tablo(tablo).Any(s => s.KOLON_NAME == kolon);

            // The result box shows the first cell of the result.
            Assert.Equal("Test Firması", Calistir("SELECT Firma_Adi FROM Sys_Firma WHERE Id = " + f.Id));
            Assert.Single(Mesajlar(() => Calistir("SELEC 1"))); // a faulty statement's error is shown
            // These two buttons finish without showing any message.
            Assert.Empty(Dugme("bAyrac"));
            Assert.Empty(Dugme("bOran"));

            // After the column is dropped, the system-table button must add it back.
            cek.Sql_Sorgu_Run("ALTER TABLE Tanim_Stok_Boyut DROP COLUMN BoyutAdi");
            Assert.False(Var("Tanim_Stok_Boyut", "BoyutAdi"));
            Assert.Equal(new[] { "İşlem Başarılı" }, Dugme("bSistemTablosu"));
            Assert.True(Var("Tanim_Stok_Boyut", "BoyutAdi"));

            // Three purchase-side headers, each with a total of 10, on account 2.
            foreach (var iz in new[] { "Gider Pusulası", "İade Faturası", "Alış Faturası" })
                cek.Sql_Run(new Tab_Stok_Hareket_Baslik { Id = -1, BelgeNo = iz, Izahat = iz, Cari_Id = 2, GC_Kodu = "G", BelgeToplam = 10, Belge_Tarihi = DateTime.Today, Para_Birimi = 1, Doviz_Kuru = 1, DepoId = 1 }, "I", f.Id, "2026");
            Assert.Equal(new[] { "İşlem Başarılı" }, Dugme("bIadeFatDuzelt"));
            // Gider Pusulası becomes Satıştan İade, İade Faturası becomes Alıştan İade and Alış
            // Faturası stays as it is.
            Assert.Equal(new[] { "Satıştan İade", "Alıştan İade", "Alış Faturası" }, cek.Get_Stok_Hareket_Baslik(f.Id, "2026").OrderBy(s => s.Id).Select(s => s.Izahat));
            // A period row whose tables were never created makes the same button report something
            // other than success.
            int bos = cek.Sql_Run(new Sys_Donem { Id = -1, DonemAdi = "2099", DonemKodu = "2099", FirmaId = f.Id }, "I", -1, ""); // its tables never made
            Assert.NotEqual("İşlem Başarılı", Assert.Single(Dugme("bIadeFatDuzelt")));
            // Deletes that period row with "D" so later steps see only real periods.
            cek.Sql_Run(new Sys_Donem { Id = bos }, "D", -1, "");

            // Dropping the view removes its GC column until the view button recreates it.
            cek.Sql_Sorgu_Run("DROP VIEW V" + f.Id + "_2026_Stok_Hareket");
            string gorunum = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'V" + f.Id + "_2026_Stok_Hareket' AND COLUMN_NAME = 'GC'";
            Assert.Equal("0", Calistir(gorunum));
            Assert.Equal(new[] { "İşlem Başarılı" }, Dugme("bGörünüm"));
            Assert.Equal("1", Calistir(gorunum));

            // version upgrade: missing columns back, card totals from the movements
            var stok = new Stoklar { Id = -1, Stk_Kodu = "S1", Stk_Adi = "Elma", Barkod = "869", BirimAdi = "ADET", BirimCarpan = 1, Dept_Id = 1, Durum = true };
            stok.Id = cek.Sql_Run(stok, "I", f.Id, "2026");
            int belge = cek.Get_Stok_Hareket_Baslik(f.Id, "2026").First().Id;
            cek.Sql_Run(new Tab_Stok_Hareket { Id = -1, BelgeId = belge, Stk_Id = 1, BirimId = stok.Id, Miktar = 4, Birim_Miktar = 4, DepoId = 1 }, "I", f.Id, "2026");
            // Drops a column that the version update must add back.
            cek.Sql_Sorgu_Run("ALTER TABLE " + D + "Stok_Hareket DROP COLUMN Not3");
            Assert.Equal(new[] { "İşlem Başarılı" }, Dugme("bVersiyonGuncelle"));
            Assert.True(Var(D + "Stok_Hareket", "Not3"));
            // Giren is recomputed from the movements: the single line of 4.
            Assert.Equal("4", Calistir("SELECT Giren FROM F" + f.Id + "_Stok_Kart"));
            // Alacak for account 2 comes from the three headers of 10 each, 3 × 10 = 30.
            Assert.Equal("30", Calistir("SELECT Alacak FROM F" + f.Id + "_Cari_Kart WHERE Id = 2"));
        }
    }
}
