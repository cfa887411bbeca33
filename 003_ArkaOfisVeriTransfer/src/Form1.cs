/*
 * Runs a tray-resident loop that copies locally recorded invoices and account documents to a
 * remote back-office SQL Server database, one document per pass. On load the form starts a
 * BackgroundWorker, whose Run starts a background thread. On each pass that thread refills the
 * grid-bound Veri queue from the local database when it is empty, probes the remote host and port
 * read from config.ini, loads the remote firm id, active period and branch code once, and sends
 * the head of the queue. Sending runs one batch that inserts a header and its lines into remote
 * tables named F{FirmaId}_{Donem}_..., reads back the new id, commits, stores the local-to-remote
 * id link and locks the local header. The static baglanti_yok flag, written by the loop, is shown
 * by a UI timer as a status label, and closing the window only hides it to the notification icon
 * unless exit was chosen.
 */
using CekirdekLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace ArkaOfisVeriTransfer
{
    public partial class Form1 : XtraForm
    {
        /// <summary>
        /// Settings read from config.ini: the remote host and port, firm id, branch code and depot
        /// id. Created in Form1_Load before the worker starts, because the loop reads it on its
        /// first pass.
        /// </summary>
        public CekirdekLib.CekirdekLib.IniFile Cfg;
        /// <summary>
        /// This form's own CekirdekLib instance; it loads the firm list, the pending queue and the
        /// remote period query. Veri_Gonder and the two send methods use both this instance and
        /// Program.Ceki.
        /// </summary>
        public CekirdekLib.CekirdekLib Ceki = new CekirdekLib.CekirdekLib();

        /// <summary>
        /// Queue of pending documents, bound to the grid. Veri_Gonder sends only Veri[0], removes
        /// it once it has been sent, and a new load happens only when the queue is empty.
        /// </summary>
        private List<TRANSFER_VERI> Veri = new List<TRANSFER_VERI>();
        /// <summary>
        /// Ids of account documents sent during this run, kept in memory only. The Cari branch
        /// skips any id listed here.
        /// </summary>
        private List<int> AktarilanCariHareket = new List<int>();
        /// <summary>
        /// Remote firm id used in the remote table names F{FirmaId}_{Donem}_...; it stays -1 until
        /// Uzak_Veritabani_Bilgileri_Getir reads it.
        /// </summary>
        public int FirmaId = -1;
        /// <summary>
        /// Depot id written into every remote invoice header and line in place of the local one; it
        /// is reloaded from config along with the period.
        /// </summary>
        public int DepoId = 1;
        public int timersay = 0;
        /// <summary>
        /// Remote active period code. Empty means it is not loaded yet: Run then asks for it on
        /// each pass and sends nothing until it is set.
        /// </summary>
        public string Donem = "";
        public string SubeKodu = "";

        /// <summary>
        /// Set on the first Shown event. Until then, toggle changes come from code, and the Toggled
        /// handler leaves the registry alone.
        /// </summary>
        private bool Acilis = false;
        /// <summary>
        /// Written by the worker thread in Veri_Gonder and read by timer1_Tick on the UI thread. It
        /// starts true, so the label reads "no connection" until the first successful open.
        /// </summary>
        public static bool baglanti_yok = true;
        /// <summary>
        /// True when a Run-key value for this product existed at load; Form1_Shown then starts the
        /// form hidden in the tray.
        /// </summary>
        private bool sistem_ex = false;
        public static bool timer_enable = false;
        /// <summary>
        /// Only the exit menu item and the KAPAT button set this. Without it, FormClosing turns a
        /// close into hiding.
        /// </summary>
        private bool kapat = false ;
        /// <summary>
        /// Size of the queue after the last load or send. The loop loads a new queue only when this
        /// is 0.
        /// </summary>
        public static int AktarilacakVeriMiktari = 0; 

        /// <summary>
        /// The grid is bound to a plain List, which raises no change notices, so every change to
        /// Veri is followed by a RefreshData call.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            gridControl1.DataSource = Veri;
            // The worker thread reads tFirma directly, so the cross-thread check is switched off;
            // the grid, its list and tFirma are changed on the UI thread through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;            
        }
        /// <summary>
        /// The Run key under HKCU is checked for a value named after Application.ProductName.
        /// Setting IsOn here fires Toggled, but Acilis is still false, so nothing is written back.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {                        
            RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
            Object value = key.GetValue(Application.ProductName);
            key.Close();
            if (value != null)
            {
                sistem_ex = true;
                tSistemAcilisindaCalissin.IsOn = true;
            }            

            // Builds the settings folder by replacing "Temp" in the user's temp path with a fixed
            // folder name, and creates that folder if it is missing.
            string tmp = System.IO.Path.GetTempPath().Replace("Temp", "Dornedex Yazilim");
            if (!Directory.Exists(tmp))
                Directory.CreateDirectory(tmp);

            Cfg = new CekirdekLib.CekirdekLib.IniFile(tmp + "\\config.ini");

            // The timer has no Interval set, so it ticks at the WinForms default of 100 ms and
            // keeps the status label in step with baglanti_yok.
            timer1.Start();
            // Starts the worker only after Cfg exists, because the loop reads Cfg on its first
            // pass.
            ArkaOfis.RunWorkerAsync();
            Show();
            // Show is followed by hiding the tray icon; FormClosing and Form1_Shown reverse this
            // pair when the form goes to the tray.
            ArkaOfisVeriGonder.Visible = false;
        }       
        /// <summary>
        /// Called on the BackgroundWorker thread. It returns as soon as the loop thread starts, so
        /// DoWork finishes almost at once and the loop carries on alone.
        /// </summary>
        public void Run()
        {
            // The loop stops when this static flag is cleared (Program.Main does on exit); as a
            // background thread it never keeps the process alive. It is set before the wait for
            // the UI thread below, so a stop asked meanwhile holds.
            timer_enable = true;
            // The worker thread sets tFirma through Invoke, on the UI thread.
            Invoke((Action)(() =>
            {
                tFirma.Properties.DataSource = Ceki.Get_Firma();
                // The saved firm id comes from the user registry through RegKullanici, with "-1"
                // as its default. It selects the local firm whose documents are queued.
                tFirma.EditValue = Uzanti.ObjectToInt(Ceki.RegKullanici("FirmaId", "-1"), -1);
            }));

            new Thread(() =>
            {
                // Each pass handles at most one document, then sleeps 1000 ms. Three queued
                // documents take at least three passes, and a head item that keeps failing stays
                // first and is tried again on every pass.
                while (timer_enable)
                {
                    // The queue is loaded again only once it is empty, so documents recorded
                    // locally meanwhile wait until the current queue has been sent.
                    if (AktarilacakVeriMiktari == 0)
                        Aktarilacak_Veri_Getir();

                    string host = Cfg.Oku("Sunucu", "ArkaOfis");
                    string port = Cfg.Oku("Port", "ArkaOfis");

                    // A port setting that does not parse becomes -1. BeginConnect then throws
                    // inside IsPortOpen, which returns false, and the pass is skipped.
                    if (IsPortOpen(host, Uzanti.ObjectToInt(port, -1)))
                    {
                        // The remote period is loaded once per run. After it is set, later changes
                        // to firm or period in config are not read until the next start.
                        if (Donem.Equals(""))
                            Uzak_Veritabani_Bilgileri_Getir();

                        if (Donem.Length > 0)
                        {
                            Veri_Gonder();
                            Invoke((Action)gridView1.RefreshData);
                        }
                    }
                    timersay++;
                    Thread.Sleep(1000);
                }
            }) { IsBackground = true }.Start();
        }
        /// <summary>
        /// The using block closes the client on every path, including the timeout path where the
        /// connect may still be pending.
        /// </summary>
        public static bool IsPortOpen(string host, int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    var result = client.BeginConnect(host, port, null, null);
                    // WaitOne gives the connect a 1000 ms limit; one still pending then counts as
                    // closed. EndConnect throws if the connect failed, and the catch turns that
                    // into false.
                    var success = result.AsyncWaitHandle.WaitOne(1000);
                    if (!success)
                        return false;
                    client.EndConnect(result);
                    return success;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Runs on the loop thread and reads tFirma directly. The firm id comes from EditValue and
        /// the period code from the selected row's DonemKodu column.
        /// </summary>
        private void Aktarilacak_Veri_Getir()
        {
            List<TRANSFER_VERI> liste = Ceki.Get_Transfer_Veri(Uzanti.ObjectToInt(tFirma.EditValue, -1), tFirma.GetColumnValue("DonemKodu").ObjectToString());

            // The grid-bound list is refilled on the UI thread, never while the grid paints it.
            Invoke((Action)(() =>
            {
                Veri.Clear();
                Veri.AddRange(liste);
                // The count is set from the new list. If the count is 0, the next pass queries the
                // local database again.
                AktarilacakVeriMiktari = Veri.Count;

                gridView1.RefreshData();
            }));
        }        
        /// <summary>
        /// Copies one local invoice to the remote database in a single batch and returns the new
        /// remote header id, or -1 when local_BelgeId is not positive or no header is found. The
        /// document is read from the local firm and period tables. It is written into the remote
        /// tables named by the FirmaId and Donem fields.
        /// </summary>
        public int FaturaGonder(SqlCommand cmd, int local_FirmaId = -1, string local_Donem = "", int local_BelgeId = -1, int uzakCariBelgeId = -1)
        {
            if (local_BelgeId > 0)
            {
                // The header is picked by id; with no match FirstOrDefault gives null, and the
                // method returns -1 without touching cmd.
                Tab_Stok_Hareket_Baslik bas = Ceki.Get_Stok_Hareket_Baslik(local_FirmaId, local_Donem, "where Id=" + local_BelgeId).FirstOrDefault();

                if (bas != null) {
                    // Lines are read by BelgeId. An invoice with no lines still produces a header
                    // insert and a returned id.
                    List<Tab_Stok_Hareket> har = Ceki.Get_Stok_Hareket(local_FirmaId, local_Donem, $"WHERE BelgeId={local_BelgeId}");

                    // @RETURN_ID1 takes SCOPE_IDENTITY() of the header insert, so each line insert
                    // below points to the new remote header. KullaniciId is fixed at 1, and
                    // Cari_BelgeId receives uzakCariBelgeId (-1 when no remote account document is
                    // linked).
                    string SQLCUMLE = $@"DECLARE @RETURN_ID1 INT;
                                    INSERT INTO F{FirmaId}_{Donem}_Stok_Hareket_Baslik (Cari_Id
                                            ,BelgeNo
                                            ,Belge_Ok1
                                            ,Belge_Ok2
                                            ,Belge_Tarihi
                                            ,Sevk_Tarihi
                                            ,KdvDahil
                                            ,Kdv_Haric_Toplam
                                            ,KdvToplam
                                            ,BelgeToplam
                                            ,Aciklama
                                            ,Belge_Duzenleme_Tarihi
                                            ,Izahat
                                            ,KullaniciId
                                            ,Cari_BelgeId
                                            ,GC_Kodu
                                            ,Para_Birimi
                                            ,Doviz_Kuru
                                            ,IrsaliyeNo
                                            ,Belge_Ok3
                                            ,Fatura_Cari_Unvani
                                            ,Fatura_Cari_Adresi
                                            ,Fatura_Cari_Vd
                                            ,Fatura_Cari_Vn
                                            ,Telefon
                                            ,DepoId
                                            ,Oturum
                                            ,OdemeGunu
                                            ,FaturaNo
                                            ,Hareket
                                            ,UUID
                                            ,EF_KullaniciId
                                            ,EF_Taslak
                                            ,TevkifatAciklama
                                            ,Tevkifat
                                            ,Kamu_IBAN
                                            ,Kamu_Aciklama
                                            ,Kamu_ParaBirimi
                                            ,Kamu_OdemeKodu
                                            ,Stopaj
                                            ,HksTipi
                                            ,Komisyon
                                            ,Navlun
                                            ,Hammaliye
                                            ,GelirVergisiTevkifat
                                            ,BagkurTevkifat
                                            ,HalRusum
                                            ,TicBorsasi
                                            ,Nakliye
                                            ,MilliSavunmaFon
                                            ,Diger
                                            ,Kamu_HarcamaBirimi
                                            ,KartKodu )
                                    VALUES ( {bas.Cari_Id}
                                            ,'{Uzanti.SqlStringFormat(bas.BelgeNo)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Belge_Ok1)}'
                                            ,@SubeKodu
                                            ,'{Uzanti.SqlTarihFormat(bas.Belge_Tarihi, "en-US")}'
                                            ,'{Uzanti.SqlTarihFormat(bas.Sevk_Tarihi, "en-US")}'
                                            ,'{bas.KdvDahil}'
                                            ,{Uzanti.SqlDecimalFormat(bas.Kdv_Haric_Toplam, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.KdvToplam, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.BelgeToplam, 8)}
                                            ,'{Uzanti.SqlStringFormat(bas.Aciklama)}'
                                            ,'{Uzanti.SqlTarihFormat(bas.Belge_Duzenleme_Tarihi, "en-US")}'
                                            ,'{Uzanti.SqlStringFormat(bas.Izahat)}'
                                            ,1
                                            ,{uzakCariBelgeId}
                                            ,'{Uzanti.SqlStringFormat(bas.GC_Kodu)}'
                                            ,{bas.Para_Birimi}
                                            ,{Uzanti.SqlDecimalFormat(bas.Doviz_Kuru, 8)}
                                            ,'{Uzanti.SqlStringFormat(bas.IrsaliyeNo)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Belge_Ok3)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Fatura_Cari_Unvani)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Fatura_Cari_Adresi)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Fatura_Cari_Vd)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Fatura_Cari_Vn)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Telefon)}'
                                            ,{DepoId}
                                            ,'{Uzanti.SqlStringFormat(bas.Oturum)}'
                                            ,'{Uzanti.SqlTarihFormat(bas.OdemeGunu, "en-US")}'
                                            ,'{Uzanti.SqlStringFormat(bas.FaturaNo)}'
                                            ,'{bas.Hareket}'
                                            ,'{Uzanti.SqlStringFormat(bas.UUID)}'
                                            ,{bas.EF_KullaniciId}
                                            ,'{bas.EF_Taslak}'
                                            ,'{Uzanti.SqlStringFormat(bas.TevkifatAciklama)}'
                                            ,'{bas.Tevkifat}'
                                            ,'{Uzanti.SqlStringFormat(bas.Kamu_IBAN)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Kamu_Aciklama)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Kamu_ParaBirimi)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Kamu_OdemeKodu)}'
                                            ,{Uzanti.SqlDecimalFormat(bas.Stopaj, 8)}
                                            ,'{Uzanti.SqlStringFormat(bas.HksTipi)}'
                                            ,{Uzanti.SqlDecimalFormat(bas.Komisyon, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.Navlun, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.Hammaliye, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.GelirVergisiTevkifat, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.BagkurTevkifat, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.HalRusum, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.TicBorsasi, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.Nakliye, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.MilliSavunmaFon, 8)}
                                            ,{Uzanti.SqlDecimalFormat(bas.Diger, 8)}
                                            ,'{Uzanti.SqlStringFormat(bas.Kamu_HarcamaBirimi)}'
                                            ,'{Uzanti.SqlStringFormat(bas.KartKodu)}' );
                                    SET @RETURN_ID1 = SCOPE_IDENTITY();";

                    // One INSERT per line is added to the same batch. For example, an invoice with
                    // 2 lines runs as the header insert, 2 line inserts and a final SELECT in one
                    // round trip inside the caller's transaction.
                    foreach (Tab_Stok_Hareket har1 in har)
                    {
                        SQLCUMLE += Environment.NewLine + $@"INSERT INTO F{FirmaId}_{Donem}_Stok_Hareket (BelgeId
                                                         ,Stk_Id ,Stk_Kodu ,Barkod ,Stk_Adi ,Miktar  ,BirimAdi ,KdvOrani ,Isk1
                                                         ,Isk2 ,Isk3                                                           ,Isk4
                                                         ,BirimFiyati
                                                         ,Tutar
                                                         ,Belge_Maliyet
                                                         ,Alt_Isk
                                                         ,Kdv_Haric_Birim_Fiyati
                                                         ,DepoId
                                                         ,BirimId
                                                         ,Birim_Miktar
                                                         ,Personel_Id
                                                         ,KdvTevkifOrani
                                                         ,DovizBirimFiyati
                                                         ,DovizTutar
                                                         ,Not1
                                                         ,Not2
                                                         ,Not3
                                                         ,KdvMuafiyetKodu
                                                         ,KdvMuafiyetAciklama
                                                         ,KunyeId
                                                         ,AlinanKunyeNo
                                                         ,HammaliyeId
                                                         ,HammaliyeMiktar
                                                         ,HammaliyeBirimFiyati
                                                         ,HammaliyeTutar )
                                                    VALUES ( @RETURN_ID1
                                                         ,{har1.Stk_Id}
                                                         ,'{Uzanti.SqlStringFormat(har1.Stk_Kodu)}'
                                                         ,'{Uzanti.SqlStringFormat(har1.Barkod)}'
                                                         ,'{Uzanti.SqlStringFormat(har1.Stk_Adi)}'
                                                         ,{Uzanti.SqlDecimalFormat(har1.Miktar, 8)}
                                                         ,'{Uzanti.SqlStringFormat(har1.BirimAdi)}'
                                                         ,{Uzanti.SqlDecimalFormat(har1.KdvOrani, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Isk1, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Isk2, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Isk3, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Isk4, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.BirimFiyati, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Tutar, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Belge_Maliyet, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Alt_Isk, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Kdv_Haric_Birim_Fiyati, 8)}
                                                         ,{DepoId}
                                                         ,{har1.BirimId}
                                                         ,{Uzanti.SqlDecimalFormat(har1.Birim_Miktar, 8)}
                                                         ,{har1.Personel_Id}
                                                         ,{Uzanti.SqlDecimalFormat(har1.KdvTevkifOrani, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.DovizBirimFiyati, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.DovizTutar, 8)}
                                                         ,'{Uzanti.SqlStringFormat(har1.Not1)}'
                                                         ,'{Uzanti.SqlStringFormat(har1.Not2)}'
                                                         ,'{Uzanti.SqlStringFormat(har1.Not3)}'
                                                         ,'{Uzanti.SqlStringFormat(har1.KdvMuafiyetKodu)}'
                                                         ,'{Uzanti.SqlStringFormat(har1.KdvMuafiyetAciklama)}'
                                                         ,{har1.KunyeId}
                                                         ,'{Uzanti.SqlStringFormat(har1.AlinanKunyeNo)}'
                                                         ,{har1.HammaliyeId}
                                                         ,{Uzanti.SqlDecimalFormat(har1.HammaliyeMiktar, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.HammaliyeBirimFiyati, 8)}
                                                         ,{Uzanti.SqlDecimalFormat(har1.HammaliyeTutar, 8)} );";
                    }

                    // The closing SELECT returns the new header id as the batch's only result row.
                    // This row is the one the reader below reads.
                    SQLCUMLE += Environment.NewLine + $@"SELECT @RETURN_ID1;";

                    // A null branch code is sent as an empty string. The caller creates a new
                    // command for each call, so the parameter is added only once.
                    cmd.Parameters.AddWithValue("@SubeKodu", SubeKodu ?? "");
                    cmd.CommandText = SQLCUMLE;
                    SqlDataReader r = cmd.ExecuteReader();
                    int returnId = -1;
                    if (r.Read())
                        returnId = Uzanti.ObjectToInt(r[0], -1);

                    // The reader is closed before the method returns, so the caller can commit the
                    // transaction and run more commands on the same connection.
                    r.Close();
                    cmd.Dispose();

                    // A result that does not parse becomes -1. The caller treats that the same as
                    // a failed send and does not commit.
                    return returnId;
                }              
            }

            // Reached when local_BelgeId is not positive or the header is missing. No SQL runs and
            // the caller does not commit.
            return -1;
        }
        /// <summary>
        /// Copies one local account document (header plus lines) to the remote database in one
        /// batch, the same way as FaturaGonder. It returns the new remote header id, or -1 when the
        /// id is not positive or the header is missing.
        /// </summary>
        public int Cari_BelgeGonder(SqlCommand cmd, int local_FirmaId = -1, string local_Donem = "", int local_BelgeId = -1)
        {
            if (local_BelgeId > 0)
            {
                Tab_Cari_Hareket_Baslik bas = Ceki.Get_Cari_Hareket_Baslik(local_FirmaId, local_Donem, $"WHERE Id={local_BelgeId}").FirstOrDefault();

                if (bas != null)
                {
                    // Lines are fetched by the loaded header's Id before that property is
                    // overwritten on the next line.
                    List<Tab_Cari_Hareket> har = Ceki.Get_Cari_Hareket(local_FirmaId, local_Donem, "WHERE BelgeId=" + bas.Id);
                    bas.Id = -1;

                    // The header insert takes CariId, the branch code as Belge_OK2 and a fixed
                    // KullaniciId of 1. SCOPE_IDENTITY captures its new id for the line inserts
                    // that follow.
                    string SQLCUMLE = $@"DECLARE @RETURN_ID1 INT;
                                    INSERT INTO F{FirmaId}_{Donem}_Cari_Hareket_Baslik (Cari_Id
                                            ,GC_Kodu
                                            ,Belge_No
                                            ,Belge_OK1
                                            ,Belge_OK2
                                            ,Belge_OK3
                                            ,Aciklama
                                            ,Belge_Tarihi
                                            ,Belge_Duzenleme_Tarihi
                                            ,BelgeToplam
                                            ,Para_Birimi
                                            ,Doviz_Kuru
                                            ,Izahat
                                            ,KullaniciId
                                            ,Oturum )
                                    VALUES ( {bas.CariId}
                                            ,'{Uzanti.SqlStringFormat(bas.GC_Kodu)}'
                                            ,'{Uzanti.SqlStringFormat(bas.BelgeNo)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Belge_OK1)}'
                                            ,@SubeKodu
                                            ,'{Uzanti.SqlStringFormat(bas.Belge_OK3)}'
                                            ,'{Uzanti.SqlStringFormat(bas.Aciklama)}'
                                            ,'{Uzanti.SqlTarihFormat(bas.Belge_Tarihi, "en-US")}'
                                            ,'{Uzanti.SqlTarihFormat(bas.Belge_Duzenleme_Tarihi, "en-US")}'
                                            ,{Uzanti.SqlDecimalFormat(bas.BelgeToplam, 8)}
                                            ,{bas.Para_Birimi}
                                            ,{Uzanti.SqlDecimalFormat(bas.Doviz_Kuru, 8)}
                                            ,'{Uzanti.SqlStringFormat(bas.Izahat)}'
                                            ,1
                                            ,'{Uzanti.SqlStringFormat(bas.Oturum)}' );
                                    SET @RETURN_ID1 = SCOPE_IDENTITY();";

                    // Each line carries only bank, cash-box, operation, description, amount and
                    // due date, and points to the new header through @RETURN_ID1.
                    foreach (Tab_Cari_Hareket har1 in har)
                    {
                        SQLCUMLE += Environment.NewLine + $@"INSERT INTO F{FirmaId}_{Donem}_Cari_Hareket (BelgeId
                                                                    ,BankaId
                                                                    ,KasaId
                                                                    ,Islem
                                                                    ,Aciklama
                                                                    ,Tutar
                                                                    ,Vade_Tarihi)
                                                            VALUES ( @RETURN_ID1
                                                                    ,{har1.BankaId}
                                                                    ,{har1.KasaId}
                                                                    ,'{Uzanti.SqlStringFormat(har1.Islem)}'
                                                                    ,'{Uzanti.SqlStringFormat(har1.Aciklama)}'
                                                                    ,{Uzanti.SqlDecimalFormat(har1.Tutar, 8)}
                                                                    ,'{Uzanti.SqlTarihFormat(har1.Vade_Tarihi, "en-US")}' );";
                    }

                    // Returns the new header id as the only row of the batch.
                    SQLCUMLE += Environment.NewLine + $"SELECT @RETURN_ID1;";

                    cmd.Parameters.AddWithValue("@SubeKodu", SubeKodu ?? "");
                    cmd.CommandText = SQLCUMLE;
                    SqlDataReader r = cmd.ExecuteReader();
                    int returnId = -1;
                    if (r.Read())
                        returnId = Uzanti.ObjectToInt(r[0], -1);

                    r.Close();
                    cmd.Dispose();

                    return returnId;
                }
            }

            return -1;
        }        
        /// <summary>
        /// Sends the head of the queue, if any, over a new connection to the remote database, then
        /// updates the queue count. Each success is recorded in three places: a VeriTransfer row
        /// linking local and remote ids (saved through Program.Ceki.Sql_Run), the Aktarim_Kilit
        /// flag on the local header, and the removal from Veri.
        /// </summary>
        private void Veri_Gonder()
        {
            string uzakBaglanti = Program.Ceki.Get_Uzak_Baglanti_Cumlesi();

            // The local firm and period come from the row selected in tFirma. The remote ones come
            // from the FirmaId and Donem fields.
            int vt_FirmaId = Uzanti.ObjectToInt(tFirma.GetColumnValue("Id"), -1);
            string vt_Donem = tFirma.GetColumnValue("DonemKodu").ObjectToString();

            // With no connection string, nothing is sent and baglanti_yok keeps its last value.
            if (uzakBaglanti != null && uzakBaglanti.Length > 0)
            {                
                using (SqlConnection baglanti = new SqlConnection(uzakBaglanti))
                {
                    try
                    {
                        baglanti.Open();

                        if (baglanti.State == ConnectionState.Open)
                            baglanti_yok = false;
                    }
                    catch
                    {
                        // A failed open sets the flag that timer1_Tick shows as a red "no
                        // connection" label.
                        baglanti_yok = true;
                    }

                    if (!baglanti_yok)
                    {                        
                        if (Veri.Count > 0)
                        {
                            // Only the head item is handled; the rest wait for later passes.
                            TRANSFER_VERI ver = Veri[0];
                            // Each pass opens one transaction for the single item at the head of
                            // the queue; both branches roll it back on an exception before its commit.
                            SqlTransaction tr = baglanti.BeginTransaction();

                            if (ver.Islem.Equals("Cari"))
                            {
                                // FirstOrDefault yields 0 when the id is not in the list. The test
                                // is therefore true for a listed id, and also for an id of 0.
                                if (!AktarilanCariHareket.FirstOrDefault(s => s == ver.Id).Equals(ver.Id))
                                {
                                    Tab_Cari_Hareket_Baslik cariHareket = Program.Ceki.Get_Cari_Hareket_Baslik(vt_FirmaId, vt_Donem, $"WHERE Id={ver.Id}").FirstOrDefault();

                                    if (cariHareket != null)
                                    {
                                        try
                                        {
                                            // An existing link row for this account document is
                                            // reused. When none exists, a new one is filled with
                                            // -1 ids and inserted by Sql_Run after the send.
                                            VeriTransfer vt = Program.Ceki.Get_Veri_Transfer(vt_FirmaId, $"where CH_BelgeId = {ver.Id}").FirstOrDefault();
                                            if (vt == null)
                                                vt = new VeriTransfer
                                                {
                                                    Id = -1,
                                                    ST_BelgeId = -1,
                                                    CH_BelgeId = ver.Id,
                                                    Uzak_ST_BelgeId = -1,
                                                    Uzak_KH_BelgeId = -1,
                                                    KH_BelgeId = -1,
                                                    Uzak_CH_BelgeId = -1
                                                };

                                            SqlCommand cmd = new SqlCommand("", baglanti, tr);

                                            // When a remote id is already stored, no insert runs
                                            // and that id is reused. Otherwise the document is
                                            // sent, and -1 from the send skips the commit.
                                            int belgeId = vt.Uzak_CH_BelgeId > 0 ? vt.Uzak_CH_BelgeId : Cari_BelgeGonder(cmd, vt_FirmaId, vt_Donem, ver.Id);

                                            if (belgeId > 0)
                                            {
                                                // Committed even when a reused remote id wrote nothing,
                                                // so the link update below may run on the connection.
                                                tr.Commit();

                                                vt.Uzak_CH_BelgeId = belgeId;
                                                // Sql_Run saves the link row and returns its id. The
                                                // row keeps the remote account document id for a
                                                // later invoice that refers to it.
                                                vt.Id = Program.Ceki.Sql_Run(vt, "", vt_FirmaId);

                                                ver.Aktarildi = true;

                                                // This in-memory list stops the same account
                                                // document from being sent twice in this run, even
                                                // if it is loaded into the queue again.
                                                AktarilanCariHareket.Add(ver.Id);

                                                if (ver.Aktarildi)
                                                {
                                                    // Sets the lock flag on the local header, in the
                                                    // local firm and period table, once the send is
                                                    // committed.
                                                    string cumle = $"UPDATE F{vt_FirmaId}_{vt_Donem}_Cari_Hareket_Baslik SET Aktarim_Kilit = 1 WHERE Id={ver.Id}";
                                                    Program.Ceki.Sql_Sorgu_Run(cumle);


                                                    // If the linked invoice was sent first, its remote
                                                    // header is updated here to point to the new remote
                                                    // account document. Either send order therefore ends
                                                    // with the two remote documents linked.
                                                    if (vt.Uzak_ST_BelgeId > 0)
                                                    {
                                                        string uzakCumle = $"UPDATE F{FirmaId}_{Donem}_Stok_Hareket_Baslik " +
                                                                          $"SET Cari_BelgeId = {vt.Uzak_CH_BelgeId} " +
                                                                          $"WHERE Id={vt.Uzak_ST_BelgeId}";

                                                        // This command is created without a transaction.
                                                        // After the commit the connection has none open, so
                                                        // it needs none.
                                                        SqlCommand cmd2 = new SqlCommand(uzakCumle, baglanti);
                                                        cmd2.ExecuteNonQuery();
                                                        cmd2.Dispose();
                                                    }
                                                }
                                            }
                                        }
                                        catch (Exception)
                                        {
                                            // A committed transaction (Connection null) is not rolled
                                            // back: the document was sent and stays so.
                                            if (tr.Connection != null)
                                            {
                                                tr.Rollback();
                                                ver.Aktarildi = false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (ver.Islem.Equals("Fatura"))
                            {
                                try
                                {                                    
                                    SqlCommand cmd = new SqlCommand("", baglanti, tr);

                                    // The lookup matches either the invoice id or its linked
                                    // account-document id (when it has one). An account document sent
                                    // first therefore supplies its remote id, passed on as Cari_BelgeId.
                                    VeriTransfer vt = Program.Ceki.Get_Veri_Transfer(vt_FirmaId, $"where ST_BelgeId = {ver.Id} or (CH_BelgeId = {ver.CariBelgeId} and CH_BelgeId > 0)")
                                        .FirstOrDefault();

                                    // A new link row stores the local invoice id and its account
                                    // document id, with every remote id set to -1.
                                    if (vt == null)
                                        vt = new VeriTransfer
                                        {
                                            Id = -1,
                                            ST_BelgeId = ver.Id,
                                            CH_BelgeId = ver.CariBelgeId,
                                            KH_BelgeId = -1,
                                            Uzak_KH_BelgeId = -1,
                                            Uzak_CH_BelgeId = -1,
                                            Uzak_ST_BelgeId = -1
                                        };

                                    // Passes the remote account document id found in the link row,
                                    // or -1, as the Cari_BelgeId of the new remote invoice header.
                                    int belgeId = FaturaGonder(cmd, vt_FirmaId, vt_Donem, ver.Id, vt.Uzak_CH_BelgeId);
                                    if (belgeId > 0)
                                    {
                                        tr.Commit();
                                        // The remote invoice id is saved in the link row, so a
                                        // later account document send can update this invoice's
                                        // Cari_BelgeId.
                                        vt.Uzak_ST_BelgeId = belgeId;
                                        vt.Id = Program.Ceki.Sql_Run(vt, "", vt_FirmaId);

                                        ver.Aktarildi = true;

                                        if (ver.Aktarildi)
                                        {
                                            // Locks the local invoice header once the send has
                                            // been committed.
                                            string cumle = $"UPDATE F{vt_FirmaId}_{vt_Donem}_Stok_Hareket_Baslik SET Aktarim_Kilit = 1 WHERE Id={ver.Id}";
                                            Program.Ceki.Sql_Sorgu_Run(cumle);                                            
                                        }                                       
                                    }
                                }
                                catch (Exception)
                                {
                                    if (tr.Connection != null)
                                    {
                                        tr.Rollback();
                                        ver.Aktarildi = false;
                                    }
                                }
                            }                            

                            // Only sent items leave the queue; removal runs on the UI thread
                            // through Invoke. A failed or skipped item stays first and is tried
                            // again on the next pass.
                            if (ver.Aktarildi)
                                Invoke((Action)(() => Veri.Remove(ver)));
                        }

                        baglanti.Close();
                    }
                }
            }

            // Runs whether or not anything was sent. Once the last item has been removed, the
            // count reaches 0 and the next pass loads the queue again.
            AktarilacakVeriMiktari = Veri.Count;
        }
        /// <summary>
        /// Loads the remote target: branch code, remote firm id (default 1), the firm's active
        /// period code from the remote Sys_Firma/Sys_Donem tables, and the depot id (default 1).
        /// With FirmaId 3 and period code "X", the send methods write to tables such as
        /// F3_X_Stok_Hareket_Baslik.
        /// </summary>
        private void Uzak_Veritabani_Bilgileri_Getir()
        {
            SubeKodu = Cfg.Oku("PosNo", "Satis_Ekrani");
            FirmaId = Uzanti.ObjectToInt(Cfg.Oku("ArkaOfisFirmaId", "ArkaOfis"), 1);

            // The query joins the firm's Aktif_Donem to Sys_Donem, so Donem is always the active
            // period of the remote firm.
            string sorgu = $@"SELECT A.Id, B.DonemKodu
                        FROM Sys_Firma A
                        INNER JOIN Sys_Donem B ON A.Aktif_Donem = B.Id
                        WHERE A.Id = {FirmaId}";
            DataTable dt = Ceki.Uzak_Sql_Tablo_Getir(sorgu);

            try
            {
                // A null table, no rows or a read error leaves Donem empty. Run then skips sending
                // and asks again on the next pass.
                Donem = dt != null && dt.Rows.Count > 0 ? dt.Rows[0]["DonemKodu"].ToString() : "";
            }
            catch
            {
                Donem = "";
            }

            DepoId = Uzanti.ObjectToInt(Cfg.Oku("Satis_DepoId", "Satis_Ekrani"), 1);
        }
        /// <summary>
        /// A right click on the tray icon opens the menu with the show and exit items at the
        /// cursor.
        /// </summary>
        private void ArkaOfisVeriGonder_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                popupMenu1.ShowPopup(Control.MousePosition);
        }
        /// <summary>
        /// Without kapat, a close request only hides the form to the tray and is cancelled, while
        /// the loop keeps running. With kapat set, the user is asked to confirm.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!kapat)
            {
                Hide();
                ArkaOfisVeriGonder.Visible = true;
                e.Cancel = true;
            }
            else
            {
                DialogResult Answer = XtraMessageBox.Show("Uygulamadan çıkmak istediğinizden eminmisiniz?", "Uygulama Kapanıyor", MessageBoxButtons.YesNo);
                if (Answer != DialogResult.Yes)
                {
                    e.Cancel = true;
                    // A declined exit clears kapat, so the next close hides to the tray again.
                    kapat = false;
                    return;
                }
                else
                {
                    Application.ExitThread();
                }
            }
        }
        /// <summary>
        /// Brings the form back from the tray; this undoes what FormClosing and Form1_Shown do when
        /// they hide it.
        /// </summary>
        private void bShow_ItemClick(object sender, ItemClickEventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            ArkaOfisVeriGonder.Visible = false;
        }
        private void bAppExit_ItemClick(object sender, ItemClickEventArgs e)
        {
            kapat = true;
            Application.ExitThread();
        }
        private void ArkaOfisVeriGonder_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }        
        /// <summary>
        /// Adds or removes the HKCU Run value for this product when the user flips the switch. The
        /// Acilis guard ignores the change made in code during Form1_Load.
        /// </summary>
        private void tSistemAcilisindaCalissin_Toggled(object sender, EventArgs e)
        {
            if (Acilis)
            {
                if (tSistemAcilisindaCalissin.IsOn)
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    // The executable path is wrapped in double quotes, so a path with spaces still
                    // starts correctly.
                    key.SetValue(Application.ProductName, '\u0022' + Application.ExecutablePath + '\u0022');
                    key.Close();
                }
                else
                {
                    RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);
                    key.DeleteValue(Application.ProductName);
                    key.Close();
                }
            }
        }       
        private void tFirma_EditValueChanged(object sender, EventArgs e)
        {
            // Run reads this value, so a start with Windows sends for the firm chosen last.
            Ceki.RegKullanici("FirmaId", Uzanti.ObjectToInt(tFirma.EditValue, -1).ToString(), true);
        }
        /// <summary>
        /// Runs on the UI thread and turns baglanti_yok, which the worker sets, into a red or dark
        /// green status label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (baglanti_yok)
            {
                tArkaOfisBaglanti.BackColor = Color.Red;
                tArkaOfisBaglanti.Appearance.BorderColor = Color.Red;
                tArkaOfisBaglanti.Text = "Bağlantı yok!";
            }
            else
            {
                tArkaOfisBaglanti.BackColor = Color.DarkGreen;
                tArkaOfisBaglanti.Appearance.BorderColor = Color.DarkGreen;
                tArkaOfisBaglanti.Text = "Bağlı";
            }
        }        
        /// <summary>
        /// Sets kapat before exiting, so FormClosing does not turn the close into hiding.
        /// </summary>
        private void bKapat_Click(object sender, EventArgs e)
        {
            kapat = true;
            Application.ExitThread();
        }
        /// <summary>
        /// Runs only once. It marks start-up as finished, which enables the registry writes in the
        /// toggle handler. When a Run value existed at load, the form then goes straight to the
        /// tray.
        /// </summary>
        private void Form1_Shown(object sender, EventArgs e)
        {
            if (!Acilis)
            {
                Acilis = true;
                if (sistem_ex)
                {
                    Hide();
                    ArkaOfisVeriGonder.Visible = true;
                }
            }
        }
        /// <summary>
        /// Runs Run on the worker's thread-pool thread; Form1_Load starts it only after Cfg is set.
        /// </summary>
        private void ArkaOfis_DoWork(object sender, DoWorkEventArgs e)
        {
            Run();
        }
    }
}
