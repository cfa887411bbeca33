/*
 * Shows pending service records in a DevExpress grid that a timer reloads from
 * Program.Ceki.GetServiceSQL every 1.5 seconds into the shared Veri list. Context-menu and
 * double-click handlers take the focused row's Id or CariId and pass it to Program.Base page
 * openers or report previews. A status submenu writes a new status both to the in-memory row and
 * to the database record. Row colours and the footer count come from each row's status text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Teknik.Views.Service
{
    public class HomePage : Form
    {
        /// <summary>
        /// This list object is bound to the grid once, in the constructor, so the timer clears and
        /// refills it instead of replacing it. Because a List&lt;T&gt; raises no change
        /// notifications, gView.RefreshData must follow each refill.
        /// </summary>
        public List<ServiceList> Veri = new List<ServiceList>();
        public HomePage()
        {
            InitializeComponent();
            // Stores this instance in a static field, so Controllers.Base.fHome holds whichever
            // HomePage was constructed last.
            Controllers.Base.fHome = this;
            gControl.DataSource = Veri;
        }

        private void HomePage_Load(object sender, EventArgs e)
        {
            // Polling starts only on Load, with the 1500 ms interval set in InitializeComponent,
            // so the grid stays empty until the first tick about 1.5 s later.
            timer1.Start();
        }

        private void strpPreviewSticker_Click(object sender, EventArgs e)
        {
            // A null value (no focused row) becomes -1, and the > 0 test then turns the click into
            // a no-op. The cast expects the Id field to hold an int.
            int SbelgeId = gView.GetFocusedRowCellValue(colsuccessId) != null ? (int)gView.GetFocusedRowCellValue(colsuccessId) : -1;
            if (SbelgeId > 0)
            {
                // The sticker preview passes 1 as the second argument, while both form previews
                // pass 0. Only the design folder name differs between the three preview handlers.
                DataSet m = Program.Ceki.Get_Servis_Report(SbelgeId, 1);
                string dizin = Application.StartupPath + "\\Dizayn\\Teknik_Servis\\";
                dizin += "\\Parca_Etiket";
                Program.Base.Ekran_Yazici(dizin, m);
            }
        }

        private void strpPreviewService_Click(object sender, EventArgs e)
        {
            int SbelgeId = gView.GetFocusedRowCellValue(colsuccessId) != null ? (int)gView.GetFocusedRowCellValue(colsuccessId) : -1;
            if (SbelgeId > 0)
            {
                DataSet m = Program.Ceki.Get_Servis_Report(SbelgeId, 0);
                string dizin = Application.StartupPath + "\\Dizayn\\Teknik_Servis\\";
                dizin += "\\Servis_Formu";
                Program.Base.Ekran_Yazici(dizin, m);
            }
        }

        private void strpSupportPage_Click(object sender, EventArgs e)
        {
            int SbelgeId = gView.GetFocusedRowCellValue(colsuccessId) != null ? (int)gView.GetFocusedRowCellValue(colsuccessId) : -1;
            if (SbelgeId > 0) Program.Base.GetSupportPage(SbelgeId);
        }

        /// <summary>
        /// Clearing before the fetch means a null result leaves the grid empty until a later tick
        /// returns data.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Veri.Clear();
            List<ServiceList> serviceList = Program.Ceki.GetServiceSQL(0, 6, -1);
            if (serviceList != null)
            {
                this.Veri.AddRange(serviceList);
            }
            gView.RefreshData();
        }

        /// <summary>
        /// Does the same as the support-page menu item, opening the page for the row that was
        /// double-clicked into focus.
        /// </summary>
        private void gView_DoubleClick(object sender, EventArgs e)
        {
            int SbelgeId = gView.GetFocusedRowCellValue(colsuccessId) != null ? (int)gView.GetFocusedRowCellValue(colsuccessId) : -1;
            if (SbelgeId > 0) Program.Base.GetSupportPage(SbelgeId);
        }

        private void strpDelivery_Click(object sender, EventArgs e)
        {
            int SbelgeId = gView.GetFocusedRowCellValue(colsuccessId) != null ? (int)gView.GetFocusedRowCellValue(colsuccessId) : -1;
            if (SbelgeId > 0) Program.Base.GetDeliveryPage(SbelgeId);
        }

        private void HomePage_MouseHover(object sender, EventArgs e) { }

        private void stripSmsGonder_Click(object sender, EventArgs e)
        {
            int SbelgeId = gView.GetFocusedRowCellValue(colsuccessId) != null ? (int)gView.GetFocusedRowCellValue(colsuccessId) : -1;
            if (SbelgeId > 0) Program.Base.GetSmsPage(SbelgeId);
        }

        /// <summary>
        /// Runs for each row as it is drawn. HighPriority lets these colours take precedence over
        /// the view's other row appearances.
        /// </summary>
        private void gView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (gView.DataRowCount > 0)
            {
                e.HighPriority = true;
                string Durum = gView.GetRowCellValue(e.RowHandle, colsuccessStatus) != null ? gView.GetRowCellValue(e.RowHandle, colsuccessStatus).ToString() : "";
                // For example, "Harici Servis" gives MistyRose, and any of the four in-progress
                // texts gives LightYellow. Any other text, or an empty cell, gives White.
                if (Durum.Equals("İşlem Tamamlandı")) e.Appearance.BackColor = Color.Honeydew;
                else if (Durum.Equals("Harici Servis")) e.Appearance.BackColor = Color.MistyRose;
                else if (Durum.Equals("İşleme Alındı") || Durum.Equals("Garantiye Gönderildi") || Durum.Equals("Parça Bekliyor") || Durum.Equals("Müşteri Onayı Bekliyor")) e.Appearance.BackColor = Color.LightYellow;
                else e.Appearance.BackColor = Color.White;
            }

            // Counts come from the whole Veri list, not the rows left after the find panel
            // filters. With 10 records, 3 of them completed, the label reads "Toplam 10 Ürün
            // Serviste [ 3 Ürün Hazır! ]".
            tTabloAlti.Text = "Toplam " + Veri.Count.ToString() + " Ürün Serviste [ " + Veri.Where(s => s.Durum == "İşlem Tamamlandı").Count().ToString() + " Ürün Hazır! ]";
        }

        private void bMusteriBilgiDuzenle_Click(object sender, EventArgs e)
        {
            // Uses the customer id field of the focused record, not the service Id.
            int musteriId = gView.GetFocusedRowCellValue("CariId") != null ? (int)gView.GetFocusedRowCellValue("CariId") : -1;
            if (musteriId > 0) Program.Base.GetCustomerPage(musteriId);
        }

        private void bKayitFormu_Click(object sender, EventArgs e)
        {
            int bId = gView.GetFocusedRowCellValue("Id") != null ? (int)gView.GetFocusedRowCellValue("Id") : -1;
            if (bId > 0) Program.Base.GetSupportForm(bId);
        }

        private void bTeknikServisOnizleme_Click(object sender, EventArgs e)
        {
            int bId = gView.GetFocusedRowCellValue("Id") != null ? (int)gView.GetFocusedRowCellValue("Id") : -1;
            if (bId > 0)
            {
                // Uses the same report call as the service-form preview but a different design
                // folder, Servis_Islem.
                DataSet m = Program.Ceki.Get_Servis_Report(bId, 0);
                string dizin = Application.StartupPath + "\\Dizayn\\Teknik_Servis\\";
                dizin += "\\Servis_Islem";
                Program.Base.Ekran_Yazici(dizin, m);
            }
        }

        private void Islem_Yap_Click(object sender, EventArgs e)
        {
            // satir comes from the grid's list and belge from the database, both looked up by this same
            // Id.
            int Id = gView.GetFocusedRowCellValue("Id") != null ? (int)gView.GetFocusedRowCellValue("Id") : -1;
            if (Id > 0)
            {
                ServiceList satir = Veri.FirstOrDefault(s => s.Id == Id);
                ServisBelge belge = Program.Ceki.Get_Servis_Belge("where Id=" + Id.ToString()).FirstOrDefault();

                // All five status items share this handler, and the sender's Name selects the
                // pair. ParcaBekliyor gives 2, Garantide 3, HariciServis 4, MusteriOnayBekliyor 5
                // and IslemTamamlandi 6. The texts must match those tested in gView_RowStyle for
                // the colours and ready count to follow.
                string name = (sender as ToolStripMenuItem).Name;
                if (name.Equals(ParcaBekliyor.Name))
                {
                    satir.Durum = "Parça Bekliyor";
                    belge.DurumId = 2;
                }
                if (name.Equals(Garantide.Name))
                {
                    satir.Durum = "Garantiye Gönderildi";
                    belge.DurumId = 3;
                }
                if (name.Equals(HariciServis.Name))
                {
                    satir.Durum = "Harici Servis";
                    belge.DurumId = 4;
                }
                if (name.Equals(MusteriOnayBekliyor.Name))
                {
                    satir.Durum = "Müşteri Onayı Bekliyor";
                    belge.DurumId = 5;
                }
                if (name.Equals(IslemTamamlandi.Name))
                {
                    satir.Durum = "İşlem Tamamlandı";
                    belge.DurumId = 6;
                }
                // Persists the changed DurumId. RefreshRow then repaints only the focused row, so
                // the new status and colour show at once; the next timer tick reloads every row
                // from the database anyway.
                Program.Ceki.Sql_Run(belge, "", -1, "");
                gView.RefreshRow(gView.FocusedRowHandle);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds timer1 and contextMenuStrip1, so disposing it stops
            // the polling timer along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler used above. colsuccessId is never made
        /// visible, so the grid carries Id without showing it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomePage));
            this.gControl = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.stripSmsGonder = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.strpDelivery = new System.Windows.Forms.ToolStripMenuItem();
            this.bKayitFormu = new System.Windows.Forms.ToolStripMenuItem();
            this.strpSupportPage = new System.Windows.Forms.ToolStripMenuItem();
            this.bMusteriBilgiDuzenle = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.strpPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.strpPreviewSticker = new System.Windows.Forms.ToolStripMenuItem();
            this.strpPreviewService = new System.Windows.Forms.ToolStripMenuItem();
            this.bTeknikServisOnizleme = new System.Windows.Forms.ToolStripMenuItem();
            this.işlemYapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IslemTamamlandi = new System.Windows.Forms.ToolStripMenuItem();
            this.MusteriOnayBekliyor = new System.Windows.Forms.ToolStripMenuItem();
            this.HariciServis = new System.Windows.Forms.ToolStripMenuItem();
            this.Garantide = new System.Windows.Forms.ToolStripMenuItem();
            this.ParcaBekliyor = new System.Windows.Forms.ToolStripMenuItem();
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuccessId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuccessName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuccessPhone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuccessStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuccessDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuccessDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colsuccessTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tTabloAlti = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gControl)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gControl
            // 
            this.gControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gControl.ContextMenuStrip = this.contextMenuStrip1;
            this.gControl.Location = new System.Drawing.Point(12, 43);
            this.gControl.MainView = this.gView;
            this.gControl.Name = "gControl";
            this.gControl.Size = new System.Drawing.Size(917, 358);
            this.gControl.TabIndex = 0;
            this.gControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gView});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stripSmsGonder,
            this.toolStripSeparator2,
            this.strpDelivery,
            this.bKayitFormu,
            this.strpSupportPage,
            this.bMusteriBilgiDuzenle,
            this.toolStripSeparator1,
            this.strpPreview,
            this.işlemYapToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(220, 184);
            // 
            // stripSmsGonder
            // 
            this.stripSmsGonder.Image = ((System.Drawing.Image)(resources.GetObject("stripSmsGonder.Image")));
            this.stripSmsGonder.Name = "stripSmsGonder";
            this.stripSmsGonder.Size = new System.Drawing.Size(219, 24);
            this.stripSmsGonder.Text = "SMS Gönder";
            this.stripSmsGonder.Click += new System.EventHandler(this.stripSmsGonder_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(216, 6);
            // 
            // strpDelivery
            // 
            this.strpDelivery.Image = ((System.Drawing.Image)(resources.GetObject("strpDelivery.Image")));
            this.strpDelivery.Name = "strpDelivery";
            this.strpDelivery.Size = new System.Drawing.Size(219, 24);
            this.strpDelivery.Text = "Teslimat";
            this.strpDelivery.Click += new System.EventHandler(this.strpDelivery_Click);
            // 
            // bKayitFormu
            // 
            this.bKayitFormu.Image = ((System.Drawing.Image)(resources.GetObject("bKayitFormu.Image")));
            this.bKayitFormu.Name = "bKayitFormu";
            this.bKayitFormu.Size = new System.Drawing.Size(219, 24);
            this.bKayitFormu.Text = "Arıza Kabul Formu";
            this.bKayitFormu.Click += new System.EventHandler(this.bKayitFormu_Click);
            // 
            // strpSupportPage
            // 
            this.strpSupportPage.Image = ((System.Drawing.Image)(resources.GetObject("strpSupportPage.Image")));
            this.strpSupportPage.Name = "strpSupportPage";
            this.strpSupportPage.Size = new System.Drawing.Size(219, 24);
            this.strpSupportPage.Text = "Teknik Servis Formu";
            this.strpSupportPage.Click += new System.EventHandler(this.strpSupportPage_Click);
            // 
            // bMusteriBilgiDuzenle
            // 
            this.bMusteriBilgiDuzenle.Image = ((System.Drawing.Image)(resources.GetObject("bMusteriBilgiDuzenle.Image")));
            this.bMusteriBilgiDuzenle.Name = "bMusteriBilgiDuzenle";
            this.bMusteriBilgiDuzenle.Size = new System.Drawing.Size(219, 24);
            this.bMusteriBilgiDuzenle.Text = "Müşteri Bilgi Düzenle";
            this.bMusteriBilgiDuzenle.Click += new System.EventHandler(this.bMusteriBilgiDuzenle_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(216, 6);
            // 
            // strpPreview
            // 
            this.strpPreview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strpPreviewSticker,
            this.strpPreviewService,
            this.bTeknikServisOnizleme});
            this.strpPreview.Image = ((System.Drawing.Image)(resources.GetObject("strpPreview.Image")));
            this.strpPreview.Name = "strpPreview";
            this.strpPreview.Size = new System.Drawing.Size(219, 24);
            this.strpPreview.Text = "Önizleme";
            // 
            // strpPreviewSticker
            // 
            this.strpPreviewSticker.Name = "strpPreviewSticker";
            this.strpPreviewSticker.Size = new System.Drawing.Size(229, 24);
            this.strpPreviewSticker.Text = "Etiket Önizleme";
            this.strpPreviewSticker.Click += new System.EventHandler(this.strpPreviewSticker_Click);
            // 
            // strpPreviewService
            // 
            this.strpPreviewService.Name = "strpPreviewService";
            this.strpPreviewService.Size = new System.Drawing.Size(229, 24);
            this.strpPreviewService.Text = "Servis Formu Önizleme";
            this.strpPreviewService.Click += new System.EventHandler(this.strpPreviewService_Click);
            // 
            // bTeknikServisOnizleme
            // 
            this.bTeknikServisOnizleme.Name = "bTeknikServisOnizleme";
            this.bTeknikServisOnizleme.Size = new System.Drawing.Size(229, 24);
            this.bTeknikServisOnizleme.Text = "Teknik Servis Önizleme";
            this.bTeknikServisOnizleme.Click += new System.EventHandler(this.bTeknikServisOnizleme_Click);
            // 
            // işlemYapToolStripMenuItem
            // 
            this.işlemYapToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IslemTamamlandi,
            this.MusteriOnayBekliyor,
            this.HariciServis,
            this.Garantide,
            this.ParcaBekliyor});
            this.işlemYapToolStripMenuItem.Name = "işlemYapToolStripMenuItem";
            this.işlemYapToolStripMenuItem.Size = new System.Drawing.Size(219, 24);
            this.işlemYapToolStripMenuItem.Text = "İşlem Yap";
            // 
            // IslemTamamlandi
            // 
            this.IslemTamamlandi.Name = "IslemTamamlandi";
            this.IslemTamamlandi.Size = new System.Drawing.Size(287, 24);
            this.IslemTamamlandi.Text = "İşlem Tamamlandı";
            this.IslemTamamlandi.Click += new System.EventHandler(this.Islem_Yap_Click);
            // 
            // MusteriOnayBekliyor
            // 
            this.MusteriOnayBekliyor.Name = "MusteriOnayBekliyor";
            this.MusteriOnayBekliyor.Size = new System.Drawing.Size(287, 24);
            this.MusteriOnayBekliyor.Text = "Müşteri onayı bekleniyor";
            this.MusteriOnayBekliyor.Click += new System.EventHandler(this.Islem_Yap_Click);
            // 
            // HariciServis
            // 
            this.HariciServis.Name = "HariciServis";
            this.HariciServis.Size = new System.Drawing.Size(287, 24);
            this.HariciServis.Text = "Garanti harici servise gönderildi";
            this.HariciServis.Click += new System.EventHandler(this.Islem_Yap_Click);
            // 
            // Garantide
            // 
            this.Garantide.Name = "Garantide";
            this.Garantide.Size = new System.Drawing.Size(287, 24);
            this.Garantide.Text = "Garantiye gönderildi";
            this.Garantide.Click += new System.EventHandler(this.Islem_Yap_Click);
            // 
            // ParcaBekliyor
            // 
            this.ParcaBekliyor.Name = "ParcaBekliyor";
            this.ParcaBekliyor.Size = new System.Drawing.Size(287, 24);
            this.ParcaBekliyor.Text = "Parça bekliyor";
            this.ParcaBekliyor.Click += new System.EventHandler(this.Islem_Yap_Click);
            // 
            // gView
            // 
            this.gView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gView.Appearance.HeaderPanel.Options.UseFont = true;
            this.gView.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gView.Appearance.Row.Options.UseFont = true;
            this.gView.ColumnPanelRowHeight = 26;
            this.gView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemDesc,
            this.colsuccessId,
            this.colsuccessName,
            this.colsuccessPhone,
            this.colsuccessStatus,
            this.colsuccessDate,
            this.colsuccessDocNo,
            this.colsuccessTotal});
            this.gView.FooterPanelHeight = 26;
            this.gView.GridControl = this.gControl;
            this.gView.Name = "gView";
            this.gView.OptionsBehavior.AllowIncrementalSearch = true;
            this.gView.OptionsBehavior.Editable = false;
            this.gView.OptionsCustomization.AllowColumnMoving = false;
            this.gView.OptionsFind.AlwaysVisible = true;
            this.gView.OptionsFind.FindNullPrompt = "Arama yapın...";
            this.gView.OptionsMenu.EnableColumnMenu = false;
            this.gView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gView.OptionsView.ShowGroupPanel = false;
            this.gView.OptionsView.ShowIndicator = false;
            this.gView.RowHeight = 22;
            this.gView.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gView_RowStyle);
            this.gView.DoubleClick += new System.EventHandler(this.gView_DoubleClick);
            // 
            // colItemDesc
            // 
            this.colItemDesc.Caption = "Parça Bilgisi";
            this.colItemDesc.FieldName = "ParcaAciklama";
            this.colItemDesc.Name = "colItemDesc";
            this.colItemDesc.Visible = true;
            this.colItemDesc.VisibleIndex = 3;
            this.colItemDesc.Width = 100;
            // 
            // colsuccessId
            // 
            this.colsuccessId.Caption = "Id";
            this.colsuccessId.FieldName = "Id";
            this.colsuccessId.Name = "colsuccessId";
            // 
            // colsuccessName
            // 
            this.colsuccessName.Caption = "Müşteri Adı";
            this.colsuccessName.FieldName = "MusteriAdi";
            this.colsuccessName.Name = "colsuccessName";
            this.colsuccessName.Visible = true;
            this.colsuccessName.VisibleIndex = 2;
            this.colsuccessName.Width = 248;
            // 
            // colsuccessPhone
            // 
            this.colsuccessPhone.Caption = "Telefon";
            this.colsuccessPhone.FieldName = "Gsm";
            this.colsuccessPhone.Name = "colsuccessPhone";
            this.colsuccessPhone.Visible = true;
            this.colsuccessPhone.VisibleIndex = 4;
            this.colsuccessPhone.Width = 117;
            // 
            // colsuccessStatus
            // 
            this.colsuccessStatus.Caption = "Durum";
            this.colsuccessStatus.FieldName = "Durum";
            this.colsuccessStatus.Name = "colsuccessStatus";
            this.colsuccessStatus.Visible = true;
            this.colsuccessStatus.VisibleIndex = 5;
            this.colsuccessStatus.Width = 106;
            // 
            // colsuccessDate
            // 
            this.colsuccessDate.Caption = "İşlem Kayıt Tarihi";
            this.colsuccessDate.FieldName = "Tarih";
            this.colsuccessDate.Name = "colsuccessDate";
            this.colsuccessDate.Visible = true;
            this.colsuccessDate.VisibleIndex = 0;
            this.colsuccessDate.Width = 130;
            // 
            // colsuccessDocNo
            // 
            this.colsuccessDocNo.Caption = "Belge No";
            this.colsuccessDocNo.FieldName = "IslemNo";
            this.colsuccessDocNo.Name = "colsuccessDocNo";
            this.colsuccessDocNo.Visible = true;
            this.colsuccessDocNo.VisibleIndex = 1;
            this.colsuccessDocNo.Width = 98;
            // 
            // colsuccessTotal
            // 
            this.colsuccessTotal.AppearanceCell.Options.UseTextOptions = true;
            this.colsuccessTotal.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colsuccessTotal.Caption = "İşlem Ücreti";
            this.colsuccessTotal.DisplayFormat.FormatString = "n2";
            this.colsuccessTotal.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colsuccessTotal.FieldName = "Toplam";
            this.colsuccessTotal.Name = "colsuccessTotal";
            this.colsuccessTotal.Visible = true;
            this.colsuccessTotal.VisibleIndex = 6;
            this.colsuccessTotal.Width = 116;
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.BackColor = System.Drawing.SystemColors.MenuBar;
            this.labelControl1.Appearance.BorderColor = System.Drawing.Color.Silver;
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseBorderColor = true;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(12, 13);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(10);
            this.labelControl1.Size = new System.Drawing.Size(917, 31);
            this.labelControl1.TabIndex = 48;
            this.labelControl1.Text = "BEKLEYEN İŞLEMLER";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.tTabloAlti);
            this.panelControl1.Location = new System.Drawing.Point(12, 400);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(917, 24);
            this.panelControl1.TabIndex = 243;
            // 
            // tTabloAlti
            // 
            this.tTabloAlti.Appearance.Options.UseTextOptions = true;
            this.tTabloAlti.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tTabloAlti.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tTabloAlti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tTabloAlti.Location = new System.Drawing.Point(2, 2);
            this.tTabloAlti.Name = "tTabloAlti";
            this.tTabloAlti.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.tTabloAlti.Size = new System.Drawing.Size(913, 20);
            this.tTabloAlti.TabIndex = 0;
            this.tTabloAlti.Text = "..";
            // 
            // HomePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(941, 436);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.gControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HomePage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ana Sayfa";
            this.Load += new System.EventHandler(this.HomePage_Load);
            this.MouseHover += new System.EventHandler(this.HomePage_MouseHover);
            ((System.ComponentModel.ISupportInitialize)(this.gControl)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gView;
        /// <summary>
        /// Hidden column bound to Id, which the menu handlers read to identify the focused record.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colsuccessId;
        private DevExpress.XtraGrid.Columns.GridColumn colsuccessName;
        private DevExpress.XtraGrid.Columns.GridColumn colsuccessPhone;
        /// <summary>
        /// Bound to Durum. gView_RowStyle reads its text to pick each row's colour.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn colsuccessStatus;
        private DevExpress.XtraGrid.Columns.GridColumn colsuccessDate;
        private DevExpress.XtraGrid.Columns.GridColumn colsuccessDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colsuccessTotal;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem strpPreview;
        private System.Windows.Forms.ToolStripMenuItem strpPreviewSticker;
        private System.Windows.Forms.ToolStripMenuItem strpPreviewService;
        private System.Windows.Forms.ToolStripMenuItem bKayitFormu;
        private System.Windows.Forms.ToolStripMenuItem strpSupportPage;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem bTeknikServisOnizleme;
        /// <summary>
        /// Fires every 1500 ms once started in HomePage_Load, and each tick reloads Veri.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem strpDelivery;
        private System.Windows.Forms.ToolStripMenuItem stripSmsGonder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem bMusteriBilgiDuzenle;
        private System.Windows.Forms.ToolStripMenuItem işlemYapToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem IslemTamamlandi;
        private System.Windows.Forms.ToolStripMenuItem MusteriOnayBekliyor;
        private System.Windows.Forms.ToolStripMenuItem HariciServis;
        private System.Windows.Forms.ToolStripMenuItem Garantide;
        private System.Windows.Forms.ToolStripMenuItem ParcaBekliyor;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDesc;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// Footer label whose text gView_RowStyle rewrites while rows are drawn.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl tTabloAlti;
    }
}
