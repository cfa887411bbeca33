namespace Ayarlar.Ekranlar
{
    partial class Firma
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Firma));
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.gControl = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bYeniFirma = new System.Windows.Forms.ToolStripMenuItem();
            this.bFirmaDuzenle = new System.Windows.Forms.ToolStripMenuItem();
            this.bFirmaSil = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bFirmaTabloGuncelle = new System.Windows.Forms.ToolStripMenuItem();
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirma_Kodu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirma_Adi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gControlDonem = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bDonemEkle = new System.Windows.Forms.ToolStripMenuItem();
            this.bDonemDuzenle = new System.Windows.Forms.ToolStripMenuItem();
            this.bDonemSil = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.bDonemDevret = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bAktifDonem = new System.Windows.Forms.ToolStripMenuItem();
            this.gViewDonem = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDonemId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonemAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDurum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFirmaId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tVergiDairesi = new DevExpress.XtraEditors.TextEdit();
            this.tKodu = new DevExpress.XtraEditors.TextEdit();
            this.tAdi = new DevExpress.XtraEditors.MemoEdit();
            this.tVergiNo = new DevExpress.XtraEditors.TextEdit();
            this.tTelefon = new DevExpress.XtraEditors.TextEdit();
            this.tAdres = new DevExpress.XtraEditors.MemoEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gControl)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControlDonem)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gViewDonem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVergiDairesi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKodu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAdi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVergiNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTelefon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAdres.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "ribbonPage2";
            // 
            // gControl
            // 
            this.gControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gControl.ContextMenuStrip = this.contextMenuStrip1;
            this.gControl.Location = new System.Drawing.Point(12, 12);
            this.gControl.MainView = this.gView;
            this.gControl.Name = "gControl";
            this.gControl.Size = new System.Drawing.Size(518, 491);
            this.gControl.TabIndex = 0;
            this.gControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gView});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bYeniFirma,
            this.bFirmaDuzenle,
            this.bFirmaSil,
            this.toolStripSeparator2,
            this.bFirmaTabloGuncelle});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(217, 106);
            // 
            // bYeniFirma
            // 
            this.bYeniFirma.Image = ((System.Drawing.Image)(resources.GetObject("bYeniFirma.Image")));
            this.bYeniFirma.Name = "bYeniFirma";
            this.bYeniFirma.Size = new System.Drawing.Size(216, 24);
            this.bYeniFirma.Text = "Yeni Firma";
            this.bYeniFirma.Click += new System.EventHandler(this.bYeniFirma_Click);
            // 
            // bFirmaDuzenle
            // 
            this.bFirmaDuzenle.Image = ((System.Drawing.Image)(resources.GetObject("bFirmaDuzenle.Image")));
            this.bFirmaDuzenle.Name = "bFirmaDuzenle";
            this.bFirmaDuzenle.Size = new System.Drawing.Size(216, 24);
            this.bFirmaDuzenle.Text = "Firma Düzenle";
            this.bFirmaDuzenle.Click += new System.EventHandler(this.bFirmaDuzenle_Click);
            // 
            // bFirmaSil
            // 
            this.bFirmaSil.Image = ((System.Drawing.Image)(resources.GetObject("bFirmaSil.Image")));
            this.bFirmaSil.Name = "bFirmaSil";
            this.bFirmaSil.Size = new System.Drawing.Size(216, 24);
            this.bFirmaSil.Text = "Firma Sil";
            this.bFirmaSil.Click += new System.EventHandler(this.bFirmaSil_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(213, 6);
            // 
            // bFirmaTabloGuncelle
            // 
            this.bFirmaTabloGuncelle.Image = ((System.Drawing.Image)(resources.GetObject("bFirmaTabloGuncelle.Image")));
            this.bFirmaTabloGuncelle.Name = "bFirmaTabloGuncelle";
            this.bFirmaTabloGuncelle.Size = new System.Drawing.Size(216, 24);
            this.bFirmaTabloGuncelle.Text = "Firma Tablo Güncelle";
            this.bFirmaTabloGuncelle.Click += new System.EventHandler(this.bFirmaTabloGuncelle_Click);
            // 
            // gView
            // 
            this.gView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colFirma_Kodu,
            this.colFirma_Adi});
            this.gView.GridControl = this.gControl;
            this.gView.Name = "gView";
            this.gView.OptionsBehavior.Editable = false;
            this.gView.OptionsView.ShowGroupPanel = false;
            this.gView.OptionsView.ShowIndicator = false;
            this.gView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gView_FocusedRowChanged);
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "Id";
            this.colId.Name = "colId";
            // 
            // colFirma_Kodu
            // 
            this.colFirma_Kodu.Caption = "Kodu";
            this.colFirma_Kodu.FieldName = "Firma_Kodu";
            this.colFirma_Kodu.Name = "colFirma_Kodu";
            this.colFirma_Kodu.Visible = true;
            this.colFirma_Kodu.VisibleIndex = 0;
            this.colFirma_Kodu.Width = 114;
            // 
            // colFirma_Adi
            // 
            this.colFirma_Adi.Caption = "Firma Adı";
            this.colFirma_Adi.FieldName = "Firma_Adi";
            this.colFirma_Adi.Name = "colFirma_Adi";
            this.colFirma_Adi.Visible = true;
            this.colFirma_Adi.VisibleIndex = 1;
            this.colFirma_Adi.Width = 284;
            // 
            // gControlDonem
            // 
            this.gControlDonem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gControlDonem.ContextMenuStrip = this.contextMenuStrip2;
            this.gControlDonem.Location = new System.Drawing.Point(536, 204);
            this.gControlDonem.MainView = this.gViewDonem;
            this.gControlDonem.Name = "gControlDonem";
            this.gControlDonem.Size = new System.Drawing.Size(257, 299);
            this.gControlDonem.TabIndex = 1;
            this.gControlDonem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gViewDonem});
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bDonemEkle,
            this.bDonemDuzenle,
            this.bDonemSil,
            this.toolStripSeparator3,
            this.bDonemDevret,
            this.toolStripSeparator1,
            this.bAktifDonem});
            this.contextMenuStrip2.Name = "contextMenuStrip1";
            this.contextMenuStrip2.Size = new System.Drawing.Size(186, 136);
            // 
            // bDonemEkle
            // 
            this.bDonemEkle.Image = ((System.Drawing.Image)(resources.GetObject("bDonemEkle.Image")));
            this.bDonemEkle.Name = "bDonemEkle";
            this.bDonemEkle.Size = new System.Drawing.Size(185, 24);
            this.bDonemEkle.Text = "Yeni Dönem";
            this.bDonemEkle.Click += new System.EventHandler(this.bDonemEkle_Click);
            // 
            // bDonemDuzenle
            // 
            this.bDonemDuzenle.Image = ((System.Drawing.Image)(resources.GetObject("bDonemDuzenle.Image")));
            this.bDonemDuzenle.Name = "bDonemDuzenle";
            this.bDonemDuzenle.Size = new System.Drawing.Size(185, 24);
            this.bDonemDuzenle.Text = "Dönem Düzenle";
            this.bDonemDuzenle.Click += new System.EventHandler(this.bDonemDuzenle_Click);
            // 
            // bDonemSil
            // 
            this.bDonemSil.Image = ((System.Drawing.Image)(resources.GetObject("bDonemSil.Image")));
            this.bDonemSil.Name = "bDonemSil";
            this.bDonemSil.Size = new System.Drawing.Size(185, 24);
            this.bDonemSil.Text = "Dönem Sil";
            this.bDonemSil.Click += new System.EventHandler(this.bDonemSil_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(182, 6);
            // 
            // bDonemDevret
            // 
            this.bDonemDevret.Name = "bDonemDevret";
            this.bDonemDevret.Size = new System.Drawing.Size(185, 24);
            this.bDonemDevret.Text = "Dönem Devret";
            this.bDonemDevret.Click += new System.EventHandler(this.bDonemDevret_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // bAktifDonem
            // 
            this.bAktifDonem.Image = ((System.Drawing.Image)(resources.GetObject("bAktifDonem.Image")));
            this.bAktifDonem.Name = "bAktifDonem";
            this.bAktifDonem.Size = new System.Drawing.Size(185, 24);
            this.bAktifDonem.Text = "Aktif Dönem";
            this.bAktifDonem.Click += new System.EventHandler(this.bAktifDonem_Click);
            // 
            // gViewDonem
            // 
            this.gViewDonem.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDonemId,
            this.colDonemAdi,
            this.colDurum,
            this.colFirmaId});
            this.gViewDonem.GridControl = this.gControlDonem;
            this.gViewDonem.Name = "gViewDonem";
            this.gViewDonem.OptionsBehavior.Editable = false;
            this.gViewDonem.OptionsView.ShowGroupPanel = false;
            this.gViewDonem.OptionsView.ShowIndicator = false;
            // 
            // colDonemId
            // 
            this.colDonemId.Caption = "Id";
            this.colDonemId.FieldName = "Id";
            this.colDonemId.Name = "colDonemId";
            // 
            // colDonemAdi
            // 
            this.colDonemAdi.Caption = "Dönem";
            this.colDonemAdi.FieldName = "DonemAdi";
            this.colDonemAdi.Name = "colDonemAdi";
            this.colDonemAdi.Visible = true;
            this.colDonemAdi.VisibleIndex = 0;
            this.colDonemAdi.Width = 89;
            // 
            // colDurum
            // 
            this.colDurum.Caption = "Aktif Dönem";
            this.colDurum.FieldName = "Durum";
            this.colDurum.Name = "colDurum";
            this.colDurum.Visible = true;
            this.colDurum.VisibleIndex = 1;
            this.colDurum.Width = 80;
            // 
            // colFirmaId
            // 
            this.colFirmaId.Caption = "FirmaId";
            this.colFirmaId.FieldName = "FirmaId";
            this.colFirmaId.Name = "colFirmaId";
            this.colFirmaId.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // tVergiDairesi
            // 
            this.tVergiDairesi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tVergiDairesi.Location = new System.Drawing.Point(611, 80);
            this.tVergiDairesi.Name = "tVergiDairesi";
            this.tVergiDairesi.Properties.AllowMouseWheel = false;
            this.tVergiDairesi.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tVergiDairesi.Properties.Appearance.Options.UseBackColor = true;
            this.tVergiDairesi.Properties.AutoHeight = false;
            this.tVergiDairesi.Properties.LookAndFeel.SkinName = "VS2010";
            this.tVergiDairesi.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tVergiDairesi.Properties.ReadOnly = true;
            this.tVergiDairesi.Size = new System.Drawing.Size(182, 22);
            this.tVergiDairesi.TabIndex = 257;
            // 
            // tKodu
            // 
            this.tKodu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tKodu.Location = new System.Drawing.Point(611, 12);
            this.tKodu.Name = "tKodu";
            this.tKodu.Properties.AllowMouseWheel = false;
            this.tKodu.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tKodu.Properties.Appearance.Options.UseBackColor = true;
            this.tKodu.Properties.AutoHeight = false;
            this.tKodu.Properties.LookAndFeel.SkinName = "VS2010";
            this.tKodu.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tKodu.Properties.ReadOnly = true;
            this.tKodu.Size = new System.Drawing.Size(182, 22);
            this.tKodu.TabIndex = 255;
            // 
            // tAdi
            // 
            this.tAdi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tAdi.Location = new System.Drawing.Point(611, 42);
            this.tAdi.Name = "tAdi";
            this.tAdi.Properties.AllowMouseWheel = false;
            this.tAdi.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tAdi.Properties.Appearance.Options.UseBackColor = true;
            this.tAdi.Properties.LookAndFeel.SkinName = "VS2010";
            this.tAdi.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tAdi.Properties.ReadOnly = true;
            this.tAdi.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tAdi.Size = new System.Drawing.Size(182, 32);
            this.tAdi.TabIndex = 256;
            // 
            // tVergiNo
            // 
            this.tVergiNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tVergiNo.Location = new System.Drawing.Point(611, 108);
            this.tVergiNo.Name = "tVergiNo";
            this.tVergiNo.Properties.AllowMouseWheel = false;
            this.tVergiNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tVergiNo.Properties.Appearance.Options.UseBackColor = true;
            this.tVergiNo.Properties.AutoHeight = false;
            this.tVergiNo.Properties.LookAndFeel.SkinName = "VS2010";
            this.tVergiNo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tVergiNo.Properties.ReadOnly = true;
            this.tVergiNo.Size = new System.Drawing.Size(182, 22);
            this.tVergiNo.TabIndex = 261;
            // 
            // tTelefon
            // 
            this.tTelefon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tTelefon.Location = new System.Drawing.Point(611, 136);
            this.tTelefon.Name = "tTelefon";
            this.tTelefon.Properties.AllowMouseWheel = false;
            this.tTelefon.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tTelefon.Properties.Appearance.Options.UseBackColor = true;
            this.tTelefon.Properties.AutoHeight = false;
            this.tTelefon.Properties.LookAndFeel.SkinName = "VS2010";
            this.tTelefon.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tTelefon.Properties.ReadOnly = true;
            this.tTelefon.Size = new System.Drawing.Size(182, 22);
            this.tTelefon.TabIndex = 263;
            // 
            // tAdres
            // 
            this.tAdres.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tAdres.Location = new System.Drawing.Point(611, 164);
            this.tAdres.Name = "tAdres";
            this.tAdres.Properties.AllowMouseWheel = false;
            this.tAdres.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tAdres.Properties.Appearance.Options.UseBackColor = true;
            this.tAdres.Properties.LookAndFeel.SkinName = "VS2010";
            this.tAdres.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tAdres.Properties.ReadOnly = true;
            this.tAdres.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tAdres.Size = new System.Drawing.Size(182, 34);
            this.tAdres.TabIndex = 265;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(536, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 22);
            this.label1.TabIndex = 269;
            this.label1.Text = "Kodu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(536, 165);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(69, 33);
            this.label7.TabIndex = 268;
            this.label7.Text = "Adres";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(536, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(69, 22);
            this.label6.TabIndex = 267;
            this.label6.Text = "Vergi D.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(536, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 33);
            this.label3.TabIndex = 266;
            this.label3.Text = "Ünvanı";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(536, 108);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 22);
            this.label2.TabIndex = 270;
            this.label2.Text = "Vergi No.";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(536, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 22);
            this.label4.TabIndex = 271;
            this.label4.Text = "Telefon";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Firma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(805, 515);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tTelefon);
            this.Controls.Add(this.tVergiNo);
            this.Controls.Add(this.tVergiDairesi);
            this.Controls.Add(this.tKodu);
            this.Controls.Add(this.gControlDonem);
            this.Controls.Add(this.gControl);
            this.Controls.Add(this.tAdi);
            this.Controls.Add(this.tAdres);
            this.Name = "Firma";
            this.Text = "Firma İşlemleri";
            this.Load += new System.EventHandler(this.Firma_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gControl)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControlDonem)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gViewDonem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVergiDairesi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKodu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAdi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVergiNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTelefon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAdres.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraGrid.GridControl gControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gView;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colFirma_Kodu;
        private DevExpress.XtraGrid.Columns.GridColumn colFirma_Adi;
        private DevExpress.XtraGrid.GridControl gControlDonem;
        private DevExpress.XtraGrid.Views.Grid.GridView gViewDonem;
        private DevExpress.XtraGrid.Columns.GridColumn colDonemId;
        private DevExpress.XtraGrid.Columns.GridColumn colDonemAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colDurum;
        private DevExpress.XtraEditors.TextEdit tVergiDairesi;
        private DevExpress.XtraEditors.TextEdit tKodu;
        private DevExpress.XtraEditors.MemoEdit tAdi;
        private DevExpress.XtraEditors.TextEdit tVergiNo;
        private DevExpress.XtraEditors.TextEdit tTelefon;
        private DevExpress.XtraEditors.MemoEdit tAdres;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bYeniFirma;
        private System.Windows.Forms.ToolStripMenuItem bFirmaDuzenle;
        private System.Windows.Forms.ToolStripMenuItem bFirmaSil;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem bDonemEkle;
        private System.Windows.Forms.ToolStripMenuItem bDonemDuzenle;
        private System.Windows.Forms.ToolStripMenuItem bDonemSil;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem bAktifDonem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem bFirmaTabloGuncelle;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem bDonemDevret;
        private DevExpress.XtraGrid.Columns.GridColumn colFirmaId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
    }
}
