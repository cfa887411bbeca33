/*
 * Provides the helpers that the screen tests share, and tests the firm and period screens. CfgAc
 * sets Program.Cfg, Goster hosts a control in a shown window so that its Load runs, and Yanitla
 * runs a handler while a timer answers the dialogs it opens. The tests focus grid rows with
 * Odakla, press handlers through Tikla, and check the outcome in the database through cek, the
 * schema helper Sema and INFORMATION_SCHEMA. Each test makes its own firm with Vt.Firma, and that
 * firm's tables are named from its Id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ayarlar.Ekranlar;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Model;
using Xunit;
using static Tests.Ekran;

namespace Tests
{
    /// <summary>002's firm and period management (Firma, FirmaEkle, Donem) through the screens' own handlers.</summary>
    public class AyarlarFirmaTests
    {
        readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;
        static Ayarlar.Fonksiyon.Sql Sema => Ayarlar.Program.Sql;
        public AyarlarFirmaTests() { CfgAc(); }


        /// <summary>Program.Cfg as Program.Main makes it (config.ini in the settings folder).</summary>
        internal static void CfgAc()
        {
            // The folder is derived from the temp path by a text replacement and created if it is
            // absent, so the IniFile has a folder to write config.ini into.
            string klasor = Path.GetTempPath().Replace("Temp", "Dornedex Yazilim");
            Directory.CreateDirectory(klasor);
            Ayarlar.Program.Cfg = new CekirdekLib.CekirdekLib.IniFile(klasor + @"\config.ini");
        }

        /// <summary>Runs the action while a timer answers the dialogs it opens: a message box with Yes (else its
        /// first button), any other new form through cevap; returns the message texts.</summary>
        internal static List<string> Yanitla(Action is_, Action<Form> cevap = null)
        {
            var metinler = new List<string>();
            // Forms already open before the action are marked as seen, so the timer handles only
            // the dialogs that the action itself opens.
            var gorulen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Windows Forms timer ticks on the UI thread, and a modal dialog's own message loop
            // still delivers those ticks, so a blocking ShowDialog inside the action can be
            // answered.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // HashSet.Add returns false for a form already seen, so each new form is handled
                // on one tick only; ToList takes a copy because clicking a button changes
                // OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(gorulen.Add).ToList())
                    if (f.GetType().FullName.Contains("MessageBox")) // Mono's message box form, closed by its buttons
                    {
                        // The message text is read from a private field of the message box form.
                        metinler.Add(Alan<string>(f, "msgbox_text"));
                        var b = f.Controls.OfType<Button>();
                        (b.FirstOrDefault(x => x.Text == "Yes") ?? b.First()).PerformClick();
                    }
                    else cevap?.Invoke(f);
            };
            t.Start();
            // The timer is stopped and disposed even if the action throws, so it cannot answer
            // dialogs opened by later code.
            try { is_(); } finally { t.Stop(); t.Dispose(); }
            return metinler;
        }

        /// <summary>The control shown in a window, as AnaSayfa shows its pages (Load runs).</summary>
        internal static Form Goster(Control ekran)
        {
            var pencere = new Form { Width = 1200, Height = 800 };
            ekran.Dock = DockStyle.Fill;
            pencere.Controls.Add(ekran);
            pencere.Show();
            return pencere;
        }

        static void Odakla(GridView v, string alan, object deger)
        {
            // Values are compared as strings, so an int Id matches whether the cell holds a number
            // or text; the first match gets the focus.
            for (int h = 0; h < v.RowCount; h++)
                if (Convert.ToString(v.GetRowCellValue(h, alan)) == deger.ToString()) { v.FocusedRowHandle = h; return; }
            // A missing value fails the test at once, rather than letting it act on whatever row
            // was focused.
            throw new InvalidOperationException(alan + " = " + deger + " listede yok");
        }

        static void Yaz(FirmaEkle frm, string kod, string unvan) { Alan<TextEdit>(frm, "tKodu").Text = kod; Alan<MemoEdit>(frm, "tUnvani").Text = unvan; }
        /// <summary>
        /// Any other form is left alone; the Donem form's AcceptButton is pressed only after the
        /// name is set.
        /// </summary>
        static void DonemGir(Form f, string ad) { if (f is Donem d) { d.tDonemAdi.Text = ad; d.AcceptButton.PerformClick(); } }
        /// <summary>
        /// Get_Tablo returns a table's columns, so any column at all means the table exists.
        /// </summary>
        bool Var(string tablo) => Sema.Get_Tablo(tablo).Any();
        /// <summary>
        /// Only views are counted, so exactly one row means that a view with this name exists.
        /// </summary>
        bool Gorunum(string ad) => cek.Sql_Tablo_Getir($"SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'VIEW' AND TABLE_NAME = '{ad}'").Rows.Count == 1;

        [Fact]
        public void Firma_lists_firms_with_details_and_periods()
        {
            var f = Vt.Firma();
            var ekran = new Firma();
            using (Goster(ekran))
            {
                // Focusing the firm's row fills the detail editors and the period grid below it.
                Odakla(Alan<GridView>(ekran, "gView"), "Id", f.Id);
                Assert.Equal(f.Firma_Kodu, Alan<TextEdit>(ekran, "tKodu").Text);
                Assert.Equal("Test Firması", Alan<MemoEdit>(ekran, "tAdi").Text);
                var donem = Alan<GridView>(ekran, "gViewDonem");
                Assert.Equal(1, donem.RowCount);
                Assert.Equal(new object[] { "2026", "Aktif Dönem" }, new[] { donem.GetRowCellValue(0, "DonemAdi"), donem.GetRowCellValue(0, "Durum") });
            }
        }

        [Fact]
        public void FirmaEkle_saves_a_new_firm_with_its_tables_default_data_and_series()
        {
            Vt.Hazirla();
            string kod = "Y" + Guid.NewGuid().ToString("N").Substring(0, 7);
            int id;
            using (var frm = new FirmaEkle())
            {
                frm.Show();
                Yaz(frm, kod, "Yeni Firma A.Ş.");
                Alan<TextEdit>(frm, "tTelefon").Text = "0212 000";
                // bEkle_ItemClick appends a blank series row, which Veri_Seri.Last() then names.
                Tikla(frm, "bEkle_ItemClick");
                frm.Veri_Seri.Last().Seri = "YNF";
                Assert.Empty(Yanitla(() => Tikla(frm, "bKaydet_Click")));
                // A successful save sets DialogResult to OK.
                Assert.Equal(DialogResult.OK, frm.DialogResult);
                id = frm.Veri.Id;
            }
            var firma = cek.Get_Firma("where Id=" + id).Single();
            Assert.Equal(new[] { kod, "Yeni Firma A.Ş.", "0212 000" }, new[] { firma.Firma_Kodu, firma.Firma_Adi, firma.Telefon });
            // Creating a firm builds its firm tables, each prefixed with F and the new Id.
            Assert.True(Var($"F{id}_Stok_Kart") && Var($"F{id}_Personel"));
            // The new firm's account table starts with two default accounts, in this Id order.
            Assert.Equal(new object[] { "PERAKENDE", "DEVIR" }, cek.Sql_Tablo_Getir($"SELECT Kodu FROM F{id}_Cari_Kart ORDER BY Id").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));
            Assert.Equal("MERKEZ", cek.Get_Depo(id, "where Id=1").Single().DepoAdi);
            Assert.Equal("YNF", cek.Get_EfaturaSeri(id).Single().Seri);
        }

        [Fact]
        public void Firm_code_must_be_unique_and_longer_than_three_characters()
        {
            var f = Vt.Firma();
            using (var bos = new FirmaEkle())
            {
                bos.Show();
                // An empty form reports both length errors in a single message box, joined by a
                // line break.
                Assert.Equal(new[] { "Firma kodu üç (3) harften küçük olamaz!" + Environment.NewLine + "Firma adı üç (3) harften küçük olamaz!" }, Yanitla(() => Tikla(bos, "bKaydet_Click")));
            }
            // A three-letter code fails the same length rule, so a code needs at least four
            // characters; an existing firm's code fails the uniqueness check instead.
            foreach (var (kod, mesaj) in new[] { ("ABC", "Firma kodu üç (3) harften küçük olamaz!"), (f.Firma_Kodu, "Bu firma kodu daha önce kullanılmış!") })
                using (var frm = new FirmaEkle())
                {
                    frm.Show();
                    Yaz(frm, kod, "Başka Firma");
                    Assert.Equal(new[] { mesaj }, Yanitla(() => Tikla(frm, "bKaydet_Click")));
                    // A refused save leaves DialogResult at None, so the form stays open.
                    Assert.Equal(DialogResult.None, frm.DialogResult);
                }
            // Neither refusal wrote a row: there is no ABC firm, and still only one firm with the
            // reused code.
            Assert.Empty(cek.Get_Firma("where Firma_Kodu = 'ABC'"));
            Assert.Single(cek.Get_Firma($"where Firma_Kodu = '{f.Firma_Kodu}'"));
        }

        [Fact]
        public void FirmaEkle_edits_fields_e_document_settings_and_series()
        {
            var f = Vt.Firma();
            // A series is seeded so that the edit can delete it and leave only the series it adds.
            cek.Sql_Run(new Sys_EFaturaSeri { Id = -1, FirmaId = f.Id, Seri = "ESK", Aciklama = "", BelgeTuru = "EFATURA" }, "I");
            // Setting Id before Show makes the form load that firm for editing instead of starting
            // a new one.
            using (var frm = new FirmaEkle { Id = f.Id })
            {
                frm.Show();
                Assert.Equal(f.Firma_Kodu, Alan<TextEdit>(frm, "tKodu").Text);
                Alan<TextEdit>(frm, "tTelefon").Text = "0312 111";
                Alan<TextEdit>(frm, "tEfinans_Kullanici").Text = "efkul";
                Alan<TextEdit>(frm, "tEfinans_Sifre").Text = "efsifre";
                Alan<CheckEdit>(frm, "tKurumsal").Checked = true;
                Alan<ButtonEdit>(frm, "bEf").Text = "/sablon/efatura.xslt"; // what FaturaSecimi sets from its file dialog
                // Row 0, the seeded series, is focused so that bSatirSil_ItemClick removes that
                // row.
                Alan<GridView>(frm, "gViewSeri").FocusedRowHandle = 0;
                Tikla(frm, "bSatirSil_ItemClick");
                Tikla(frm, "bEkle_ItemClick");
                frm.Veri_Seri.Last().Seri = "YEN";
                Assert.Empty(Yanitla(() => Tikla(frm, "bKaydet_Click")));
                // bVarsayilan_ItemClick is pressed after the save; the Id of the one remaining
                // series is then read back through RegKullanici under EFATURA_ plus the firm Id.
                Tikla(frm, "bVarsayilan_ItemClick");
            }
            Assert.Equal("0312 111", cek.Get_Firma("where Id=" + f.Id).Single().Telefon);
            var seri = cek.Get_EfaturaSeri(f.Id).Single();
            Assert.Equal("YEN", seri.Seri);
            string Reg(string ad, string dizin = "Ayarlar") => cek.RegKullanici(ad, "", false, dizin);
            Assert.Equal(seri.Id.ToString(), Reg("EFATURA_" + f.Id, "HalOtomasyon"));
            // The password is stored encoded and matches only after Uzantilar.Coz; the template
            // path is stored exactly as typed.
            Assert.Equal(new[] { "efkul", "efsifre", "/sablon/efatura.xslt" }, new[] { Reg("EFinansKullanici_" + f.Id), Ayarlar.Uzantilar.Coz(Reg("EFinansSifre_" + f.Id)), Reg("EFDizany" + f.Id) });
            // The checked corporate box is saved to config.ini as "1" under the firm Id's
            // _Kurumsal key.
            Assert.Equal("1", Ayarlar.Program.Cfg.Oku(f.Id + "_Kurumsal", "UyumSoft"));
        }

        [Fact]
        public void Firma_delete_drops_the_firms_period_and_firm_tables_and_rows()
        {
            var f = Vt.Firma();
            var ekran = new Firma();
            using (Goster(ekran))
            {
                Odakla(Alan<GridView>(ekran, "gView"), "Id", f.Id);
                // Deleting may show several messages; only the last one, the success text, is
                // checked.
                Assert.Equal("Firma tabloları başarı ile kaldırıldı.", Yanitla(() => Tikla(ekran, "bFirmaSil_Click")).Last());
                Assert.DoesNotContain(ekran.Veri, s => s.Id == f.Id);
            }
            Assert.Empty(cek.Get_Firma("where Id=" + f.Id));
            Assert.Empty(cek.Get_Donem(f.Id));
            // Both a firm-level table and a period table of the deleted firm must be gone.
            Assert.False(Var($"F{f.Id}_Cari_Kart") || Var($"F{f.Id}_2026_Stok_Hareket"));
        }

        [Fact]
        public void Periods_are_added_with_tables_and_views_made_active_updated_and_deleted()
        {
            var f = Vt.Firma();
            var ekran = new Firma();
            using (Goster(ekran))
            {
                var donem = Alan<GridView>(ekran, "gViewDonem");
                // With the firm list emptied there is no focused firm, so bDonemEkle_Click opens
                // no period dialog and writes nothing, as the empty results show.
                ekran.Veri.Clear(); // an empty firm list: no period is asked for
                Alan<GridView>(ekran, "gView").RefreshData();
                Assert.Empty(Yanitla(() => Tikla(ekran, "bDonemEkle_Click"), d => DonemGir(d, "2028")));
                Assert.Empty(cek.Get_Donem(-1));
                // VeriGuncelle reloads the real firm list before a firm is focused again.
                ekran.VeriGuncelle();
                Odakla(Alan<GridView>(ekran, "gView"), "Id", f.Id);
                Assert.Empty(Yanitla(() => Tikla(ekran, "bDonemEkle_Click"), d => DonemGir(d, "2027")));
                // Adding a period builds both its tables and its views, each named with the firm
                // Id and the period code.
                Assert.True(Var($"F{f.Id}_2027_Stok_Hareket_Baslik") && Gorunum($"V{f.Id}_2027_Cari_Hareket"));

                Odakla(donem, "DonemAdi", "2027");
                Tikla(ekran, "bAktifDonem_Click");
                // bAktifDonem_Click stores the focused period's code as the firm's DonemKodu.
                Assert.Equal("2027", cek.Get_Firma("where Id=" + f.Id).Single().DonemKodu);

                // The period's Kambiyo table is replaced by one with only two columns, so
                // bDonemDuzenle_Click has missing columns to restore.
                cek.Sql_Sorgu_Run($"DROP TABLE F{f.Id}_2027_Kambiyo; CREATE TABLE F{f.Id}_2027_Kambiyo (Id int IDENTITY(1,1) PRIMARY KEY, CariId int)");
                Odakla(donem, "DonemAdi", "2027");
                Assert.Equal(new[] { "Dönem Tabloları başarı ile güncellendi" }, Yanitla(() => Tikla(ekran, "bDonemDuzenle_Click")));
                // The update added the Tutar column back to the reduced table.
                Assert.Contains(Sema.Get_Tablo($"F{f.Id}_2027_Kambiyo"), k => k.KOLON_NAME == "Tutar");

                Odakla(donem, "DonemAdi", "2027");
                Assert.Equal("Tablolar başarı ile kaldırıldı.", Yanitla(() => Tikla(ekran, "bDonemSil_Click")).Last());
                // Deleting one period drops only that period's tables; the firm's first period and
                // its tables stay.
                Assert.Equal(new[] { "2026" }, cek.Get_Donem(f.Id).Select(d => d.DonemKodu));
                Assert.False(Var($"F{f.Id}_2027_Stok_Hareket") || Var($"F{f.Id}_2027_Kambiyo"));
                Assert.True(Var($"F{f.Id}_2026_Stok_Hareket"));
            }
        }
    }
}
