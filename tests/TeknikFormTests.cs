/*
 * Drives the Teknik service forms through their fields and named handlers, then reads the saved
 * rows back through CekirdekLib to check what each form wrote. Every test first calls Belge, which
 * makes a new firm through Vt.Firma and sets Teknik.Program.Firm and UserId before any form is
 * created, so each test starts with empty firm tables. Cari inserts the customer that documents
 * link to. Kapatarak closes dialogs that a handler opens, so the handler can return. The SMS test
 * also posts to a local HTTP server at Taban and reads that server's request log back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using CekirdekLib.Ekranlar;
using Model;
using Newtonsoft.Json.Linq;
using Teknik.Views.Service;
using Xunit;
using static Tests.Ekran;

namespace Tests
{
    /// <summary>005's service forms: intake (AddSupport), work sheet (SupportPage), delivery (DeliveryItem), SMS (SendSms), customer card (CustomerPage).</summary>
    public class TeknikFormTests
    {
        /// <summary>
        /// Shared connection object from Vt.Ceki; every query and insert in these tests goes
        /// through it against the currently selected firm.
        /// </summary>
        readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;
        /// <summary>
        /// Base address of the local HTTP server: the port comes from HTTPSTUB_PORT, or 8099 when
        /// that variable is unset.
        /// </summary>
        static readonly string Taban = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("HTTPSTUB_PORT") ?? "8099");
        /// <summary>
        /// Set by Belge to the first user's Id; the tests expect it as the user or technician Id on
        /// saved rows.
        /// </summary>
        int kul;


        /// <summary>Runs the action while a timer closes the forms it opens that match; returns them.</summary>
        static List<Form> Kapatarak(Func<Form, bool> hangi, Action is_)
        {
            var kapanan = new List<Form>();
            var t = new Timer { Interval = 50 };
            // ToList copies the matches first, because Close removes a form from
            // Application.OpenForms while the loop is still running. A Windows Forms Timer ticks
            // only while messages are pumped, so it reaches forms that is_ shows modally inside
            // their own message loop.
            t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(hangi).ToList()) { kapanan.Add(f); f.Close(); } };
            t.Start();
            // The finally block stops and frees the timer even when is_ throws, so it cannot close
            // forms that later tests open.
            try { is_(); } finally { t.Stop(); t.Dispose(); }
            return kapanan;
        }

        /// <summary>A new firm with the logged-in user; a customer and a service document with the given status.</summary>
        int Belge(int durum, out int cariId, string adi = "Ayşe Yılmaz")
        {
            // Vt.Firma makes a new firm and makes it current in CekirdekLib; Program.Firm and
            // UserId must be set before any form is constructed.
            Teknik.Program.Firm = Vt.Firma();
            Teknik.Program.UserId = kul = cek.Get_Kullanici().First().Id;
            cariId = Cari(adi);
            // Sql_Run with "I" returns the new row's Id. This document takes TS0001, so the next
            // document the intake form numbers becomes TS0002.
            return cek.Sql_Run(new ServisBelge { Id = -1, CariId = cariId, IslemNo = "TS0001", Tarih = DateTime.Today, Aciklama = "Ekran kırık", DurumId = durum }, "I");
        }
        /// <summary>
        /// Kodu takes the first three characters of the name, so a name shorter than three
        /// characters makes Substring throw.
        /// </summary>
        int Cari(string adi) => cek.Sql_Run(new Cari_Kart { Id = -1, Kodu = adi.Substring(0, 3), Adi = adi, Mobil = "05321112233", Para_Birimi = 1, Durum = true, KayitTarihi = DateTime.Now }, "I");

        [Fact]
        public void Intake_adds_the_customer_and_saves_a_numbered_document_with_its_parts_then_prints_it()
        {
            Belge(0, out _);
            // A part card with serial SN-1 already exists, so entering SN-1 on the form reuses it;
            // only SN-2 later gets a new card (P0002).
            cek.Sql_Run(new Servis_Parca_Karti { Id = -1, Kodu = "P0001", SeriNo = "SN-1", Marka = "Samsung", Model = "A52" }, "I");
            var f = new AddSupport();
            f.Show();
            // Saving with no customer selected fails and reports exactly one message.
            Assert.Single(Mesajlar(() => Assert.False(f.Kaydet())));

            f.tAdi.Text = "Ali Veli";
            f.tMobil.Text = "05449998877";
            // Adds a customer from tAdi and tMobil together with a customer card coded M0001, then
            // selects the new customer in tMusteri.
            Tikla(f, "bMusteriEkle_Click");
            int cariId = (int)f.tMusteri.EditValue;
            Assert.Equal(("Ali Veli", "05449998877"), cek.Get_Cari_Kart(CekirdekLib.CekirdekLib.FirmaId, "where Id=" + cariId).Select(c => (c.Adi, c.Mobil)).Single());
            Assert.Equal(("M0001", cariId), cek.Get_MusteriKarti(CekirdekLib.CekirdekLib.FirmaId).Select(s => (s.Kodu, s.CariId)).Single());
            f.tAciklama.Text = "Şarj olmuyor";
            f.tServisTuru.SelectedIndex = 1;
            f.tSeriNo.Text = "SN-1"; f.tKontrol.Text = "Kılıf";
            // First part: its serial matches the existing card, so its line is described with that
            // card's brand, model and code P0001.
            Tikla(f, "bParcaEkle_Click");
            f.tMarka.Text = "Apple"; f.tModel.Text = "iPhone 12"; f.tSeriNo.Text = "SN-2";
            // Second part: a new serial, so a card P0002 is made and its code appears in the line
            // description.
            Tikla(f, "bParcaEkle_Click");
            f.tModel.Text = "Şarj aleti";
            // Third part: the serial and model fields are changed before adding, and the line
            // becomes a plain text line with ParcaId -1 and no card code.
            Tikla(f, "bParcaEkle_Click");

            // Printing saves the document and opens Yazici_Ekrani; Kapatarak closes it and returns
            // it, and Single checks that exactly one opened.
            var yazici = (Yazici_Ekrani)Kapatarak(s => s is Yazici_Ekrani, () => Tikla(f, "bYazdir_Click")).Single();
            Assert.EndsWith("Servis_Formu", yazici.SablonDosyasıYolu);
            Assert.Equal("TS0002", yazici.Veri.Tables["Baslik"].Rows[0]["IslemNo"]);
            // f.Id holds the Id that the save gave the document.
            var b = cek.Get_Servis_Belge("where Id=" + f.Id).Single();
            Assert.Equal((cariId, "TS0002", 0, kul, 1, "Şarj olmuyor"), (b.CariId, b.IslemNo, b.DurumId, b.KullaniciId, b.ServisTuru, b.Aciklama));
            var parcalar = cek.Get_Servis_Parca_Listesi("where BelgeId=" + f.Id).OrderBy(s => s.Id).ToList();
            Assert.Equal(new[] { "Samsung A52 ( P0001 )", "Apple iPhone 12 ( P0002 )", "Şarj aleti" }, parcalar.Select(s => s.Aciklama));
            Assert.Equal(new[] { "SN-1", "SN-2" }, cek.Get_Servis_Parca_Karti().OrderBy(s => s.Id).Select(s => s.SeriNo));
            Assert.Equal(-1, parcalar[2].ParcaId);
            f.Close();

            // The next intake finds the customer by card number and edits the saved document by Id.
            var g = new AddSupport { Id = b.Id };
            g.Show();
            Assert.Equal(3, g.Parcalar.Count);
            g.tMusteri.EditValue = null;
            g.tKartNo.Text = "M0001";
            // Enter in tKartNo looks up the customer card M0001 and selects its customer again.
            Tikla(g, "tKartNo_KeyDown", e: new KeyEventArgs(Keys.Enter));
            Assert.Equal(cariId, g.tMusteri.EditValue);
            // Row 2 is the plain text part; after it is deleted and the form saved, two lines
            // remain and IslemNo stays TS0002, so editing does not renumber the document.
            g.vParca.FocusedRowHandle = 2;
            Tikla(g, "bParcaSil_Click");
            Assert.True(g.Kaydet());
            Assert.Equal(("TS0002", 2), (cek.Get_Servis_Belge("where Id=" + b.Id).Single().IslemNo, cek.Get_Servis_Parca_Listesi("where BelgeId=" + b.Id).Count));
            g.Close();
        }

        /// <summary>
        /// Fills one work line and adds it; the spin editors take decimals, while the stored rows
        /// hold doubles.
        /// </summary>
        static void Satir(SupportPage f, string aciklama, decimal miktar, decimal fiyat)
        {
            f.tSatir.Text = aciklama; f.tMiktar.Value = miktar; f.tFiyat.Value = fiyat;
            Tikla(f, "bEkle_Click");
        }

        [Fact]
        public void Work_sheet_saves_the_work_technician_status_and_lines_with_their_total()
        {
            int id = Belge(1, out int cariId);
            var f = new SupportPage { Id = id };
            f.Show();
            f.tIslemAciklama.Text = "Ekran değişti";
            // Index 6 is saved as DurumId 6.
            f.tDurum.SelectedIndex = 6;
            Satir(f, "Ekran", 1, 1200);
            Satir(f, "İşçilik", 2, 125);
            Tikla(f, "bKaydet_Click");
            var b = cek.Get_Servis_Belge("where Id=" + id).Single();
            // Total worked out: 1 × 1200 + 2 × 125 = 1450.
            Assert.Equal(("Ekran değişti", kul, 6, 1450d), (b.IslemAciklama, b.ServisKullaniciId, b.DurumId, b.Toplam));
            // Each line is expected to carry the first unit definition as its unit, plus the
            // document's customer and the logged-in user.
            int adet = cek.Get_Birim_Tanimlari().First().Id;
            Assert.Equal(new[] { ("Ekran", 1d, 1200d, 1200d), ("İşçilik", 2d, 125d, 250d) },
                cek.Get_Servis_Belge_Hareket("where BelgeId=" + id).OrderBy(h => h.Id).Select(h => (h.Aciklama, h.Miktar, h.BirimFiyati, h.Tutar)));
            Assert.All(cek.Get_Servis_Belge_Hareket("where BelgeId=" + id), h => Assert.Equal((adet, cariId, kul), (h.BirimId, h.CariId, h.ServisKullaniciId)));
        }

        [Fact]
        public void Work_sheet_total_stays_the_sum_of_its_lines_when_one_is_removed()
        {
            int id = Belge(1, out int cariId);
            // Two lines of 100 and 40 are inserted directly, and the document's own Toplam is left
            // unset.
            foreach (var t in new[] { 100d, 40d })
                cek.Sql_Run(new ServisBelgeHareket { Id = -1, BelgeId = id, CariId = cariId, Aciklama = "Satır", Miktar = 1, BirimFiyati = t, Tutar = t }, "I");
            var f = new SupportPage { Id = id };
            f.Show();
            // The form shows 140, so it sums the lines on load instead of reading the document's
            // total.
            Assert.Equal(140d, f.Toplam);
            f.vHareket.FocusedRowHandle = 0;
            // Row 0 is the 100 line; after deleting it and adding 3 × 2.5 = 7.5, the lines are 40
            // and 7.5 and the saved total is 47.5.
            Tikla(f, "bSil_Click");
            Satir(f, "Vida", 3, 2.5m);
            Tikla(f, "bKaydet_Click");
            var satirlar = cek.Get_Servis_Belge_Hareket("where BelgeId=" + id);
            Assert.Equal(new[] { 40d, 7.5d }, satirlar.Select(h => h.Tutar).OrderByDescending(s => s));
            Assert.Equal(47.5d, cek.Get_Servis_Belge("where Id=" + id).Single().Toplam);
        }

        [Fact]
        public void Delivery_records_who_received_it_and_sets_the_status_to_delivered()
        {
            // The document starts at status 6, the value the job board's completed item writes.
            int id = Belge(6, out int cariId);
            var f = new DeliveryItem { Id = id };
            f.Show();
            // The receiver field starts as the customer's name.
            Assert.Equal("Ayşe Yılmaz", f.tTeslimAlan.Text);
            f.tTeslimAlan.Text = "Mehmet Yılmaz";
            Tikla(f, "bTeslimEt_Click");
            var t = cek.Get_Servis_Tamamlanan("where BelgeId=" + id).Single();
            // Donem is the period that Vt.Firma made active.
            Assert.Equal(("Mehmet Yılmaz", cariId, kul, "2026"), (t.TeslimAlan, t.CariId, t.KullaniciId, t.Donem));
            Assert.Equal(DeliveryItem.TeslimEdildi, cek.Get_Servis_Belge("where Id=" + id).Single().DurumId);
            // After delivery the document no longer shows in the GetServiceSQL(0, 6) listing, but
            // it does show, with its status text, in GetServiceSQL(0, 10, cariId).
            Assert.DoesNotContain(cek.GetServiceSQL(0, 6), s => s.Id == id);
            Assert.Equal("Teslim Edildi", cek.GetServiceSQL(0, 10, cariId).Single().Durum);
        }

        [Fact]
        public void Sms_goes_to_the_panel_and_is_kept_with_the_panel_answer()
        {
            int id = Belge(6, out int cariId);
            // Data folder from HTTPSTUB_DATA, or the temp folder; the account line is appended
            // only when it is missing, so repeated runs do not duplicate it.
            string veri = Environment.GetEnvironmentVariable("HTTPSTUB_DATA") ?? Path.GetTempPath(), hesap = Path.Combine(veri, "credentials.txt");
            Directory.CreateDirectory(veri);
            if (!File.Exists(hesap) || !File.ReadAllLines(hesap).Contains("sms teknik gizli")) File.AppendAllText(hesap, "\nsms teknik gizli\n");
            Teknik.Controllers.Sms.SendSmsUrl = Taban + "/xmlapi/sendsms";
            Teknik.Properties.Settings.Default.SmsKullanici = "teknik";
            // The password is stored through Uzantilar.Sifrele, the same form the settings keep it
            // in.
            Teknik.Properties.Settings.Default.SmsSifre = Teknik.Uzantilar.Sifrele("gizli");
            // The template text contains & and +, and the later asserts check that both reach the
            // panel unchanged.
            int sablon = cek.Sql_Run(new MesajSablonu { Id = -1, SablonAdi = "Hazır", Sablon = "Cihazınız hazır: ekran & pil, 1+1 yıl garanti." }, "I");

            var f = new SendSms { DocId = id };
            f.Show();
            Assert.Equal("05321112233", f.tNumara.Text);
            f.tSablon.EditValue = sablon;
            Assert.Equal("Cihazınız hazır: ekran & pil, 1+1 yıl garanti.", f.tMesaj.Text);
            // A successful send reports no message.
            Assert.Empty(Mesajlar(() => Tikla(f, "bGonder_Click")));
            // Reads the last line of the server's JSON-lines log, which holds the request this
            // send made.
            var kayit = JObject.Parse(new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(Taban + "/_log/sms.jsonl").Trim().Split('\n').Last());
            // The originator is the firm name that Vt.Firma gave the firm.
            Assert.Equal(("teknik", "Cihazınız hazır: ekran & pil, 1+1 yıl garanti.", "05321112233", "Test Firması"), ((string)kayit["username"], (string)kayit["text"], (string)kayit["receivers"][0], (string)kayit["originator"]));
            var m = cek.Get_Servis_Giden_Mesajlar("where CariId=" + cariId).Single();
            Assert.Equal((true, "Cihazınız hazır: ekran & pil, 1+1 yıl garanti.", kul), (m.Gonderildi, m.Mesaj, m.KullaniciId));

            // The panel refuses a wrong password: the message is kept as not sent and the user is told.
            Teknik.Properties.Settings.Default.SmsSifre = Teknik.Uzantilar.Sifrele("yanlis");
            var g = new SendSms { DocId = id };
            g.Show();
            g.tMesaj.Text = "İkinci";
            // The refused send reports one message, and its row is saved with Gonderildi false.
            Assert.Single(Mesajlar(() => Tikla(g, "bGonder_Click")));
            Assert.False(cek.Get_Servis_Giden_Mesajlar("where CariId=" + cariId).Single(s => s.Mesaj == "İkinci").Gonderildi);
            g.Close();
        }

        [Fact]
        public void Customer_card_lists_the_customers_jobs_of_every_status_and_messages()
        {
            // The customer's only job is already delivered; the card should still list it.
            int id = Belge(DeliveryItem.TeslimEdildi, out int cariId);
            int diger = Cari("Veli Kaya");
            // A second customer with an open job and no messages, used to check that the lists
            // follow the selected customer.
            cek.Sql_Run(new ServisBelge { Id = -1, CariId = diger, IslemNo = "TS0002", Tarih = DateTime.Today, Aciklama = "Açılmıyor", DurumId = 0 }, "I");
            cek.Sql_Run(new ServisGidenMesajlar { Id = -1, CariId = cariId, Gonderildi = true, MesajTarihi = DateTime.Now, KullaniciId = kul, Mesaj = "Hazır" }, "I");
            var f = new CustomerPage { Id = cariId };
            f.Show();
            Assert.Contains("05321112233", f.lKart.Text);
            Assert.Equal(new[] { ("TS0001", "Teslim Edildi") }, f.Isler.Select(s => (s.IslemNo, s.Durum)));
            Assert.Equal("Hazır", f.Mesajlar.Single().Mesaj);
            // Changing tMusteri reloads both lists for that customer.
            f.tMusteri.EditValue = diger;
            Assert.Equal(new[] { "TS0002" }, f.Isler.Select(s => s.IslemNo));
            Assert.Empty(f.Mesajlar);
            f.Close();
        }
    }
}
