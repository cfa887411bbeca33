/*
 * Drives the head-office transfer form end to end. Each test creates the head-office database
 * once, writes the settings file the form reads, inserts local documents and opens the form on a
 * chosen firm. It then pumps the message loop until the form's timer-driven pass has run, and
 * checks the lock flags, the transfer mapping rows and the rows written into the head-office
 * database. The static fields are shared across tests, so every Ac must be paired with a Kapat to
 * restore the registry firm choice.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ArkaOfisVeriTransfer;
using CekirdekLib;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Microsoft.Win32;
using Model;
using Xunit;

namespace Tests
{
    /// <summary>003's Form1 sending the local firm's unlocked documents to the head office (a second database, config.ini [ArkaOfis]).</summary>
    public class ArkaOfisTests
    {
        /// <summary>
        /// One core-library instance shared by every test; all local and head-office queries go
        /// through it.
        /// </summary>
        static readonly CekirdekLib.CekirdekLib cek = Vt.Ceki;
        /// <summary>
        /// A value of -1 means the head office has not been prepared yet; Merkez fills it once and
        /// Ayar writes it into the settings file.
        /// </summary>
        static int merkezFirma = -1;
        /// <summary>
        /// Null means there is nothing to restore; Ac records the registry firm only when this is
        /// null, and Kapat clears it again.
        /// </summary>
        static string oncekiFirma;

        /// <summary>The head office: database MERKEZ on the same stand-in, with its own firm and active period.</summary>
        static void Merkez()
        {
            // Makes head-office preparation a one-time step per process, since the database and
            // its firm persist between tests.
            if (merkezFirma > 0) return;
            Vt.Hazirla();
            // The connection file is edited as plain text; if it does not contain the exact
            // "Vt=TEST" entry, nothing is replaced and preparation runs against the usual
            // database.
            string yol = Path.Combine(Application.StartupPath, "db_config.ini"), eski = File.ReadAllText(yol);
            // Pointing the connection at MERKEZ makes the system-table setup and Vt.Firma create
            // the head-office firm and period in that database.
            File.WriteAllText(yol, eski.Replace("Vt=TEST", "Vt=MERKEZ"));
            // The finally block restores the original connection text even if setup throws, so
            // later local queries still reach the local database.
            try { Ayarlar.Program.Sql.Set_Tablo_Duzenle(Ayarlar.Program.Sql.Set_Sistem_Tablosu()); merkezFirma = Vt.Firma().Id; }
            finally { File.WriteAllText(yol, eski); }
        }

        /// <summary>
        /// Writes the config.ini the form reads: [ArkaOfis] holds the head-office connection and
        /// firm, and [Satis_Ekrani] holds the terminal mode and POS number. A port below zero means
        /// SQLSTUB_PORT from the environment, falling back to 14330 when it is unset.
        /// </summary>
        static void Ayar(string terminalModu = "1", int port = -1)
        {
            // The settings folder is built by replacing "Temp" in the temp path; CreateDirectory
            // does nothing if the folder already exists.
            string klasor = Path.GetTempPath().Replace("Temp", "Dornedex Yazilim");
            Directory.CreateDirectory(klasor);
            if (port < 0) port = int.Parse(Environment.GetEnvironmentVariable("SQLSTUB_PORT") ?? "14330");
            // ArkaOfisFirmaId comes from merkezFirma, so Merkez must run before this or the form
            // gets -1; PosNo SUBE7 is later expected in the head-office header's Belge_Ok2.
            File.WriteAllText(Path.Combine(klasor, "config.ini"), $"[ArkaOfis]\nSunucu=127.0.0.1\nPort={port}\nVt=MERKEZ\nKullanici=sa\nSifre=eA==\n"
                + $"ArkaOfisFirmaId={merkezFirma}\n[Satis_Ekrani]\nTerminalModu={terminalModu}\nPosNo=SUBE7\nSatis_DepoId=1\n");
        }

        /// <summary>A local stock document with two lines, linked to an account document with one line.</summary>
        static (int st, int ch) Belgeler(int f)
        {
            // The account header is inserted first because the stock header stores its id in
            // Cari_BelgeId. BelgeNo carries the firm id so head-office queries find only this
            // firm's documents.
            int ch = cek.Sql_Run(new Tab_Cari_Hareket_Baslik { Id = -1, CariId = 1, GC_Kodu = "G", BelgeNo = "TAH-" + f, Izahat = "Tahsilat", Belge_Tarihi = DateTime.Today, Belge_Duzenleme_Tarihi = DateTime.Now, BelgeToplam = 150, Para_Birimi = 1, Doviz_Kuru = 1 }, "I", f);
            cek.Sql_Run(new Tab_Cari_Hareket { Id = -1, BelgeId = ch, KasaId = 1, Islem = "Nakit", Tutar = 150, Vade_Tarihi = DateTime.Today }, "I", f);
            int st = cek.Sql_Run(new Tab_Stok_Hareket_Baslik { Id = -1, Cari_Id = 1, BelgeNo = "FTR-" + f, Izahat = "Satış", Belge_Tarihi = DateTime.Today, Sevk_Tarihi = DateTime.Today, OdemeGunu = DateTime.Today, Belge_Duzenleme_Tarihi = DateTime.Now, GC_Kodu = "C", BelgeToplam = 150, Para_Birimi = 1, Doviz_Kuru = 1, Cari_BelgeId = ch }, "I", f);
            // Two lines of 75 each add up to the header total of 150; the head office is later
            // expected to hold exactly these two lines.
            foreach (var ad in new[] { "Çay", "Şeker" })
                cek.Sql_Run(new Model.Tab_Stok_Hareket { Id = -1, BelgeId = st, Stk_Id = 1, Stk_Kodu = ad, Stk_Adi = ad, Miktar = 1, BirimFiyati = 75, Tutar = 75, BirimId = 1 }, "I", f);
            return (st, ch);
        }

        /// <summary>Opens Form1 as Program.Main does, on the firm chosen in the window (RegKullanici "FirmaId", given back by Kapat), with its own queue.</summary>
        static Form1 Ac(int f)
        {
            // Makes sure the Run key exists for the form's start-with-Windows switch; the returned
            // handle is closed at once.
            Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run").Dispose();
            // The ?? keeps the value saved by the first Ac when a second form is opened before
            // Kapat, so the value from before the test is what gets restored.
            oncekiFirma = oncekiFirma ?? cek.RegKullanici("FirmaId", "-1");
            cek.RegKullanici("FirmaId", f.ToString(), true);
            // Resets the form's static queue counter so a count left by an earlier form does not
            // carry into this one.
            Form1.AktarilacakVeriMiktari = 0;
            var form = new Form1();
            // Showing the form runs its load step, which reads the registry firm written just
            // above.
            form.Show();
            return form;
        }

        /// <summary>
        /// Polls every 200 ms, calling DoEvents so WinForms timers and handlers run on this thread.
        /// It returns a final check rather than a timeout flag, so a condition met right at the
        /// deadline still passes. Bekle(() =&gt; false, n) serves as a plain n-second pump.
        /// </summary>
        static bool Bekle(Func<bool> kosul, int saniye)
        {
            var son = DateTime.Now.AddSeconds(saniye);
            while (!kosul() && DateTime.Now < son) { Application.DoEvents(); Thread.Sleep(200); }
            return kosul();
        }

        static void Kapat(Form1 form)
        {
            // Stopping the timer and pumping two seconds lets a pass already in progress finish
            // before the form is disposed.
            Form1.timer_enable = false;
            Bekle(() => false, 2);
            form.Dispose();
            // Restores the firm choice recorded by the first Ac, then clears it so the next Ac
            // records afresh.
            cek.RegKullanici("FirmaId", oncekiFirma, true);
            oncekiFirma = null;
        }

        /// <summary>
        /// Returns the first cell of the first row as an int; vt names the target database, and an
        /// empty string means the local one.
        /// </summary>
        static int Sayi(string sql, string vt = "") => Convert.ToInt32(cek.Sql_Tablo_Getir(sql, vt).Rows[0][0]);
        /// <summary>
        /// Period tables are named F{firm}_2026_{table}; Aktarim_Kilit=1 is the lock set on a
        /// document once it has been sent.
        /// </summary>
        static bool Kilitli(int f, string tablo, int id) => Sayi($"SELECT COUNT(*) FROM F{f}_2026_{tablo} WHERE Id={id} AND Aktarim_Kilit=1") == 1;
        /// <summary>
        /// Single() also asserts that the form has exactly one grid; its main view lists the
        /// documents still waiting to be sent.
        /// </summary>
        static GridView Liste(Form1 form) => (GridView)form.Controls.OfType<GridControl>().Single().MainView;

        [Fact]
        public void Documents_reach_the_head_office_once_with_lines_mapping_and_lock()
        {
            // Merkez must come first so the settings file carries the real head-office firm id.
            Merkez(); Ayar();
            int f = Vt.Firma().Id, m = merkezFirma;
            var (st, ch) = Belgeler(f);
            var form = Ac(f);
            try
            {
                // Waits up to 30 seconds for both linked headers to be locked, meaning they were
                // sent.
                Assert.True(Bekle(() => Kilitli(f, "Stok_Hareket_Baslik", st) && Kilitli(f, "Cari_Hareket_Baslik", ch), 30));
                // Three more seconds give a further timer pass a chance to run; the Single() below
                // then shows the documents were not sent twice.
                Bekle(() => false, 3);
                var vt = cek.Get_Veri_Transfer(f).Single();
                // One mapping row pairs the local stock and account header ids.
                Assert.Equal(new[] { st, ch }, new[] { vt.ST_BelgeId, vt.CH_BelgeId });
                // The remote stock header must point at the remote account header and carry the
                // POS number from the settings file.
                Assert.Equal(1, Sayi($"SELECT COUNT(*) FROM F{m}_2026_Stok_Hareket_Baslik WHERE BelgeNo='FTR-{f}' AND Id={vt.Uzak_ST_BelgeId} AND Cari_BelgeId={vt.Uzak_CH_BelgeId} AND Belge_Ok2='SUBE7'", "MERKEZ"));
                Assert.Equal(2, Sayi($"SELECT COUNT(*) FROM F{m}_2026_Stok_Hareket WHERE BelgeId={vt.Uzak_ST_BelgeId}", "MERKEZ"));
                Assert.Equal(1, Sayi($"SELECT COUNT(*) FROM F{m}_2026_Cari_Hareket_Baslik WHERE Belge_No='TAH-{f}'", "MERKEZ"));
                Assert.Equal(1, Sayi($"SELECT COUNT(*) FROM F{m}_2026_Cari_Hareket WHERE BelgeId={vt.Uzak_CH_BelgeId} AND Tutar=150", "MERKEZ"));
                // Once everything is sent, the pending list is empty and the only label shows the
                // connected state.
                Assert.Equal(0, Liste(form).RowCount);
                Assert.Equal("Bağlı", form.Controls.OfType<DevExpress.XtraEditors.LabelControl>().Single().Text);
            }
            finally { Kapat(form); }
        }

        [Fact]
        public void Nothing_is_sent_outside_terminal_mode_or_when_the_port_is_closed()
        {
            Merkez();
            int f = Vt.Firma().Id;
            var (st, ch) = Belgeler(f);
            // Binding to port 0 lets the OS pick a free port; stopping the listener leaves a port
            // on which nothing accepts connections.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start(); int kapali = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            // Two cases: terminal mode 0 with the usual port, and terminal mode 1 with the closed
            // port.
            foreach (var (modu, port) in new[] { ("0", -1), ("1", kapali) })
            {
                Ayar(modu, port);
                var form = Ac(f);
                try
                {
                    // Both headers must show up as pending, and still be two rows three seconds
                    // later: they are listed but not sent.
                    Assert.True(Bekle(() => Liste(form).RowCount == 2, 10));
                    Bekle(() => false, 3);
                    Assert.Equal(2, Liste(form).RowCount);
                }
                finally { Kapat(form); }
            }
            // After both cases, nothing is locked locally, nothing reached the head office and no
            // mapping row was written.
            Assert.False(Kilitli(f, "Stok_Hareket_Baslik", st) || Kilitli(f, "Cari_Hareket_Baslik", ch));
            Assert.Equal(0, Sayi($"SELECT COUNT(*) FROM F{merkezFirma}_2026_Stok_Hareket_Baslik WHERE BelgeNo='FTR-{f}'", "MERKEZ"));
            Assert.Empty(cek.Get_Veri_Transfer(f));
        }

        [Fact]
        public void Firm_choice_and_start_with_Windows_are_kept_and_the_tray_hides_and_shows_the_window()
        {
            Merkez(); Ayar("0");
            // The start-with-Windows entry is a value under the current user's Run key, named
            // after the form's assembly.
            string run = "Software\\Microsoft\\Windows\\CurrentVersion\\Run", ad = typeof(Form1).Assembly.GetName().Name;
            // Returns null when the value is absent, which is how the switched-off state is
            // checked.
            Func<object> deger = () => { using (var k = Registry.CurrentUser.OpenSubKey(run)) return k.GetValue(ad); };
            int f = Vt.Firma().Id;
            Form1 form = Ac(f), ikinci = null;
            try
            {
                Assert.True(Bekle(() => form.Visible, 5));
                Bekle(() => false, 1);
                // Finds the only toggle switch inside the form's only panel control.
                var toggle = form.Controls.OfType<DevExpress.XtraEditors.PanelControl>().Single().Controls.OfType<DevExpress.XtraEditors.ToggleSwitch>().Single();
                toggle.IsOn = true;
                // Switching on writes the quoted executable path.
                Assert.Equal("\"" + Application.ExecutablePath + "\"", deger());
                // The firm chosen in the window is what the next start reads.
                var tFirma = (DevExpress.XtraEditors.LookUpEdit)typeof(Form1).GetField("tFirma", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                // Clearing the editor and setting the registry to -1 means the assertion below
                // passes only if choosing a firm writes it again.
                tFirma.EditValue = null;
                cek.RegKullanici("FirmaId", "-1", true);
                ((ComboBox)tFirma.Controls[0]).SelectedIndex = cek.Get_Firma().FindIndex(s => s.Id == f);
                // The registry now holds the chosen firm, which the next start reads.
                Assert.Equal(f.ToString(), cek.RegKullanici("FirmaId", "-1"));
                // A second form opened while the first is running is expected to end up hidden
                // within five seconds.
                ikinci = Ac(f);
                Assert.True(Bekle(() => !ikinci.Visible, 5));
                // Switching off removes the Run value.
                toggle.IsOn = false;
                Assert.Null(deger());
                // Close leaves the form existing but hidden, so the tray item can show it again.
                form.Close();
                Assert.False(form.Visible);
                ((DevExpress.XtraBars.BarItem)typeof(Form1).GetField("bShow", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).PerformClick();
                // The tray menu's show item makes the form visible again.
                Assert.True(form.Visible);
            }
            finally
            {
                // DeleteValue with false does not throw when the value is already gone, so cleanup
                // works whichever step failed.
                using (var k = Registry.CurrentUser.OpenSubKey(run, true)) k.DeleteValue(ad, false);
                // Only the first form goes through Kapat, so the registry firm is restored once;
                // the second is just disposed.
                Kapat(form); ikinci?.Dispose();
            }
        }

        [Fact]
        public void Invoices_without_an_account_document_keep_their_own_mapping()
        {
            Merkez(); Ayar();
            int f = Vt.Firma().Id;
            // Two stock headers are created with no account document set.
            var st = new[] { 1, 2 }.Select(n => cek.Sql_Run(new Tab_Stok_Hareket_Baslik { Id = -1, Cari_Id = 1, BelgeNo = "FTR" + n, Belge_Tarihi = DateTime.Today, GC_Kodu = "C" }, "I", f)).ToArray();
            var form = Ac(f);
            try { Assert.True(Bekle(() => st.All(s => Kilitli(f, "Stok_Hareket_Baslik", s)), 30)); }
            finally { Kapat(form); }
            var vt = cek.Get_Veri_Transfer(f);
            // Each invoice gets its own mapping row.
            Assert.Equal(st, vt.Select(s => s.ST_BelgeId).OrderBy(s => s));
            // Two distinct remote ids show the invoices were not merged into one remote document.
            Assert.Equal(2, vt.Select(s => s.Uzak_ST_BelgeId).Distinct().Count());
        }

        [Fact]
        public void An_already_sent_account_document_only_gets_its_invoice_link()
        {
            Merkez(); Ayar();
            int f = Vt.Firma().Id, m = merkezFirma;
            int ch = Belgeler(f).ch;
            // Locking every local stock header leaves the account document as the only thing
            // pending.
            cek.Sql_Sorgu_Run($"UPDATE F{f}_2026_Stok_Hareket_Baslik SET Aktarim_Kilit=1");
            cek.Sql_Sorgu_Run($"INSERT INTO F{m}_2026_Cari_Hareket_Baslik (Belge_No) VALUES ('ESKI-{f}')", "MERKEZ");
            // A remote stock header with Cari_BelgeId -1 has no account link yet.
            cek.Sql_Sorgu_Run($"INSERT INTO F{m}_2026_Stok_Hareket_Baslik (BelgeNo, Cari_BelgeId) VALUES ('ESKI-{f}', -1)", "MERKEZ");
            int uzakCh = Sayi($"SELECT Id FROM F{m}_2026_Cari_Hareket_Baslik WHERE Belge_No='ESKI-{f}'", "MERKEZ");
            int uzakSt = Sayi($"SELECT Id FROM F{m}_2026_Stok_Hareket_Baslik WHERE BelgeNo='ESKI-{f}'", "MERKEZ");
            // The mapping row records the account document as already sent, with uzakCh and uzakSt
            // as its remote ids and no local stock document.
            cek.Sql_Run(new VeriTransfer { Id = -1, ST_BelgeId = -1, CH_BelgeId = ch, Uzak_CH_BelgeId = uzakCh, Uzak_ST_BelgeId = uzakSt, KH_BelgeId = -1, Uzak_KH_BelgeId = -1 }, "I", f);
            // The head-office header count before the pass, used to show no new account header is
            // written.
            int onceki = Sayi($"SELECT COUNT(*) FROM F{m}_2026_Cari_Hareket_Baslik", "MERKEZ");
            var form = Ac(f);
            try
            {
                // Waits for the local account header to be locked and the pending list to empty.
                Assert.True(Bekle(() => Kilitli(f, "Cari_Hareket_Baslik", ch) && Liste(form).RowCount == 0, 20));
                // The only change expected remotely is the stock header now pointing at the
                // existing account header.
                Assert.Equal(uzakCh, Sayi($"SELECT Cari_BelgeId FROM F{m}_2026_Stok_Hareket_Baslik WHERE Id={uzakSt}", "MERKEZ"));
                Assert.Equal(onceki, Sayi($"SELECT COUNT(*) FROM F{m}_2026_Cari_Hareket_Baslik", "MERKEZ"));
                // The existing mapping row is kept, not replaced.
                Assert.Equal(uzakCh, cek.Get_Veri_Transfer(f).Single().Uzak_CH_BelgeId);
            }
            finally { Kapat(form); }
        }

        [Fact]
        public void A_failure_after_the_commit_leaves_the_document_sent()
        {
            Merkez(); Ayar("0");
            int f = Vt.Firma().Id;
            int ch = Belgeler(f).ch;
            // Only the account document stays pending.
            cek.Sql_Sorgu_Run($"UPDATE F{f}_2026_Stok_Hareket_Baslik SET Aktarim_Kilit=1");
            // The mapping row marks the account document as already sent.
            cek.Sql_Run(new VeriTransfer { Id = -1, ST_BelgeId = -1, CH_BelgeId = ch, Uzak_CH_BelgeId = 7, Uzak_ST_BelgeId = 8, KH_BelgeId = -1, Uzak_KH_BelgeId = -1 }, "I", f);
            var form = Ac(f);
            try
            {
                // Listed but not sent (TerminalModu=0); then one pass by hand into a head-office period
                // without tables, so the invoice link written after the commit fails.
                Assert.True(Bekle(() => Liste(form).RowCount == 1, 10));
                // Stops the timer and drains any pass in progress so the manual pass below runs
                // alone.
                Form1.timer_enable = false; Bekle(() => false, 2);
                // Ayar() turns terminal mode back on, and the firm and period are set to the head
                // office with a period whose tables do not exist.
                Ayar(); form.FirmaId = merkezFirma; form.Donem = "1999";
                // Runs one send pass synchronously by invoking the private method through
                // reflection.
                typeof(Form1).GetMethod("Veri_Gonder", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                // The account header is locked even though writing the invoice link failed.
                Assert.True(Kilitli(f, "Cari_Hareket_Baslik", ch));
                // The queue counter is back to zero after the failing pass.
                Assert.Equal(0, Form1.AktarilacakVeriMiktari);
            }
            finally { Kapat(form); }
        }
    }
}
