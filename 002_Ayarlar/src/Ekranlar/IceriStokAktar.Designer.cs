namespace Ayarlar.Ekranlar
{
    partial class IceriStokAktar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IceriStokAktar));
            this.gControlSecim = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bAlanEkle = new System.Windows.Forms.ToolStripMenuItem();
            this.bSil = new System.Windows.Forms.ToolStripMenuItem();
            this.gViewSecim = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gAsistanAlan = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colExcelAlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gExcelAlan = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.tSayfa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.tDonem = new DevExpress.XtraEditors.LookUpEdit();
            this.tFirma = new DevExpress.XtraEditors.LookUpEdit();
            this.tDosya = new DevExpress.XtraEditors.ButtonEdit();
            this.gControl = new DevExpress.XtraGrid.GridControl();
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colStk_Kodu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStk_Adi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKalan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBirimAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colKdvOrani = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSatisFiyati1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlisFiyati = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.bOnizleme = new DevExpress.XtraEditors.SimpleButton();
            this.bAlanlariGetir = new DevExpress.XtraEditors.SimpleButton();
            this.bAktarimiBaslat = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gControlSecim)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gViewSecim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gAsistanAlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gExcelAlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSayfa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDonem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFirma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDosya.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gView)).BeginInit();
            this.SuspendLayout();
            // 
            // gControlSecim
            // 
            this.gControlSecim.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gControlSecim.ContextMenuStrip = this.contextMenuStrip1;
            this.gControlSecim.Location = new System.Drawing.Point(583, 45);
            this.gControlSecim.MainView = this.gViewSecim;
            this.gControlSecim.Name = "gControlSecim";
            this.gControlSecim.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.gAsistanAlan,
            this.gExcelAlan});
            this.gControlSecim.Size = new System.Drawing.Size(229, 291);
            this.gControlSecim.TabIndex = 296;
            this.gControlSecim.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gViewSecim});
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAlanEkle,
            this.bSil});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(106, 52);
            // 
            // bAlanEkle
            // 
            this.bAlanEkle.Image = ((System.Drawing.Image)(resources.GetObject("bAlanEkle.Image")));
            this.bAlanEkle.Name = "bAlanEkle";
            this.bAlanEkle.Size = new System.Drawing.Size(105, 24);
            this.bAlanEkle.Text = "Ekle";
            this.bAlanEkle.Click += new System.EventHandler(this.bAlanEkle_Click);
            // 
            // bSil
            // 
            this.bSil.Image = ((System.Drawing.Image)(resources.GetObject("bSil.Image")));
            this.bSil.Name = "bSil";
            this.bSil.Size = new System.Drawing.Size(105, 24);
            this.bSil.Text = "Sil";
            this.bSil.Click += new System.EventHandler(this.bSil_Click);
            // 
            // gViewSecim
            // 
            this.gViewSecim.ColumnPanelRowHeight = 26;
            this.gViewSecim.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colAlan,
            this.colExcelAlan});
            this.gViewSecim.GridControl = this.gControlSecim;
            this.gViewSecim.Name = "gViewSecim";
            this.gViewSecim.OptionsView.ShowGroupPanel = false;
            this.gViewSecim.OptionsView.ShowIndicator = false;
            this.gViewSecim.RowHeight = 22;
            // 
            // colAlan
            // 
            this.colAlan.Caption = "Asistan Alan";
            this.colAlan.ColumnEdit = this.gAsistanAlan;
            this.colAlan.FieldName = "Alan";
            this.colAlan.Name = "colAlan";
            this.colAlan.Visible = true;
            this.colAlan.VisibleIndex = 0;
            this.colAlan.Width = 101;
            // 
            // gAsistanAlan
            // 
            this.gAsistanAlan.AutoHeight = false;
            this.gAsistanAlan.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gAsistanAlan.LookAndFeel.SkinName = "VS2010";
            this.gAsistanAlan.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gAsistanAlan.Name = "gAsistanAlan";
            this.gAsistanAlan.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colExcelAlan
            // 
            this.colExcelAlan.Caption = "Excel Alanı";
            this.colExcelAlan.ColumnEdit = this.gExcelAlan;
            this.colExcelAlan.FieldName = "ExcelAlan";
            this.colExcelAlan.Name = "colExcelAlan";
            this.colExcelAlan.Visible = true;
            this.colExcelAlan.VisibleIndex = 1;
            this.colExcelAlan.Width = 126;
            // 
            // gExcelAlan
            // 
            this.gExcelAlan.AutoHeight = false;
            this.gExcelAlan.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gExcelAlan.LookAndFeel.SkinName = "VS2010";
            this.gExcelAlan.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gExcelAlan.Name = "gExcelAlan";
            this.gExcelAlan.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // tSayfa
            // 
            this.tSayfa.Location = new System.Drawing.Point(291, 13);
            this.tSayfa.Name = "tSayfa";
            this.tSayfa.Properties.AutoHeight = false;
            this.tSayfa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tSayfa.Properties.LookAndFeel.SkinName = "VS2010";
            this.tSayfa.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tSayfa.Size = new System.Drawing.Size(115, 22);
            this.tSayfa.TabIndex = 295;
            // 
            // tDonem
            // 
            this.tDonem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tDonem.Location = new System.Drawing.Point(655, 400);
            this.tDonem.Name = "tDonem";
            this.tDonem.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tDonem.Properties.Appearance.Options.UseFont = true;
            this.tDonem.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tDonem.Properties.AppearanceDisabled.Options.UseFont = true;
            this.tDonem.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tDonem.Properties.AppearanceDropDown.Options.UseFont = true;
            this.tDonem.Properties.AppearanceDropDownHeader.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tDonem.Properties.AppearanceDropDownHeader.Options.UseFont = true;
            this.tDonem.Properties.AppearanceFocused.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tDonem.Properties.AppearanceFocused.Options.UseFont = true;
            this.tDonem.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.tDonem.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.tDonem.Properties.AutoHeight = false;
            this.tDonem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tDonem.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DonemKodu", "DonemKodu")});
            this.tDonem.Properties.DisplayMember = "DonemKodu";
            this.tDonem.Properties.DropDownItemHeight = 26;
            this.tDonem.Properties.LookAndFeel.SkinName = "VS2010";
            this.tDonem.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tDonem.Properties.NullText = "";
            this.tDonem.Properties.ShowFooter = false;
            this.tDonem.Properties.ShowHeader = false;
            this.tDonem.Properties.ValueMember = "Id";
            this.tDonem.Size = new System.Drawing.Size(157, 20);
            this.tDonem.TabIndex = 292;
            // 
            // tFirma
            // 
            this.tFirma.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tFirma.Location = new System.Drawing.Point(655, 372);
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
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Firma_Kodu", "Firma_Kodu")});
            this.tFirma.Properties.DisplayMember = "Firma_Kodu";
            this.tFirma.Properties.DropDownItemHeight = 26;
            this.tFirma.Properties.LookAndFeel.SkinName = "VS2010";
            this.tFirma.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tFirma.Properties.NullText = "";
            this.tFirma.Properties.ShowFooter = false;
            this.tFirma.Properties.ShowHeader = false;
            this.tFirma.Properties.ValueMember = "Id";
            this.tFirma.Size = new System.Drawing.Size(157, 22);
            this.tFirma.TabIndex = 291;
            this.tFirma.EditValueChanged += new System.EventHandler(this.tFirma_EditValueChanged);
            // 
            // tDosya
            // 
            this.tDosya.Location = new System.Drawing.Point(98, 13);
            this.tDosya.Name = "tDosya";
            this.tDosya.Properties.AllowMouseWheel = false;
            this.tDosya.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tDosya.Properties.Appearance.Options.UseBackColor = true;
            this.tDosya.Properties.AutoHeight = false;
            this.tDosya.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tDosya.Properties.LookAndFeel.SkinName = "VS2010";
            this.tDosya.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tDosya.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tDosya.Size = new System.Drawing.Size(187, 22);
            this.tDosya.TabIndex = 289;
            this.tDosya.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tDosya_ButtonClick);
            // 
            // gControl
            // 
            this.gControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gControl.Location = new System.Drawing.Point(12, 45);
            this.gControl.MainView = this.gView;
            this.gControl.Name = "gControl";
            this.gControl.Size = new System.Drawing.Size(565, 417);
            this.gControl.TabIndex = 300;
            this.gControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gView});
            // 
            // gView
            // 
            this.gView.ColumnPanelRowHeight = 26;
            this.gView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colStk_Kodu,
            this.colStk_Adi,
            this.colKalan,
            this.colBirimAdi,
            this.colKdvOrani,
            this.colSatisFiyati1,
            this.colAlisFiyati});
            this.gView.GridControl = this.gControl;
            this.gView.Name = "gView";
            this.gView.OptionsBehavior.Editable = false;
            this.gView.OptionsMenu.EnableColumnMenu = false;
            this.gView.OptionsMenu.EnableFooterMenu = false;
            this.gView.OptionsView.ColumnAutoWidth = false;
            this.gView.OptionsView.ShowGroupPanel = false;
            this.gView.OptionsView.ShowIndicator = false;
            this.gView.RowHeight = 22;
            // 
            // colStk_Kodu
            // 
            this.colStk_Kodu.Caption = "Stok Kodu";
            this.colStk_Kodu.FieldName = "Stk_Kodu";
            this.colStk_Kodu.Name = "colStk_Kodu";
            this.colStk_Kodu.Visible = true;
            this.colStk_Kodu.VisibleIndex = 0;
            // 
            // colStk_Adi
            // 
            this.colStk_Adi.Caption = "Stok Adı";
            this.colStk_Adi.FieldName = "Stk_Adi";
            this.colStk_Adi.Name = "colStk_Adi";
            this.colStk_Adi.Visible = true;
            this.colStk_Adi.VisibleIndex = 1;
            this.colStk_Adi.Width = 107;
            // 
            // colKalan
            // 
            this.colKalan.Caption = "Kalan";
            this.colKalan.DisplayFormat.FormatString = "n2";
            this.colKalan.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colKalan.FieldName = "Kalan";
            this.colKalan.Name = "colKalan";
            this.colKalan.Visible = true;
            this.colKalan.VisibleIndex = 2;
            this.colKalan.Width = 99;
            // 
            // colBirimAdi
            // 
            this.colBirimAdi.Caption = "Birim Adı";
            this.colBirimAdi.FieldName = "BirimAdi";
            this.colBirimAdi.Name = "colBirimAdi";
            this.colBirimAdi.Visible = true;
            this.colBirimAdi.VisibleIndex = 3;
            this.colBirimAdi.Width = 65;
            // 
            // colKdvOrani
            // 
            this.colKdvOrani.Caption = "Kdv Oranı";
            this.colKdvOrani.FieldName = "KdvOrani";
            this.colKdvOrani.Name = "colKdvOrani";
            this.colKdvOrani.Visible = true;
            this.colKdvOrani.VisibleIndex = 4;
            // 
            // colSatisFiyati1
            // 
            this.colSatisFiyati1.Caption = "Satış Fiyatı";
            this.colSatisFiyati1.DisplayFormat.FormatString = "c2";
            this.colSatisFiyati1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSatisFiyati1.FieldName = "SatisFiyati1";
            this.colSatisFiyati1.Name = "colSatisFiyati1";
            this.colSatisFiyati1.Visible = true;
            this.colSatisFiyati1.VisibleIndex = 6;
            this.colSatisFiyati1.Width = 90;
            // 
            // colAlisFiyati
            // 
            this.colAlisFiyati.Caption = "Alış Fiyatı";
            this.colAlisFiyati.DisplayFormat.FormatString = "c2";
            this.colAlisFiyati.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colAlisFiyati.FieldName = "AlisFiyati";
            this.colAlisFiyati.Name = "colAlisFiyati";
            this.colAlisFiyati.Visible = true;
            this.colAlisFiyati.VisibleIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(583, 398);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 22);
            this.labelControl1.TabIndex = 303;
            this.labelControl1.Text = "Dönem";
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(583, 372);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(66, 22);
            this.labelControl2.TabIndex = 302;
            this.labelControl2.Text = "Firma";
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl3.Location = new System.Drawing.Point(12, 13);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(80, 22);
            this.labelControl3.TabIndex = 301;
            this.labelControl3.Text = "Excel Dosyası";
            // 
            // bOnizleme
            // 
            this.bOnizleme.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bOnizleme.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bOnizleme.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bOnizleme.ImageOptions.SvgImage")));
            this.bOnizleme.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bOnizleme.Location = new System.Drawing.Point(583, 342);
            this.bOnizleme.Name = "bOnizleme";
            this.bOnizleme.Size = new System.Drawing.Size(229, 24);
            this.bOnizleme.TabIndex = 306;
            this.bOnizleme.Text = "ÖNİZLEME";
            this.bOnizleme.Click += new System.EventHandler(this.bOnizleme_Click);
            // 
            // bAlanlariGetir
            // 
            this.bAlanlariGetir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bAlanlariGetir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bAlanlariGetir.ImageOptions.SvgImage")));
            this.bAlanlariGetir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bAlanlariGetir.Location = new System.Drawing.Point(412, 13);
            this.bAlanlariGetir.Name = "bAlanlariGetir";
            this.bAlanlariGetir.Size = new System.Drawing.Size(100, 22);
            this.bAlanlariGetir.TabIndex = 305;
            this.bAlanlariGetir.Text = "Alanları Getir";
            this.bAlanlariGetir.Click += new System.EventHandler(this.bAlanlariGetir_Click);
            // 
            // bAktarimiBaslat
            // 
            this.bAktarimiBaslat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAktarimiBaslat.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bAktarimiBaslat.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bAktarimiBaslat.ImageOptions.SvgImage")));
            this.bAktarimiBaslat.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bAktarimiBaslat.Location = new System.Drawing.Point(583, 433);
            this.bAktarimiBaslat.Name = "bAktarimiBaslat";
            this.bAktarimiBaslat.Size = new System.Drawing.Size(229, 29);
            this.bAktarimiBaslat.TabIndex = 304;
            this.bAktarimiBaslat.Text = "AKTARIMI BAŞLAT";
            this.bAktarimiBaslat.Click += new System.EventHandler(this.bAktarimiBaslat_Click);
            // 
            // IceriStokAktar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bOnizleme);
            this.Controls.Add(this.bAlanlariGetir);
            this.Controls.Add(this.bAktarimiBaslat);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.gControl);
            this.Controls.Add(this.gControlSecim);
            this.Controls.Add(this.tSayfa);
            this.Controls.Add(this.tDonem);
            this.Controls.Add(this.tFirma);
            this.Controls.Add(this.tDosya);
            this.Name = "IceriStokAktar";
            this.Size = new System.Drawing.Size(824, 474);
            this.Load += new System.EventHandler(this.IceriStokAktar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gControlSecim)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gViewSecim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gAsistanAlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gExcelAlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSayfa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDonem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFirma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDosya.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gView)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraGrid.GridControl gControlSecim;
        private DevExpress.XtraGrid.Views.Grid.GridView gViewSecim;
        private DevExpress.XtraGrid.Columns.GridColumn colAlan;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox gAsistanAlan;
        private DevExpress.XtraGrid.Columns.GridColumn colExcelAlan;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox gExcelAlan;
        private DevExpress.XtraEditors.ComboBoxEdit tSayfa;
        private DevExpress.XtraEditors.LookUpEdit tDonem;
        private DevExpress.XtraEditors.LookUpEdit tFirma;
        private DevExpress.XtraEditors.ButtonEdit tDosya;
        private DevExpress.XtraGrid.GridControl gControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gView;
        private DevExpress.XtraGrid.Columns.GridColumn colStk_Kodu;
        private DevExpress.XtraGrid.Columns.GridColumn colStk_Adi;
        private DevExpress.XtraGrid.Columns.GridColumn colKalan;
        private DevExpress.XtraGrid.Columns.GridColumn colBirimAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colKdvOrani;
        private DevExpress.XtraGrid.Columns.GridColumn colSatisFiyati1;
        private DevExpress.XtraGrid.Columns.GridColumn colAlisFiyati;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bAlanEkle;
        private System.Windows.Forms.ToolStripMenuItem bSil;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton bOnizleme;
        private DevExpress.XtraEditors.SimpleButton bAlanlariGetir;
        private DevExpress.XtraEditors.SimpleButton bAktarimiBaslat;
    }
}
