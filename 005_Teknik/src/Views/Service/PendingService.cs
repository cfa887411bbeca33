/*
 * Shows pending service records in a read-only DevExpress grid bound to the shared list Veri,
 * which a one-second timer clears and refills from Program.Ceki.GetServiceSQL(0, 5) once the form
 * has loaded. Each row is coloured by its status text. Every context-menu action reads the focused
 * row's Id and does one of three things: opens the record through Program.Base.GetSupportPage,
 * sets its status in both Veri and the database, or sends its report data to
 * Program.Base.Ekran_Yazici.
 */
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Teknik.Views.Service
{
    public class PendingService : XtraForm
    {
        private DevExpress.XtraGrid.GridControl controlDoc;
        private GridView gridDoc;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDocNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDetail;
        private DevExpress.XtraGrid.Columns.GridColumn colTotal;
        private DevExpress.XtraGrid.Columns.GridColumn colStatus;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem işlemYapToolStripMenuItem;
        private ToolStripMenuItem IslemTamam;
        private ToolStripMenuItem OnayBekliyor;
        private ToolStripMenuItem ParcaBekliyor;
        private ToolStripMenuItem Garantide;
        private ToolStripMenuItem HariciServiste;
        private ToolStripMenuItem bOnizleme;
        private DevExpress.XtraGrid.Columns.GridColumn colCustomerName;
        private ToolStripMenuItem strpGetService;
        private ToolStripMenuItem bYazdir;
        private ToolStripSeparator toolStripSeparator1;
        private Timer timer1;
        private ToolStripMenuItem hariciServisToolStripMenuItem;
        private ToolStripMenuItem bEtiketOnizleme;
        private ToolStripMenuItem bEtiketYazdir;
        private DevExpress.XtraGrid.Columns.GridColumn colItemDesc;
        private LabelControl labelControl1;
        private IContainer components = null;

        /// <summary>
        /// The grid's data source. It is cleared and refilled in place rather than replaced, so the
        /// binding set in the constructor keeps pointing at the live list.
        /// </summary>
        public List<ServiceList> Veri = new List<ServiceList>();
        public PendingService()
        {
            InitializeComponent();
            controlDoc.DataSource = Veri;
        }
        private void PendingService_Load(object sender, EventArgs e)
        {
            // The timer interval is 1000 ms, so the grid stays empty until the first tick about a
            // second after load.
            timer1.Start();

        }
        private void strpGetService_Click(object sender, EventArgs e)
        {
            // If the focused row yields no Id, -1 is used and the > 0 check skips opening
            // anything.
            int DocId = gridDoc.GetFocusedRowCellValue("Id") != null ? (int)gridDoc.GetFocusedRowCellValue("Id") : -1;
            if (DocId > 0)
                Program.Base.GetSupportPage(DocId);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Every tick replaces all rows with fresh data, so a status set locally is only kept
            // if the database returns it. A null result leaves the grid empty until the next tick.
            Veri.Clear();
            List<Model.ServiceList> gelen = Program.Ceki.GetServiceSQL(0, 5);
            if (gelen != null)
                Veri.AddRange(gelen);
            // List<T> raises no change notifications, so the grid must be told to reread it.
            gridDoc.RefreshData();
        }
        private void gridDoc_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
        }

        private void gridDoc_RowStyle(object sender, RowStyleEventArgs e)
        {
            if (gridDoc.DataRowCount > 0)
            {
                // Lets these back colours take precedence over the grid's other row appearance
                // settings.
                e.HighPriority = true;
                // A null status becomes "", which matches nothing and paints White. For example,
                // "Parça Bekliyor" paints LightYellow. These strings must match the ones
                // ChangeStatus_Click writes.
                string durum = gridDoc.GetRowCellValue(e.RowHandle, colStatus) != null ? gridDoc.GetRowCellValue(e.RowHandle, colStatus).ToString() : "";
                if (durum.Equals("İşlem Tamamlandı"))
                    e.Appearance.BackColor = Color.Honeydew;
                else if (durum.Equals("Harici Servis"))
                    e.Appearance.BackColor = Color.MistyRose;
                else if (durum.Equals("İşleme Alındı") || durum.Equals("Garantiye Gönderildi") || durum.Equals("Parça Bekliyor") || durum.Equals("Müşteri Onayı Bekliyor"))
                    e.Appearance.BackColor = Color.LightYellow;
                else
                    e.Appearance.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Shared by the five status submenu items; the sender's Name picks the status. For
        /// example, clicking Garantide sets Durum to "Garantiye Gönderildi" and DurumId to 3, and
        /// the row then paints LightYellow.
        /// </summary>
        private void ChangeStatus_Click(object sender, EventArgs e)
        {
            int Id = gridDoc.GetFocusedRowCellValue("Id") != null ? (int)gridDoc.GetFocusedRowCellValue("Id") : -1;
            if (Id > 0)
            {
                Model.ServiceList vSl = Veri.Where(s => s.Id == Id).FirstOrDefault();
                // Loads the stored record for the same Id, so the status id can be written back to
                // the database while the grid item gets the display text.
                Model.ServisBelge vSb = Program.Ceki.Get_Servis_Belge("where Id=" + Id).FirstOrDefault();
                string Adi = (sender as ToolStripMenuItem).Name;
                if (Adi.Equals(ParcaBekliyor.Name))
                {
                    vSl.Durum = "Parça Bekliyor";
                    vSb.DurumId = 2;
                }
                if (Adi.Equals(Garantide.Name))
                {
                    vSl.Durum = "Garantiye Gönderildi";
                    vSb.DurumId = 3;
                }
                if (Adi.Equals(HariciServiste.Name))
                {
                    vSl.Durum = "Harici Servis";
                    vSb.DurumId = 4;
                }
                if (Adi.Equals(OnayBekliyor.Name))
                {
                    vSl.Durum = "Müşteri Onayı Bekliyor";
                    vSb.DurumId = 5;
                }
                if (Adi.Equals(IslemTamam.Name))
                {
                    vSl.Durum = "İşlem Tamamlandı";
                    vSb.DurumId = 6;
                }
                // Saves the changed record, then repaints only the focused row so the new status
                // and colour show before the next tick.
                Program.Ceki.Sql_Run(vSb, "", -1);
                gridDoc.RefreshRow(gridDoc.FocusedRowHandle);
            }

        }

        /// <summary>
        /// Reuses the open-record handler, so double-click and the menu share the same Id check.
        /// </summary>
        private void gridDoc_DoubleClick(object sender, EventArgs e)
        {
            strpGetService.PerformClick();
        }

        /// <summary>
        /// Also handles the preview item bOnizleme. Picks the Servis_Islem design under the startup
        /// folder's Dizayn\Teknik_Servis and passes it to Ekran_Yazici with the record's report
        /// data.
        /// </summary>
        private void bYazdir_Click(object sender, EventArgs e)
        {
            int Id = gridDoc.GetFocusedRowCellValue("Id") != null ? (int)gridDoc.GetFocusedRowCellValue("Id") : -1;
            if (Id > 0)
            {
                DataSet SourceSet = Program.Ceki.Get_Servis_Report(Id);
                string dizin = Application.StartupPath + "\\Dizayn\\Teknik_Servis\\";
                dizin += "\\Servis_Islem";
                Program.Base.Ekran_Yazici(dizin, SourceSet);
            }
        }

        /// <summary>
        /// Also handles bEtiketOnizleme. Follows the same steps as bYazdir_Click but uses the
        /// Harici_Servis_Etiket design.
        /// </summary>
        private void bEtiketYazdir_Click(object sender, EventArgs e)
        {
            int Id = gridDoc.GetFocusedRowCellValue("Id") != null ? (int)gridDoc.GetFocusedRowCellValue("Id") : -1;
            if (Id > 0)
            {
                DataSet SourceSet = Program.Ceki.Get_Servis_Report(Id);
                string dizin = Application.StartupPath + "\\Dizayn\\Teknik_Servis\\";
                dizin += "\\Harici_Servis_Etiket";
                Program.Base.Ekran_Yazici(dizin, SourceSet);
            }
        }

        /// <summary>
        /// Disposes the components container, which owns the timer and the context menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Columns bind to ServiceList properties by FieldName. colId is left hidden, but the
        /// handlers still read its value through the field name "Id".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PendingService));
            this.controlDoc = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.strpGetService = new System.Windows.Forms.ToolStripMenuItem();
            this.bYazdir = new System.Windows.Forms.ToolStripMenuItem();
            this.bOnizleme = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.işlemYapToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.IslemTamam = new System.Windows.Forms.ToolStripMenuItem();
            this.OnayBekliyor = new System.Windows.Forms.ToolStripMenuItem();
            this.ParcaBekliyor = new System.Windows.Forms.ToolStripMenuItem();
            this.Garantide = new System.Windows.Forms.ToolStripMenuItem();
            this.HariciServiste = new System.Windows.Forms.ToolStripMenuItem();
            this.hariciServisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bEtiketOnizleme = new System.Windows.Forms.ToolStripMenuItem();
            this.bEtiketYazdir = new System.Windows.Forms.ToolStripMenuItem();
            this.gridDoc = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetail = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTotal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStatus = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCustomerName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colItemDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.controlDoc)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDoc)).BeginInit();
            this.SuspendLayout();
            // 
            // controlDoc
            // 
            this.controlDoc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.controlDoc.ContextMenuStrip = this.contextMenuStrip1;
            this.controlDoc.Location = new System.Drawing.Point(12, 45);
            this.controlDoc.MainView = this.gridDoc;
            this.controlDoc.Name = "controlDoc";
            this.controlDoc.Size = new System.Drawing.Size(772, 452);
            this.controlDoc.TabIndex = 5;
            this.controlDoc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridDoc});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.strpGetService,
            this.bYazdir,
            this.bOnizleme,
            this.toolStripSeparator1,
            this.işlemYapToolStripMenuItem,
            this.hariciServisToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(160, 130);
            // 
            // strpGetService
            // 
            this.strpGetService.Image = ((System.Drawing.Image)(resources.GetObject("strpGetService.Image")));
            this.strpGetService.Name = "strpGetService";
            this.strpGetService.Size = new System.Drawing.Size(159, 24);
            this.strpGetService.Text = "İşlem Çagır";
            this.strpGetService.Click += new System.EventHandler(this.strpGetService_Click);
            // 
            // bYazdir
            // 
            this.bYazdir.Image = ((System.Drawing.Image)(resources.GetObject("bYazdir.Image")));
            this.bYazdir.Name = "bYazdir";
            this.bYazdir.Size = new System.Drawing.Size(159, 24);
            this.bYazdir.Text = "Yazdır";
            this.bYazdir.Click += new System.EventHandler(this.bYazdir_Click);
            // 
            // bOnizleme
            // 
            this.bOnizleme.Image = ((System.Drawing.Image)(resources.GetObject("bOnizleme.Image")));
            this.bOnizleme.Name = "bOnizleme";
            this.bOnizleme.Size = new System.Drawing.Size(159, 24);
            this.bOnizleme.Text = "Önizleme";
            this.bOnizleme.Click += new System.EventHandler(this.bYazdir_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(156, 6);
            // 
            // işlemYapToolStripMenuItem
            // 
            this.işlemYapToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.IslemTamam,
            this.OnayBekliyor,
            this.ParcaBekliyor,
            this.Garantide,
            this.HariciServiste});
            this.işlemYapToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("işlemYapToolStripMenuItem.Image")));
            this.işlemYapToolStripMenuItem.Name = "işlemYapToolStripMenuItem";
            this.işlemYapToolStripMenuItem.Size = new System.Drawing.Size(159, 24);
            this.işlemYapToolStripMenuItem.Text = "İşlem yap";
            // 
            // IslemTamam
            // 
            this.IslemTamam.Name = "IslemTamam";
            this.IslemTamam.Size = new System.Drawing.Size(287, 24);
            this.IslemTamam.Text = "İşlem Tamamlandı";
            this.IslemTamam.Click += new System.EventHandler(this.ChangeStatus_Click);
            // 
            // OnayBekliyor
            // 
            this.OnayBekliyor.Name = "OnayBekliyor";
            this.OnayBekliyor.Size = new System.Drawing.Size(287, 24);
            this.OnayBekliyor.Text = "Müşteri onayı bekleniyor";
            this.OnayBekliyor.Click += new System.EventHandler(this.ChangeStatus_Click);
            // 
            // ParcaBekliyor
            // 
            this.ParcaBekliyor.Name = "ParcaBekliyor";
            this.ParcaBekliyor.Size = new System.Drawing.Size(287, 24);
            this.ParcaBekliyor.Text = "Parça bekliyor";
            this.ParcaBekliyor.Click += new System.EventHandler(this.ChangeStatus_Click);
            // 
            // Garantide
            // 
            this.Garantide.Name = "Garantide";
            this.Garantide.Size = new System.Drawing.Size(287, 24);
            this.Garantide.Text = "Garantiye gönderildi";
            this.Garantide.Click += new System.EventHandler(this.ChangeStatus_Click);
            // 
            // HariciServiste
            // 
            this.HariciServiste.Name = "HariciServiste";
            this.HariciServiste.Size = new System.Drawing.Size(287, 24);
            this.HariciServiste.Text = "Garanti harici servise gönderildi";
            this.HariciServiste.Click += new System.EventHandler(this.ChangeStatus_Click);
            // 
            // hariciServisToolStripMenuItem
            // 
            this.hariciServisToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bEtiketOnizleme,
            this.bEtiketYazdir});
            this.hariciServisToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("hariciServisToolStripMenuItem.Image")));
            this.hariciServisToolStripMenuItem.Name = "hariciServisToolStripMenuItem";
            this.hariciServisToolStripMenuItem.Size = new System.Drawing.Size(159, 24);
            this.hariciServisToolStripMenuItem.Text = "Harici Servis";
            // 
            // bEtiketOnizleme
            // 
            this.bEtiketOnizleme.Image = ((System.Drawing.Image)(resources.GetObject("bEtiketOnizleme.Image")));
            this.bEtiketOnizleme.Name = "bEtiketOnizleme";
            this.bEtiketOnizleme.Size = new System.Drawing.Size(182, 24);
            this.bEtiketOnizleme.Text = "Etiket Önizleme";
            this.bEtiketOnizleme.Click += new System.EventHandler(this.bEtiketYazdir_Click);
            // 
            // bEtiketYazdir
            // 
            this.bEtiketYazdir.Image = ((System.Drawing.Image)(resources.GetObject("bEtiketYazdir.Image")));
            this.bEtiketYazdir.Name = "bEtiketYazdir";
            this.bEtiketYazdir.Size = new System.Drawing.Size(182, 24);
            this.bEtiketYazdir.Text = "Etiket Yazdır";
            this.bEtiketYazdir.Click += new System.EventHandler(this.bEtiketYazdir_Click);
            // 
            // gridDoc
            // 
            this.gridDoc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridDoc.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridDoc.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.gridDoc.Appearance.Row.Options.UseFont = true;
            this.gridDoc.ColumnPanelRowHeight = 26;
            this.gridDoc.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colDate,
            this.colDocNo,
            this.colDetail,
            this.colTotal,
            this.colStatus,
            this.colCustomerName,
            this.colItemDesc});
            this.gridDoc.GridControl = this.controlDoc;
            this.gridDoc.Name = "gridDoc";
            this.gridDoc.OptionsBehavior.Editable = false;
            this.gridDoc.OptionsFind.AllowFindPanel = false;
            this.gridDoc.OptionsFind.AlwaysVisible = true;
            this.gridDoc.OptionsFind.FindNullPrompt = "Arama yapın..";
            this.gridDoc.OptionsMenu.EnableColumnMenu = false;
            this.gridDoc.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridDoc.OptionsView.ShowGroupPanel = false;
            this.gridDoc.OptionsView.ShowIndicator = false;
            this.gridDoc.RowHeight = 22;
            this.gridDoc.RowStyle += new DevExpress.XtraGrid.Views.Grid.RowStyleEventHandler(this.gridDoc_RowStyle);
            this.gridDoc.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridDoc_FocusedRowChanged);
            this.gridDoc.DoubleClick += new System.EventHandler(this.gridDoc_DoubleClick);
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colDate
            // 
            this.colDate.Caption = "İşlem Tarihi";
            this.colDate.FieldName = "Tarih";
            this.colDate.Name = "colDate";
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 0;
            this.colDate.Width = 76;
            // 
            // colDocNo
            // 
            this.colDocNo.Caption = "Belge No";
            this.colDocNo.FieldName = "IslemNo";
            this.colDocNo.Name = "colDocNo";
            this.colDocNo.Visible = true;
            this.colDocNo.VisibleIndex = 1;
            this.colDocNo.Width = 69;
            // 
            // colDetail
            // 
            this.colDetail.Caption = "Açıklama";
            this.colDetail.FieldName = "Aciklama";
            this.colDetail.Name = "colDetail";
            this.colDetail.Visible = true;
            this.colDetail.VisibleIndex = 3;
            this.colDetail.Width = 162;
            // 
            // colTotal
            // 
            this.colTotal.Caption = "İşlem Ücreti";
            this.colTotal.FieldName = "Toplam";
            this.colTotal.Name = "colTotal";
            this.colTotal.Visible = true;
            this.colTotal.VisibleIndex = 5;
            this.colTotal.Width = 92;
            // 
            // colStatus
            // 
            this.colStatus.Caption = "İşlem Durumu";
            this.colStatus.FieldName = "Durum";
            this.colStatus.Name = "colStatus";
            this.colStatus.Visible = true;
            this.colStatus.VisibleIndex = 6;
            this.colStatus.Width = 129;
            // 
            // colCustomerName
            // 
            this.colCustomerName.Caption = "Müşteri Adı";
            this.colCustomerName.FieldName = "MusteriAdi";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.Visible = true;
            this.colCustomerName.VisibleIndex = 2;
            this.colCustomerName.Width = 124;
            // 
            // colItemDesc
            // 
            this.colItemDesc.Caption = "Parça Bilgisi";
            this.colItemDesc.FieldName = "ParcaAciklama";
            this.colItemDesc.Name = "colItemDesc";
            this.colItemDesc.Visible = true;
            this.colItemDesc.VisibleIndex = 4;
            this.colItemDesc.Width = 118;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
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
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(10);
            this.labelControl1.Size = new System.Drawing.Size(772, 31);
            this.labelControl1.TabIndex = 49;
            this.labelControl1.Text = "BEKLEYEN İŞLEMLER";
            // 
            // PendingService
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(796, 509);
            this.Controls.Add(this.controlDoc);
            this.Controls.Add(this.labelControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("PendingService.IconOptions.Icon")));
            this.Name = "PendingService";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Onarım Bekleyen Ürünler";
            this.Load += new System.EventHandler(this.PendingService_Load);
            ((System.ComponentModel.ISupportInitialize)(this.controlDoc)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDoc)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
