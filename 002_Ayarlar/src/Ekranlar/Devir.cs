/*
 * Moves a company's data from a source period into a later target period, in three optional steps
 * run in this order: documents dated on or after a chosen date, customer balances, and stock
 * inventory by depot. Devir_Load fills the period lists and defaults, and picking a source period
 * removes it from the target list. The Devret button sets the outer progress bar to the number of
 * checked carry-over kinds and starts wBck, whose DoWork reads the controls through Ui because it
 * runs on the worker thread. Table names are built as F{FirmaId}_{DonemKodu}_..., so each period's
 * DonemKodu, not its Id, selects the tables read and written. FirmaId, and optionally DonemId,
 * have to be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ayarlar.Ekranlar
{
    public partial class Devir : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Company whose periods are listed and whose number is formatted into every table name;
        /// Devir_Load queries with it, so it has to be set before the form is shown.
        /// </summary>
        public int FirmaId = -1;
        /// <summary>
        /// When above 0, Devir_Load preselects this period as the source; -1 leaves the source
        /// empty.
        /// </summary>
        public int DonemId = -1;
        /// <summary>
        /// Replaced in Devir_Load by the company's periods; feeds both lookups and maps a chosen Id
        /// to the DonemKodu used in table names.
        /// </summary>
        public List<Model.Sys_Donem> Donem = new List<Model.Sys_Donem>();
        public List<Model.Sys_Firma> Firma = new List<Model.Sys_Firma>();

        public Devir()
        {
            InitializeComponent();
            // InitializeComponent has created controls by now, so on the form's thread Current
            // holds the Windows Forms context that Ui posts to; the form has to be constructed on
            // that thread.
            ui = System.Threading.SynchronizationContext.Current;
            // A fault inside wBck_DoWork ends the worker and is shown here, on the form's thread.
            wBck.RunWorkerCompleted += (s, a) => { if (a.Error != null) Program.Ceki.Ekran_Hata_Mesaji(a.Error.Message, "Hata", DialogResult.OK); };
        }

        // wBck_DoWork runs on the worker's thread, so it reads and writes the controls through Ui,
        // which runs them on the form's thread; that stays so after the form is closed, and the
        // transfer then goes on to its end.
        private System.Threading.SynchronizationContext ui;
        /// <summary>
        /// Send blocks the worker until f has run on the form's thread, and the closure copies its
        /// result into v. For example, Ui(() =&gt; tBelgeTasi.Checked) hands the worker the check
        /// box state.
        /// </summary>
        private T Ui<T>(Func<T> f) { T v = default(T); ui.Send(_ => v = f(), null); return v; }
        /// <summary>
        /// Same blocking call for work that returns nothing, such as label text or progress steps.
        /// </summary>
        private void Ui(Action a) => ui.Send(_ => a(), null);

        /// <summary>
        /// Rebinds the target list to every period except the chosen source, so the same period
        /// cannot be picked on both sides.
        /// </summary>
        private void tKaynakDonem_EditValueChanged(object sender, EventArgs e)
        {
            if (sender is DevExpress.XtraEditors.LookUpEdit)
            {
                DevExpress.XtraEditors.LookUpEdit t = sender as DevExpress.XtraEditors.LookUpEdit;
                // Acts only when the sender is the source lookup.
                if (this.tKaynakDonem.Name.Equals(t.Name))
                {
                    // -1 is passed as the fallback to ObjectToInt for an empty value. The Where
                    // stays a deferred query over Donem, evaluated when the lookup reads it.
                    this.tHedefDonem.Properties.DataSource = this.Donem.Where(s => s.Id != Uzantilar.ObjectToInt(t.EditValue, -1));
                }
            }
        }

        /// <summary>
        /// Counts the checked carry-over kinds into the outer bar: both checked gives a maximum of
        /// 2, one gives 1, and each finished section steps it once. The document move is not
        /// counted. RunWorkerAsync throws InvalidOperationException if the worker is still busy.
        /// </summary>
        private void bDevret_Click(object sender, EventArgs e)
        {
            this.tProg1.Properties.Maximum = (tCariDevir.Checked ? 1 : 0) + (tStokDevir.Checked ? 1 : 0);
            this.tProg1.Properties.Minimum = 0;
            this.tProg1.Properties.Step = 1;
            this.tProg1.EditValue = 0;
            wBck.RunWorkerAsync();
        }

        /// <summary>
        /// Validates the period pair, then runs the document move, customer balances and stock
        /// sections in that order. Each is gated by its own check box, and warnings are shown for a
        /// bad period pair.
        /// </summary>
        private void wBck_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Control values are read through Ui because this handler runs on the worker thread.
            int KaynakDonem = Ui(() => Uzantilar.ObjectToInt(tKaynakDonem.EditValue, -1));
            int HedefDonem = Ui(() => Uzantilar.ObjectToInt(tHedefDonem.EditValue, -1));

            // Both periods must be chosen (above 0) and different; otherwise the last warning is
            // shown and nothing runs.
            if (KaynakDonem > 0 && HedefDonem > 0 && !KaynakDonem.Equals(HedefDonem))
            {
                // The codes are looked up in Donem by Id and are used both as table-name parts and
                // for the order check below.
                string kayDonem = this.Donem.FirstOrDefault(s => s.Id == KaynakDonem).DonemKodu, 
                    hedDonem = this.Donem.FirstOrDefault(s => s.Id == HedefDonem).DonemKodu;

                // The codes are compared as integers, so a source code of 5 with a target of 6
                // proceeds, while 6 into 5 shows the earlier-period warning.
                if (Uzantilar.ObjectToInt(kayDonem, -1) < Uzantilar.ObjectToInt(hedDonem, -1))
                {
                    // Reads stock and customer headers whose Belge_Tarihi, compared as a date
                    // only, is on or after tTarih.
                    if (Ui(() => tBelgeTasi.Checked))
                    {
                        // The tTarih value is formatted by SqlTarihFormat into the filter text.
                        List<Model.Tab_Stok_Hareket_Baslik> Fatura = Program.Ceki.Get_Stok_Hareket_Baslik(this.FirmaId, kayDonem, "where CONVERT(Date, Belge_Tarihi, 101) >= CONVERT(Date, '" + Uzantilar.SqlTarihFormat(Ui(() => tTarih.DateTime)) + "', 101)");
                        List<Model.Tab_Cari_Hareket_Baslik> Belge = Program.Ceki.Get_Cari_Hareket_Baslik(this.FirmaId, kayDonem, "where CONVERT(Date, Belge_Tarihi, 101) >= CONVERT(Date, '" + Uzantilar.SqlTarihFormat(Ui(() => tTarih.DateTime)) + "', 101)", "");
                        
                        // Each stock header is copied into the target period with its lines, then
                        // deleted from the source. Its lines are read first, by the old id, before
                        // that id is overwritten.
                        foreach (Model.Tab_Stok_Hareket_Baslik ib in Fatura)
                        {
                            // Keeps the source id because ib.Id is replaced by the insert. The
                            // line query, the GidenFatura lookup and the delete all need the old
                            // id.
                            int BelgeId = ib.Id;
                            List<Model.Tab_Stok_Hareket> Hareket = Program.Ceki.Get_Stok_Hareket(this.FirmaId, kayDonem, "WHERE BelgeId=" + BelgeId.ToString(), "");

                            // Inserts in this file pass Id -1 with mode "I". The returned value
                            // becomes the new row id, and only a value above 0 is treated as
                            // success.
                            ib.Id = -1;
                            ib.Id = Program.Ceki.Sql_Run(ib, "I", this.FirmaId, hedDonem);
                            if (ib.Id > 0)
                            {
                                // A GidenFatura row tied to the old document is pointed at the new
                                // header id and target period, then saved with mode "U".
                                Model.GidenFatura eBelge = Program.Ceki.Get_GidenFaturalar(FirmaId, kayDonem, "where BelgeId = " + BelgeId.ToString()).FirstOrDefault();
                                if (eBelge != null)
                                {
                                    eBelge.BelgeId = ib.Id;
                                    eBelge.Donem = hedDonem;
                                    Program.Ceki.Sql_Run(eBelge, "U", FirmaId, hedDonem);
                                }

                                // Any failed line insert (Sql_Run gives -1) leaves the source
                                // header and lines undeleted and is shown. Lines already inserted
                                // into the target stay, so the document then exists in both periods.
                                bool hata = false;
                                // Each line is re-parented to the new header id before insert. A
                                // throw or a negative result marks the document as failed.
                                foreach (Model.Tab_Stok_Hareket ih in Hareket)
                                {
                                    try
                                    {
                                        ih.Id = -1;
                                        ih.BelgeId = ib.Id;
                                        if (Program.Ceki.Sql_Run(ih, "I", FirmaId, hedDonem) < 0) hata = true;
                                    }
                                    catch { hata = true; }
                                }
                                // The source header and lines are removed by the old id in one
                                // batch, only when every line insert succeeded.
                                if (!hata)
                                {
                                    string Sorgu = string.Format(@"DELETE F{0}_{1}_Stok_Hareket_Baslik Where Id={2};
                                                    DELETE F{0}_{1}_Stok_Hareket where BelgeId={2};", this.FirmaId, kayDonem, BelgeId);
                                    Program.Ceki.Sql_Sorgu_Run(Sorgu);
                                }
                                else
                                    Program.Ceki.Ekran_Hata_Mesaji(ib.BelgeNo + " belgesinin satırları hedef döneme aktarılamadı, belge kaynak dönemde bırakıldı!", "Uyarı", DialogResult.OK);
                            }
                        }
                        // The same copy-then-delete path for customer headers and their lines,
                        // without the GidenFatura step.
                        foreach (Model.Tab_Cari_Hareket_Baslik ib in Belge)
                        {
                            int BelgeId = ib.Id;
                            List<Model.Tab_Cari_Hareket> Hareket = Program.Ceki.Get_Cari_Hareket(this.FirmaId, kayDonem, "WHERE BelgeId=" + BelgeId.ToString(), "");

                            ib.Id = -1;
                            ib.Id = Program.Ceki.Sql_Run(ib, "I", this.FirmaId, hedDonem);
                            if (ib.Id > 0)
                            {
                                bool hata = false;
                                foreach (Model.Tab_Cari_Hareket ih in Hareket)
                                {
                                    try
                                    {
                                        ih.Id = -1;
                                        ih.BelgeId = ib.Id;
                                        if (Program.Ceki.Sql_Run(ih, "I", FirmaId, hedDonem) < 0) hata = true;
                                    }
                                    catch { hata = true; }
                                }
                                if (!hata)
                                {
                                    string Sorgu = string.Format(@"DELETE F{0}_{1}_Cari_Hareket_Baslik Where Id={2};
                                                    DELETE F{0}_{1}_Cari_Hareket where BelgeId={2};", this.FirmaId, kayDonem, BelgeId);
                                    Program.Ceki.Sql_Sorgu_Run(Sorgu);
                                }
                                else
                                    Program.Ceki.Ekran_Hata_Mesaji(ib.BelgeNo + " belgesinin satırları hedef döneme aktarılamadı, belge kaynak dönemde bırakıldı!", "Uyarı", DialogResult.OK);
                            }
                        }
                    }
                    // Customer carry-over first deletes earlier 'Dönem Devir' documents in the
                    // target, so running again does not double balances. The inner join picks only
                    // headers that have at least one line. Their ids are kept in @SilId so the
                    // second DELETE can remove the matching lines.
                    if (Ui(() => tCariDevir.Checked))
                    {
                        // CARİ DEVİRDEN SONRA SİL
                        string Sorgu = @"BEGIN TRANSACTION;
	                                        DECLARE @SilId table ( Id int );
	                                        DELETE FROM A
	                                        OUTPUT deleted.Id into @SilId
	                                        FROM F{0}_{1}_Cari_Hareket_Baslik A
                                            INNER JOIN F{0}_{1}_Cari_Hareket B ON B.BelgeId = A.Id
	                                        WHERE A.Izahat = 'Dönem Devir'

	                                        DELETE FROM B
	                                        FROM F{0}_{1}_Cari_Hareket B
                                            INNER JOIN @SilId C ON C.Id = B.BelgeId;
                                        COMMIT TRANSACTION;";
                        // {0} is the company and {1} the target period code, so only target tables
                        // are cleared.
                        Program.Ceki.Sql_Sorgu_Run(string.Format(Sorgu, this.FirmaId, hedDonem));

                        // CARİ DEVİRDEN BAŞLA
                        List<Model.Cari_Kart> Cari = Program.Ceki.Get_Cari_Devir_Bakiye(this.FirmaId, kayDonem);
                        // The inner bar is reset to one step per account returned from the source
                        // period.
                        Ui(() =>
                        {
                            this.tProg2.Properties.Maximum = Cari.Count;
                            this.tProg2.Properties.Minimum = 0;
                            this.tProg2.Properties.Step = 1;
                            this.tProg2.EditValue = 0;
                        });
                        foreach (Model.Cari_Kart i in Cari)
                        {
                            // The lambda captures i; Send blocks, so the label shows the account
                            // being processed.
                            Ui(() => this.tIslemBilgisi.Text = i.Adi + " [ " + i.Kodu + " ]");

                            // Evrak Devir
                            List<Model.Evrak_Devir> evrak = Program.Ceki.Get_Evrak_Devir(this.FirmaId, kayDonem, i.Id);
                            // Evrak amounts are summed by GC_Kodu, and EvrakBakiye is G minus C.
                            // For example, G 300 and C 100 give 200; with i.Bakiye 500, the
                            // remaining Bakiye is 300.
                            double evborc = evrak.Where(s => s.GC_Kodu.Equals("C")).Sum(s => s.Tutar),
                                evalacak = evrak.Where(s => s.GC_Kodu.Equals("G")).Sum(s => s.Tutar),
                                EvrakBakiye = evalacak - evborc,
                                Bakiye = 0;

                            // Skips accounts whose balance rounds to 0.00 and that have no net
                            // evrak amount. Only i.Bakiye is rounded, so 0.004 with no evrak is
                            // skipped.
                            if (Math.Round(i.Bakiye, 2) != 0 || EvrakBakiye != 0)
                            {
                                // The part of the balance not covered by evrak, carried below as
                                // one plain document.
                                Bakiye = i.Bakiye - EvrakBakiye;
                            
                                // Cari Kart Belgesini ve Evrakları oluşturalım
                                if (EvrakBakiye != 0)
                                {
                                    // Cari Kart Evrak Belgesini ve Evrakları Ekleyelim!
                                    foreach (System.Linq.IGrouping<string, Model.Evrak_Devir> ev in evrak.GroupBy(s => s.GC_Kodu))
                                    {
                                        // Cari Kart Evrak Belgesini Ekleyelim
                                        string SonKod = Program.Ceki.Son_Kod("F" + this.FirmaId.ToString() + "_" + hedDonem + "_Cari_Hareket_Baslik Where Izahat = 'Dönem Devir'", "Belge_No");
                                        // One header per GC_Kodu group (C and/or G), totalling
                                        // that group's Tutar. Its number follows the last Belge_No
                                        // among the target's 'Dönem Devir' headers via
                                        // Get_Yeni_SeriNo, or starts at Z000001 when none exists.
                                        // Son_Kod is read again before each insert so that
                                        // numbering continues from the previous one.
                                        Model.Tab_Cari_Hareket_Baslik baslik = new Model.Tab_Cari_Hareket_Baslik()
                                        {
                                            Id = -1,
                                            BelgeNo = SonKod.Length > 0 ? Uzantilar.Get_Yeni_SeriNo(SonKod) : "Z000001",
                                            CariId = i.Id,
                                            Izahat = "Dönem Devir",
                                            GC_Kodu = ev.First().GC_Kodu,
                                            Para_Birimi = i.Para_Birimi,
                                            Belge_Tarihi = Ui(() => this.tTarih.DateTime.Date),
                                            Belge_Duzenleme_Tarihi = System.DateTime.Now,
                                            KullaniciId = 1,
                                            Belge_OK1 = "Evrak Devir",
                                            Belge_OK2 = "",
                                            Belge_OK3 = "",
                                            BelgeToplam = ev.Sum(s => s.Tutar),
                                            Doviz_Kuru = 1
                                        };
                                        // When this insert does not give an id above 0, the
                                        // group's evrak lines are skipped by the check inside the
                                        // loop.
                                        int BelgeId = Program.Ceki.Sql_Run(baslik, "I", FirmaId, hedDonem);
                                        
                                        // Evrakları Ekleyelim!
                                        foreach (Model.Evrak_Devir evr in ev)
                                        {
                                            if (BelgeId > 0)
                                            {
                                                // Each evrak becomes one line that copies its
                                                // description, bank, cash box, amount, operation and
                                                // due date.
                                                Model.Tab_Cari_Hareket hareket = new Model.Tab_Cari_Hareket()
                                                {
                                                    Id = -1,
                                                    Aciklama = evr.Aciklama,
                                                    BankaId = evr.BankaId,
                                                    KasaId = evr.KasaId,
                                                    BelgeId = BelgeId,
                                                    Tutar = evr.Tutar,
                                                    Islem = evr.Islem,
                                                    Vade_Tarihi = evr.Vade_Tarihi
                                                };
                                                Program.Ceki.Sql_Run(hareket, "I", FirmaId, hedDonem);
                                            }
                                        }
                                    }
                                }

                                // The remaining balance becomes one document whose direction comes
                                // from its sign. For example, Bakiye -250 gives GC_Kodu C with
                                // 250, and +250 gives G with 250.
                                if (Bakiye != 0)
                                {
                                    {
                                        string SonKod = Program.Ceki.Son_Kod("F" + this.FirmaId.ToString() + "_" + hedDonem + "_Cari_Hareket_Baslik Where Izahat = 'Dönem Devir'", "Belge_No");
                                        Model.Tab_Cari_Hareket_Baslik baslik = new Model.Tab_Cari_Hareket_Baslik()
                                        {
                                            Id = -1,
                                            BelgeNo = SonKod.Length > 0 ? Uzantilar.Get_Yeni_SeriNo(SonKod) : "Z000001",
                                            CariId = i.Id,
                                            Izahat = "Dönem Devir",
                                            GC_Kodu = Bakiye < 0 ? "C" : "G",
                                            Para_Birimi = i.Para_Birimi,
                                            Belge_Tarihi = Ui(() => this.tTarih.DateTime.Date),
                                            Belge_Duzenleme_Tarihi = System.DateTime.Now,
                                            KullaniciId = 1,
                                            Belge_OK1 = "Dönem Devir",
                                            Belge_OK2 = "",
                                            Belge_OK3 = "",
                                            BelgeToplam = Math.Abs(Bakiye),
                                            Doviz_Kuru = 1
                                        };
                                        // Numbered from the same 'Dönem Devir' sequence as the
                                        // evrak headers, so both kinds share one series.
                                        int BelgeId = Program.Ceki.Sql_Run(baslik, "I", FirmaId, hedDonem);

                                        // A single line carries the absolute amount, only when the
                                        // header insert gave an id above 0.
                                        if (BelgeId > 0)
                                        {
                                            // Cari Kart Evrak Dekont Ekleyelim
                                            Model.Tab_Cari_Hareket hareket = new Model.Tab_Cari_Hareket()
                                            {
                                                Id = -1,
                                                Aciklama = "",
                                                BankaId = -1,
                                                KasaId = -1,
                                                BelgeId = BelgeId,
                                                Tutar = Math.Abs(Bakiye),
                                                Islem = "Dönem Devir",
                                                Vade_Tarihi = DateTime.Now
                                            };
                                            // The line has no bank or cash box (-1), and today's
                                            // date as its due date.
                                            Program.Ceki.Sql_Run(hareket, "I", FirmaId, hedDonem);
                                        }
                                    }
                                }
                            }

                            // Steps once per account, whether or not documents were written. The
                            // 100 ms pause adds at least 60 seconds for 600 accounts.
                            Ui(() => this.tProg2.PerformStep());
                            System.Threading.Thread.Sleep(100);
                        }
                        // The outer bar steps once when the customer section ends.
                        Ui(() => this.tProg1.PerformStep());
                    }
                    if (Ui(() => tStokDevir.Checked))
                    {
                        // Stock carry-over clears earlier 'Devir Fişi' documents in the target
                        // first, using the same join-and-OUTPUT pattern as the customer section.
                        Ui(() => this.tIslemBilgisi.Text = "STOKLAR HAZIRLANIYOR..");

                        // STOK DEVİRDEN SONRA SİL
                        string Sorgu = @"BEGIN TRANSACTION;
	                                        DECLARE @SilId table ( Id int );
	                                        DELETE FROM A
	                                        OUTPUT deleted.Id into @SilId
	                                        FROM F{0}_{1}_Stok_Hareket_Baslik A
                                            INNER JOIN F{0}_{1}_Stok_Hareket B ON B.BelgeId = A.Id
	                                        WHERE A.Izahat = 'Devir Fişi'

	                                        DELETE FROM B
	                                        FROM F{0}_{1}_Stok_Hareket B
                                            INNER JOIN @SilId C ON C.Id = B.BelgeId;
                                        COMMIT TRANSACTION;";
                        // Formatted with the target period, so only target tables are cleared.
                        Program.Ceki.Sql_Sorgu_Run(string.Format(Sorgu, this.FirmaId, hedDonem));

                        // STOK DEVİR ENVANTERLER
                        List<Model.Stoklar> Stoklar = Program.Ceki.Get_Stok_Kart_Listesi(this.FirmaId, kayDonem);

                        // The inner bar is sized by the stock card count. It is stepped once per
                        // card here and again for each positive line saved later.
                        Ui(() =>
                        {
                            this.tProg2.Properties.Maximum = Stoklar.Count();
                            this.tProg2.Properties.Minimum = 0;
                            this.tProg2.Properties.Step = 1;
                            this.tProg2.EditValue = 0;
                        });
                        // With no stock cards, nothing is written, but the outer step and
                        // completion text still follow.
                        if (Stoklar.Count > 0)
                        {
                            // Positive depot inventories become incoming lines (G); negative ones
                            // are kept apart for outgoing lines (C).
                            List<Model.Tab_Stok_Hareket> Hareket = new List<Model.Tab_Stok_Hareket>();
                            List<Model.Tab_Stok_Hareket> NegatifEnvanter = new List<Model.Tab_Stok_Hareket>();

                            // Currency rates are read for today's date, once for all cards.
                            List<Model.Sys_Para_Birimi> doviz = Program.Ceki.Get_Para_Birimi_Yeni(Uzantilar.SqlTarihFormat(DateTime.Now));

                            foreach (Model.Stoklar i in Stoklar)
                            {
                                Ui(() => this.tIslemBilgisi.Text = "STK DEVİR: " + i.Stk_Adi);

                                // DEPO BAZLI ENVANTER ÇIKARALIM
                                List<CekirdekLib.Model.Depo_Envanter> depo_envanter = Program.Ceki.Get_DepoEnvanter(FirmaId, kayDonem, "where Id=" + i.Stk_Id.ToString());
                                // The rate for the card's currency is used when found and above 0;
                                // otherwise 1 is used.
                                Model.Sys_Para_Birimi kur = doviz.FirstOrDefault(s => s.Id == i.Para_Birimi);

                                foreach (CekirdekLib.Model.Depo_Envanter d in depo_envanter)
                                {
                                    // Depots with zero inventory are skipped.
                                    if (d.Envanter != 0)
                                    {
                                        // The line is built in the target period with the absolute
                                        // quantity and a unit price of Maliyet multiplied by (1 +
                                        // AlisKdvOrani / 100). The sign is dropped here, and the
                                        // list it joins decides the direction.
                                        Model.Tab_Stok_Hareket _hareket = Program.Ceki.Get_Fatura_Stok_Getir(FirmaId, hedDonem, new List<int>() { i.Id }, false, 0, 0, d.Envanter > 0 ? d.Envanter : d.Envanter * -1, i.Maliyet * (1 + (i.AlisKdvOrani / 100)), kur != null && kur.Kur > 0 ? kur.Kur : 1).FirstOrDefault();
                                        // Depot, currency and rate are set on the returned line
                                        // because the headers below group by them.
                                        _hareket.DepoId = d.DepoId;
                                        _hareket.ParaBirimi = i.Para_Birimi;
                                        _hareket.DovizKuru = kur != null && kur.Kur > 0 ? kur.Kur : 1;
                                        // The sign of the inventory picks the list, so each
                                        // non-zero depot row lands in exactly one list.
                                        if (d.Envanter > 0) Hareket.Add(_hareket);
                                        if (d.Envanter < 0) NegatifEnvanter.Add(_hareket);
                                    }
                                }
                                // Steps once per stock card.
                                Ui(() => this.tProg2.PerformStep());
                            }
                            
                            Ui(() => this.tIslemBilgisi.Text = "STOK ENVANTERLERİ KAYDEDİLİYOR..");

                            // DEPO BAZLI TOPLAM ENVANTERLERİ KAYDEDELİM
                            foreach (System.Linq.IGrouping<int, Model.Tab_Stok_Hareket> DepoBaz in Hareket.GroupBy(s => s.DepoId))
                            {
                                // The lines of one depot, used for the header's DepoId.
                                List<Model.Tab_Stok_Hareket> har = DepoBaz.ToList();

                                // One incoming header per depot and currency. For example, depot 1
                                // holding TL and USD lines gets two headers. Headers are dated
                                // now, not tTarih, with Cari_Id 2 and title DEVIR.
                                foreach (System.Linq.IGrouping<int, Model.Tab_Stok_Hareket> ParaBaz in DepoBaz.GroupBy(s => s.ParaBirimi))
                                {
                                    // Numbered after the last BelgeNo among the target's 'Devir
                                    // Fişi' headers, or D000001 when none exists, and re-read
                                    // before each insert.
                                    string SonKod = Program.Ceki.Son_Kod(string.Format("F{0}_{1}_Stok_Hareket_Baslik where Izahat='Devir Fişi'", this.FirmaId, hedDonem), "BelgeNo");
                                    Model.Tab_Stok_Hareket_Baslik Baslik = new Model.Tab_Stok_Hareket_Baslik()
                                    {
                                        Id = -1,
                                        BelgeNo = SonKod.Length > 0 ? Uzantilar.Get_Yeni_SeriNo(SonKod) : "D000001",
                                        Belge_Tarihi = DateTime.Now,
                                        Belge_Duzenleme_Tarihi = DateTime.Now,
                                        Sevk_Tarihi = DateTime.Now,
                                        OdemeGunu = DateTime.Now,

                                        Cari_Id = 2,
                                        Izahat = "Devir Fişi",
                                        GC_Kodu = "G",
                                        KullaniciId = 1,
                                        Fatura_Cari_Unvani = "DEVIR",
                                        Fatura_Cari_Adresi = "",
                                        Fatura_Cari_Vn = "",
                                        Fatura_Cari_Vd = "",
                                        KdvDahil = false,

                                        DepoId = har.First().DepoId,
                                        Doviz_Kuru = ParaBaz.First().DovizKuru,
                                        Para_Birimi = ParaBaz.First().ParaBirimi
                                    };
                                    // Lines are written only when this insert gives an id above 0.
                                    Baslik.Id = Program.Ceki.Sql_Run(Baslik, "I", this.FirmaId, hedDonem);
                                    
                                    if (Baslik.Id > 0 )
                                    {
                                        // Each line takes the new header id and is inserted,
                                        // stepping the inner bar once per line.
                                        foreach (Model.Tab_Stok_Hareket h in ParaBaz)
                                        {
                                            h.BelgeId = Baslik.Id;
                                            h.Id = Program.Ceki.Sql_Run(h, "I", this.FirmaId, hedDonem);
                                            Ui(() => this.tProg2.PerformStep());
                                        }
                                    }
                                }
                            }
                            
                            // NEGATİF STOK ENVANTERLERİ DEVİR
                            if (Ui(() => tStokDurumu.SelectedIndex) == 0)
                            {
                                // Negative inventories are written only when index 0, "Tüm
                                // Stoklar", is selected; index 1 skips them.
                                Ui(() => this.tIslemBilgisi.Text = "NEGATİF STOK ENVANTERLERİ KAYDEDİLİYOR..");
                                foreach (System.Linq.IGrouping<int, Model.Tab_Stok_Hareket> DepoBaz in NegatifEnvanter.GroupBy(s => s.DepoId))
                                {
                                    List<Model.Tab_Stok_Hareket> har = DepoBaz.ToList();

                                    // Grouped by depot and then currency, like the positive path.
                                    foreach (System.Linq.IGrouping<int, Model.Tab_Stok_Hareket> ParaBaz in har.GroupBy(s => s.ParaBirimi))
                                    {
                                        string SonKod = Program.Ceki.Son_Kod(string.Format("F{0}_{1}_Stok_Hareket_Baslik where Izahat='Devir Fişi'", this.FirmaId, hedDonem), "BelgeNo");
                                        // Same header shape as the incoming fiş but with GC_Kodu
                                        // C. Quantities stay absolute, so the direction comes from
                                        // the header alone.
                                        Model.Tab_Stok_Hareket_Baslik Baslik = new Model.Tab_Stok_Hareket_Baslik()
                                        {
                                            Id = -1,
                                            BelgeNo = SonKod.Length > 0 ? Uzantilar.Get_Yeni_SeriNo(SonKod) : "D000001",
                                            Belge_Tarihi = DateTime.Now,
                                            Belge_Duzenleme_Tarihi = DateTime.Now,
                                            Sevk_Tarihi = DateTime.Now,
                                            OdemeGunu = DateTime.Now,

                                            Cari_Id = 2,
                                            Izahat = "Devir Fişi",
                                            GC_Kodu = "C",
                                            KullaniciId = 1,
                                            Fatura_Cari_Unvani = "DEVIR",
                                            Fatura_Cari_Adresi = "",
                                            Fatura_Cari_Vn = "",
                                            Fatura_Cari_Vd = "",
                                            KdvDahil = false,

                                            DepoId = har.First().DepoId,
                                            Doviz_Kuru = ParaBaz.First().DovizKuru,
                                            Para_Birimi = ParaBaz.First().ParaBirimi
                                        };
                                        // Lines are inserted only when this insert gives an id
                                        // above 0. No progress step is taken for these lines.
                                        Baslik.Id = Program.Ceki.Sql_Run(Baslik, "I", this.FirmaId, hedDonem);


                                        if (Baslik.Id > 0)
                                        {
                                            foreach (Model.Tab_Stok_Hareket h in ParaBaz)
                                            {
                                                h.BelgeId = Baslik.Id;
                                                h.Id = Program.Ceki.Sql_Run(h, "I", this.FirmaId, hedDonem);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The outer bar steps once when the stock section ends.
                        Ui(() => this.tProg1.PerformStep());
                        // Only the stock section sets this completion text; a customer-only run
                        // leaves the last account name on the label.
                        Ui(() => this.tIslemBilgisi.Text = "DEVİR İŞLEMİ TAMAMLANDI");
                    }
                }
                else
                    Program.Ceki.Ekran_Hata_Mesaji("Mevcut dönemi daha önce ki bir döneme devir yapamazsınız!", "Uyarı", DialogResult.OK);
            }
            else
                Program.Ceki.Ekran_Hata_Mesaji("Hedef dönem ve kaynak dönem seçilmemiş ya da aynı dönemi seçtiniz!", "Uyarı", DialogResult.OK);
        }

        /// <summary>
        /// Loads the company's periods into the source lookup. Setting EditValue from DonemId
        /// raises EditValueChanged, which fills the target list.
        /// </summary>
        private void Devir_Load(object sender, EventArgs e)
        {
            this.Donem = Program.Ceki.Get_Donem(this.FirmaId);
            this.tKaynakDonem.Properties.DataSource = this.Donem;
            if (DonemId > 0)
                this.tKaynakDonem.EditValue = this.DonemId;

            // Defaults the document date to the first day of the current month, so opening the
            // form on the 17th shows the 1st.
            tTarih.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Index 0 ("Tüm Stoklar") is the default, so negative inventories are carried unless
            // the user changes it.
            tStokDurumu.SelectedIndex = 0;
            // Shows the name of the first company row returned for FirmaId.
            this.tFirmaBilgisi.Text = Program.Ceki.Get_Firma("where Id=" + FirmaId.ToString()).FirstOrDefault().Firma_Adi;
        }
    }
}
