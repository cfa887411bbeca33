/*
 * Checks the Teknik program's login, its main window, the job board and the pending services list,
 * each against a new firm from Vt.Firma. The tests drive private handlers and grid fields by name
 * through the Ekran helpers Tikla and Alan. Belge inserts a customer and a service document. Ana
 * creates the main window the same way the login leaves it, in Teknik.Controllers.Base.bForm, and
 * the tests then reach the child windows through other Base fields (fHome, fService,
 * fCustomerPage). The window tests close the main window at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Model;
using Teknik.Views;
using Teknik.Views.Service;
using Xunit;
using static Tests.Ekran;

namespace Tests
{
    /// <summary>005: login, the job board (HomePage), the pending services (PendingService).</summary>
    public class TeknikTests
    {
        readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;


        /// <summary>A customer and a service document with the given status in the current firm.</summary>
        int Belge(int durum, out int cariId)
        {
            // The fixed code M1 does not clash between tests, because each test works in a new
            // firm's tables.
            cariId = cek.Sql_Run(new Cari_Kart { Id = -1, Kodu = "M1", Adi = "Ayşe Yılmaz", Mobil = "05321112233", Para_Birimi = 1, Durum = true, KayitTarihi = DateTime.Now }, "I");
            return cek.Sql_Run(new ServisBelge { Id = -1, CariId = cariId, IslemNo = "TS0001", Tarih = DateTime.Today, Aciklama = "Ekran kırık", DurumId = durum, Toplam = 150 }, "I");
        }

        /// <summary>The main window as the login opens it; it opens the job board.</summary>
        static BaseForm Ana()
        {
            // bForm is assigned before Show, so code that reaches the main window through Base
            // finds this instance.
            Teknik.Controllers.Base.bForm = new BaseForm();
            Teknik.Controllers.Base.bForm.Show();
            return Teknik.Controllers.Base.bForm;
        }

        [Fact]
        public void Login_refuses_a_wrong_password_and_opens_the_main_window_with_the_right_one()
        {
            var firma = Vt.Firma();
            // The user code includes the firm Id, so users made by earlier tests do not clash.
            var k = new Sys_Kullanici { Id = -1, KullaniciKodu = "TEKNIK" + firma.Id, Sifre = cek.Isle_Sifrele("1234"), Adi = "Usta", Soyadi = "", Yetki = "", SonOturum = DateTime.Now };
            k.Id = cek.Sql_Run(k, "I");
            // FirmaId is reset to -1 so the test can see that a failed login leaves it unset.
            CekirdekLib.CekirdekLib.FirmaId = -1;
            var giris = new LoginForm();
            giris.Show();
            giris.tKullanici.EditValue = k.Id;
            giris.tFirma.EditValue = firma.Id;
            giris.tSifre.Text = "12345";
            // A wrong password reports one message and selects no firm.
            Assert.Single(Mesajlar(() => giris.bGiris_Click(null, EventArgs.Empty)));
            Assert.Equal(-1, CekirdekLib.CekirdekLib.FirmaId);

            giris.tSifre.Text = "1234";
            Assert.Empty(Mesajlar(() => giris.bGiris_Click(null, EventArgs.Empty)));
            Assert.Equal(k.Id, Teknik.Program.UserId);
            Assert.Equal(firma.Id, Teknik.Program.Firm.Id);
            // Donem is the period that Vt.Firma made active.
            Assert.Equal((firma.Id, "2026", k.Id), (CekirdekLib.CekirdekLib.FirmaId, CekirdekLib.CekirdekLib.Donem, CekirdekLib.CekirdekLib.KullaniciId));
            Assert.Equal((k.Id, firma.Id), (Teknik.Properties.Settings.Default.KullaniciId, Teknik.Properties.Settings.Default.FirmaId));
            var ana = Teknik.Controllers.Base.bForm;
            // After login the main window is an MDI container hosting fHome, and the login form is
            // hidden.
            Assert.True(ana.Visible && ana.IsMdiContainer && !giris.Visible);
            Assert.Same(ana, Teknik.Controllers.Base.fHome.MdiParent);
            ana.Close();
            // Closing the main window also disposes the hidden login form.
            Assert.True(giris.IsDisposed);
        }

        [Fact]
        public void Job_board_lists_the_documents_and_its_status_menu_writes_the_new_status()
        {
            Vt.Firma();
            int id = Belge(1, out int cariId);
            var ana = Ana();
            var f = Teknik.Controllers.Base.fHome;
            // Calls the refresh tick directly so Veri fills without waiting for the timer.
            Tikla(f, "timer1_Tick");
            var gView = Alan<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gView");
            // The grid row handle is taken as the document's position in Veri.
            gView.FocusedRowHandle = f.Veri.FindIndex(s => s.Id == id);
            Assert.Equal("05321112233", gView.GetFocusedRowCellValue(Alan<DevExpress.XtraGrid.Columns.GridColumn>(f, "colsuccessPhone")));
            // The completed menu item is passed as the sender; the handler writes status 6 and
            // refreshes the row's status text.
            Tikla(f, "Islem_Yap_Click", Alan<ToolStripMenuItem>(f, "IslemTamamlandi"));
            Assert.Equal(6, cek.Get_Servis_Belge("where Id=" + id).Single().DurumId);
            Assert.Equal("İşlem Tamamlandı", f.Veri.Single(s => s.Id == id).Durum);

            // Opens the customer page for the focused row's customer.
            Tikla(f, "bMusteriBilgiDuzenle_Click");
            Assert.Equal(cariId, Teknik.Controllers.Base.fCustomerPage.Id);
            ana.Close();
        }

        [Fact]
        public void Pending_services_list_the_open_documents_and_the_status_menu_writes_the_new_status()
        {
            Vt.Firma();
            int id = Belge(0, out _);
            var ana = Ana();
            // The pending button opens fService, which the test reads through Base.
            ana.bBekleyen.PerformClick();
            var f = Teknik.Controllers.Base.fService;
            Tikla(f, "timer1_Tick");
            var grid = Alan<DevExpress.XtraGrid.Views.Grid.GridView>(f, "gridDoc");
            grid.FocusedRowHandle = f.Veri.FindIndex(s => s.Id == id);
            // The waiting-for-parts item writes status 2.
            Tikla(f, "ChangeStatus_Click", Alan<ToolStripMenuItem>(f, "ParcaBekliyor"));
            Assert.Equal(2, cek.Get_Servis_Belge("where Id=" + id).Single().DurumId);
            Assert.Equal("Parça Bekliyor", f.Veri.Single(s => s.Id == id).Durum);
            ana.Close();
        }
    }
}
