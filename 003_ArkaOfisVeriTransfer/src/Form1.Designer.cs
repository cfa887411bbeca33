namespace ArkaOfisVeriTransfer
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIslem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTutar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colCari = new DevExpress.XtraGrid.Columns.GridColumn();
            this.bKapat = new DevExpress.XtraEditors.SimpleButton();
            this.ArkaOfis = new System.ComponentModel.BackgroundWorker();
            this.label15 = new System.Windows.Forms.Label();
            this.tFirma = new DevExpress.XtraEditors.LookUpEdit();
            this.tArkaOfisBaglanti = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tSistemAcilisindaCalissin = new DevExpress.XtraEditors.ToggleSwitch();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.bShow = new DevExpress.XtraBars.BarButtonItem();
            this.bAppExit = new DevExpress.XtraBars.BarButtonItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.ArkaOfisVeriGonder = new System.Windows.Forms.NotifyIcon(this.components);
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFirma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tSistemAcilisindaCalissin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControl1
            // 
            this.gridControl1.Location = new System.Drawing.Point(12, 37);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(567, 276);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colIslem,
            this.colTutar,
            this.colCari});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Tarih";
            this.gridColumn1.FieldName = "Tarih";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 66;
            // 
            // colIslem
            // 
            this.colIslem.Caption = "İşlem Yeri";
            this.colIslem.FieldName = "Islem";
            this.colIslem.Name = "colIslem";
            this.colIslem.Visible = true;
            this.colIslem.VisibleIndex = 1;
            this.colIslem.Width = 96;
            // 
            // colTutar
            // 
            this.colTutar.Caption = "Tutar";
            this.colTutar.FieldName = "Tutar";
            this.colTutar.Name = "colTutar";
            this.colTutar.Visible = true;
            this.colTutar.VisibleIndex = 2;
            this.colTutar.Width = 96;
            // 
            // colCari
            // 
            this.colCari.Caption = "Cari";
            this.colCari.FieldName = "Cari";
            this.colCari.Name = "colCari";
            this.colCari.Visible = true;
            this.colCari.VisibleIndex = 3;
            this.colCari.Width = 98;
            // 
            // bKapat
            // 
            this.bKapat.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Danger;
            this.bKapat.Appearance.Options.UseBackColor = true;
            this.bKapat.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bKapat.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bKapat.Location = new System.Drawing.Point(226, 5);
            this.bKapat.Name = "bKapat";
            this.bKapat.Size = new System.Drawing.Size(129, 27);
            this.bKapat.TabIndex = 10;
            this.bKapat.Text = "KAPAT";
            this.bKapat.Click += new System.EventHandler(this.bKapat_Click);
            // 
            // ArkaOfis
            // 
            this.ArkaOfis.WorkerSupportsCancellation = true;
            this.ArkaOfis.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ArkaOfis_DoWork);
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(12, 9);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(98, 22);
            this.label15.TabIndex = 283;
            this.label15.Text = "Firma";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tFirma
            // 
            this.tFirma.Location = new System.Drawing.Point(116, 9);
            this.tFirma.Name = "tFirma";
            this.tFirma.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tFirma.Properties.Appearance.Options.UseFont = true;
            this.tFirma.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tFirma.Properties.AppearanceDisabled.Options.UseFont = true;
            this.tFirma.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tFirma.Properties.AppearanceDropDown.Options.UseFont = true;
            this.tFirma.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tFirma.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.tFirma.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tFirma.Properties.AppearanceFocused.Options.UseFont = true;
            this.tFirma.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tFirma.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.tFirma.Properties.AutoHeight = false;
            this.tFirma.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tFirma.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Firma_Kodu", "Firma_Kodu"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DonemKodu", "Dönem", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.tFirma.Properties.DisplayMember = "Firma_Kodu";
            this.tFirma.Properties.DropDownItemHeight = 26;
            this.tFirma.Properties.LookAndFeel.SkinName = "VS2010";
            this.tFirma.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tFirma.Properties.NullText = "";
            this.tFirma.Properties.ShowFooter = false;
            this.tFirma.Properties.ShowHeader = false;
            this.tFirma.Properties.ValueMember = "Id";
            this.tFirma.Size = new System.Drawing.Size(191, 22);
            this.tFirma.TabIndex = 282;
            this.tFirma.EditValueChanged += new System.EventHandler(this.tFirma_EditValueChanged);
            // 
            // tArkaOfisBaglanti
            // 
            this.tArkaOfisBaglanti.Appearance.BackColor = System.Drawing.Color.LimeGreen;
            this.tArkaOfisBaglanti.Appearance.BorderColor = System.Drawing.Color.Green;
            this.tArkaOfisBaglanti.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tArkaOfisBaglanti.Appearance.ForeColor = System.Drawing.Color.White;
            this.tArkaOfisBaglanti.Appearance.Options.UseBackColor = true;
            this.tArkaOfisBaglanti.Appearance.Options.UseBorderColor = true;
            this.tArkaOfisBaglanti.Appearance.Options.UseFont = true;
            this.tArkaOfisBaglanti.Appearance.Options.UseForeColor = true;
            this.tArkaOfisBaglanti.Appearance.Options.UseTextOptions = true;
            this.tArkaOfisBaglanti.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tArkaOfisBaglanti.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tArkaOfisBaglanti.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tArkaOfisBaglanti.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tArkaOfisBaglanti.Location = new System.Drawing.Point(313, 9);
            this.tArkaOfisBaglanti.Name = "tArkaOfisBaglanti";
            this.tArkaOfisBaglanti.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tArkaOfisBaglanti.Size = new System.Drawing.Size(101, 22);
            this.tArkaOfisBaglanti.TabIndex = 286;
            this.tArkaOfisBaglanti.Text = "...";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tSistemAcilisindaCalissin);
            this.panelControl1.Controls.Add(this.bKapat);
            this.panelControl1.Controls.Add(this.barDockControlLeft);
            this.panelControl1.Controls.Add(this.barDockControlRight);
            this.panelControl1.Controls.Add(this.barDockControlBottom);
            this.panelControl1.Controls.Add(this.barDockControlTop);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 319);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(591, 40);
            this.panelControl1.TabIndex = 287;
            // 
            // tSistemAcilisindaCalissin
            // 
            this.tSistemAcilisindaCalissin.Location = new System.Drawing.Point(12, 11);
            this.tSistemAcilisindaCalissin.MenuManager = this.barManager1;
            this.tSistemAcilisindaCalissin.Name = "tSistemAcilisindaCalissin";
            this.tSistemAcilisindaCalissin.Properties.OffText = "Sistem Açılınca Çalış Kapalı";
            this.tSistemAcilisindaCalissin.Properties.OnText = "Sistem Açılınca Çalış Açık";
            this.tSistemAcilisindaCalissin.Size = new System.Drawing.Size(196, 18);
            this.tSistemAcilisindaCalissin.TabIndex = 15;
            this.tSistemAcilisindaCalissin.Toggled += new System.EventHandler(this.tSistemAcilisindaCalissin_Toggled);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.bShow,
            this.bAppExit});
            this.barManager1.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(2, 2);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(587, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(2, 38);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(587, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(2, 2);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 36);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(589, 2);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 36);
            // 
            // bShow
            // 
            this.bShow.Caption = "Uygulamayı Aç";
            this.bShow.Id = 0;
            this.bShow.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bShow.ImageOptions.SvgImage")));
            this.bShow.Name = "bShow";
            this.bShow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bShow_ItemClick);
            // 
            // bAppExit
            // 
            this.bAppExit.Caption = "Uygulamadan Çık";
            this.bAppExit.Id = 1;
            this.bAppExit.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bAppExit.ImageOptions.SvgImage")));
            this.bAppExit.Name = "bAppExit";
            this.bAppExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bAppExit_ItemClick);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ArkaOfisVeriGonder
            // 
            this.ArkaOfisVeriGonder.Icon = ((System.Drawing.Icon)(resources.GetObject("ArkaOfisVeriGonder.Icon")));
            this.ArkaOfisVeriGonder.Text = "Asistan Arka Ofis Veri Gönderim";
            this.ArkaOfisVeriGonder.Visible = true;
            this.ArkaOfisVeriGonder.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ArkaOfisVeriGonder_MouseDoubleClick);
            this.ArkaOfisVeriGonder.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ArkaOfisVeriGonder_MouseDown);
            // 
            // popupMenu1
            // 
            this.popupMenu1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.bShow),
            new DevExpress.XtraBars.LinkPersistInfo(this.bAppExit, true)});
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu1.Name = "popupMenu1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 359);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.tArkaOfisBaglanti);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tFirma);
            this.Controls.Add(this.gridControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Image = ((System.Drawing.Image)(resources.GetObject("Form1.IconOptions.Image")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asistan Arka Ofis Veri Gönderim Uygulaması";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFirma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tSistemAcilisindaCalissin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu1)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton bKapat;
        private System.ComponentModel.BackgroundWorker ArkaOfis;
        private System.Windows.Forms.Label label15;
        private DevExpress.XtraEditors.LookUpEdit tFirma;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn colIslem;
        private DevExpress.XtraGrid.Columns.GridColumn colTutar;
        private DevExpress.XtraGrid.Columns.GridColumn colCari;
        private DevExpress.XtraEditors.LabelControl tArkaOfisBaglanti;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NotifyIcon ArkaOfisVeriGonder;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem bShow;
        private DevExpress.XtraBars.BarButtonItem bAppExit;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraEditors.ToggleSwitch tSistemAcilisindaCalissin;
    }
}
