/*
 * Drives three settings screens by calling their button handlers directly. Each screen sits in a
 * window made by Goster, and Yanitla answers any dialog a handler opens and returns the message
 * texts shown. Results are checked on the screens' grids and by reading back through the core
 * library instance in cek. The constructor runs CfgAc first, so Program.Cfg points at config.ini
 * before any screen loads its settings.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ayarlar.Ekranlar;
using DevExpress.XtraEditors;
using Model;
using Xunit;
using static Tests.Ekran;
using static Tests.AyarlarFirmaTests;

namespace Tests
{
    /// <summary>002's menu screens Kullanici, PersonelPrim and Kisisellestirme through their own handlers.</summary>
    public class AyarlarEkranTests
    {
        readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;
        public AyarlarEkranTests() { CfgAc(); }

        [Fact]
        public void Kullanici_adds_a_user_sets_its_password_edits_and_deletes_it()
        {
            Vt.Hazirla();
            // A code made from the first seven hex digits of a GUID keeps the new user from
            // clashing with rows left by earlier runs on the same database.
            string kod = "K" + Guid.NewGuid().ToString("N").Substring(0, 7);
            var ekran = new Kullanici();
            Sys_Kullanici kayit;
            using (Goster(ekran))
            {
                var v = ekran.gView;
                Assert.Contains("ADMIN", Enumerable.Range(0, v.RowCount).Select(h => v.GetRowCellValue(h, "KullaniciKodu")));
                ekran.bYeni_Click(null, null);
                // bYeni_Click leaves the new blank row focused, so its object can be edited in
                // place before saving.
                var yeni = (Sys_Kullanici)v.GetFocusedRow();
                yeni.KullaniciKodu = kod; yeni.Adi = "Ayşe";
                ekran.bKaydet_Click(null, null);
                // The saved row is found again by its code instead of trusting the focus to have
                // stayed on it; Single fails if the code appears zero or two times.
                v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).Single(h => Equals(v.GetRowCellValue(h, "KullaniciKodu"), kod));
                // Only the password form is filled in and confirmed; the empty result means that
                // setting the password showed no message box.
                Assert.Empty(Yanitla(() => ekran.bSifre_Click(null, null), f =>
                {
                    if (!(f is SifreTanimla s)) return;
                    Alan<TextEdit>(s, "tSifre").Text = "parola";
                    Alan<SimpleButton>(s, "bTamam").PerformClick();
                }));
                kayit = cek.Get_Kullanici().Single(k => k.KullaniciKodu == kod);
                // The stored password must equal Isle_Sifrele of the typed text, not the plain
                // text.
                Assert.Equal(new[] { "Ayşe", cek.Isle_Sifrele("parola") }, new[] { kayit.Adi, kayit.Sifre });

                ((Sys_Kullanici)v.GetFocusedRow()).Soyadi = "Kaya";
                ekran.bKaydet_Click(null, null);
                Assert.Equal("Kaya", cek.Get_Kullanici(kayit.Id).Single().Soyadi);
                v.FocusedRowHandle = Enumerable.Range(0, v.RowCount).Single(h => Equals(v.GetRowCellValue(h, "Id"), kayit.Id));
                // Deleting asks one confirmation that names the user code, and Yanitla answers it
                // with Yes.
                Assert.Equal(new[] { kod + " silinsin mi?" }, Yanitla(() => ekran.bSil_Click(null, null)));
            }
            // This runs after the window is disposed, and the record must be gone from the
            // database.
            Assert.Empty(cek.Get_Kullanici(kayit.Id));
        }

        [Fact]
        public void PersonelPrim_adds_staff_and_computes_their_commission_from_a_sale()
        {
            var f = Vt.Firma();
            var ekran = new PersonelPrim();
            using (Goster(ekran))
            {
                // The firm is chosen before bYeni_Click so that the new staff row is saved under
                // that firm.
                ekran.tFirma.EditValue = f.Id;
                ekran.bYeni_Click(null, null);
                var p = (Tab_Personel)ekran.gView.GetFocusedRow();
                p.Personel_Kodu = "P1"; p.Personel_Adi = "Mehmet"; p.Prim = 10;
                ekran.bKaydet_Click(null, null);
                p = cek.Get_Personel(f.Id).Single();
                // Durum comes back true although the test never sets it.
                Assert.Equal(new object[] { "Mehmet", 10d, true }, new object[] { p.Personel_Adi, p.Prim, p.Durum });
                Assert.Equal("Mehmet", ekran.gView.GetRowCellValue(0, "Personel_Adi"));

                // The sale is written straight into the firm's period tables: a header with a
                // total of 120, and one line of 100 at 20 percent VAT tied to the new staff member
                // by Personel_Id.
                var b = new Tab_Stok_Hareket_Baslik { Id = -1, BelgeNo = "S1", Cari_Id = 1, Belge_Tarihi = DateTime.Today, GC_Kodu = "C", Izahat = "Satış Faturası", KdvDahil = false, BelgeToplam = 120 };
                b.Id = cek.Sql_Run(b, "I", f.Id, "2026");
                cek.Sql_Run(new Tab_Stok_Hareket { Id = -1, BelgeId = b.Id, Stk_Id = 1, Miktar = 1, KdvOrani = 20, BirimFiyati = 100, Tutar = 100, Personel_Id = p.Id }, "I", f.Id, "2026");
                ekran.tBaslangic.DateTime = DateTime.Today.AddDays(-1); ekran.tBitis.DateTime = DateTime.Today;
                ekran.bPrim_Click(null, null);
                var prim = ((List<Personel_Prim>)ekran.gControlPrim.DataSource).Single();
                // Tutar is the header total of 120, and Prim_Tutar 12 is the Prim of 10 taken as a
                // percent of it; rounding to six places absorbs floating-point noise.
                Assert.Equal(new object[] { "Mehmet", 120d, 12d }, new object[] { prim.Personel_Adi, Math.Round(prim.Tutar, 6), Math.Round(prim.Prim_Tutar, 6) });

                Assert.Equal(new[] { "Mehmet silinsin mi?" }, Yanitla(() => ekran.bSil_Click(null, null)));
            }
            Assert.Empty(cek.Get_Personel(f.Id));
        }

        [Fact]
        public void Kisisellestirme_saves_config_ini_settings_that_the_core_reads_back()
        {
            // The existing config.ini text, or null if there is none, is kept so that the finally
            // block can restore the file or delete it.
            string yol = Ayarlar.Program.Cfg.Yol.Replace('\\', '/'), eski = File.Exists(yol) ? File.ReadAllText(yol) : null;
            try
            {
                var degerler = new[] { "127.0.0.1", "14330", "MERKEZ", "sa", "gizli", "3", "1", "7", "2" };
                using (var ekran = new Kisisellestirme())
                using (Goster(ekran))
                {
                    for (int i = 0; i < degerler.Length; i++) ekran.Ayarlar[i].Kutu.Text = degerler[i];
                    Assert.Equal(new[] { "Ayarlar kaydedildi" }, Yanitla(() => ekran.bKaydet_Click(null, null)));
                }
                var csb = new SqlConnectionStringBuilder(cek.Get_Uzak_Baglanti_Cumlesi());
                // The server and port are entered in separate boxes and come back joined as
                // "host,port" in the connection string's DataSource.
                Assert.Equal(new[] { "127.0.0.1,14330", "MERKEZ", "sa", "gizli" }, new[] { csb.DataSource, csb.InitialCatalog, csb.UserID, csb.Password });
                // The last two values are read back from the Satis_Ekrani section under the keys
                // PosNo and Satis_DepoId.
                Assert.Equal(new[] { "7", "2" }, new[] { "PosNo", "Satis_DepoId" }.Select(k => Ayarlar.Program.Cfg.Oku(k, "Satis_Ekrani")));
                // A second screen reads the saved file and must show all nine values unchanged and
                // in the same order.
                using (var ikinci = new Kisisellestirme())
                using (Goster(ikinci))
                    Assert.Equal(degerler, ikinci.Ayarlar.Select(a => a.Kutu.Text));
            }
            finally { if (eski == null) File.Delete(yol); else File.WriteAllText(yol, eski); }
        }
    }
}
