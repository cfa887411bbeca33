namespace Ayarlar.Ekranlar
{
    partial class IceriCariAktar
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IceriCariAktar));
            this.metroLabel2 = new DevExpress.XtraEditors.LabelControl();
            this.tDosya = new DevExpress.XtraEditors.ButtonEdit();
            this.tDonem = new DevExpress.XtraEditors.LookUpEdit();
            this.metroLabel4 = new DevExpress.XtraEditors.LabelControl();
            this.tFirma = new DevExpress.XtraEditors.LookUpEdit();
            this.metroLabel5 = new DevExpress.XtraEditors.LabelControl();
            this.tSayfa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gControl = new DevExpress.XtraGrid.GridControl();
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colKodu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colUnvani = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colBakiye = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTelefon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFax = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colYetkili = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAdresi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colMobil = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVd = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTcKimlik = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTuru = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gControlSecim = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bAlanEkle = new System.Windows.Forms.ToolStripMenuItem();
            this.bSil = new System.Windows.Forms.ToolStripMenuItem();
            this.gViewSecim = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colAlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gAsistanAlan = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colExcelAlan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gExcelAlan = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.bAktarimiBaslat = new DevExpress.XtraEditors.SimpleButton();
            this.bAlanlariGetir = new DevExpress.XtraEditors.SimpleButton();
            this.bOnizleme = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tDosya.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDonem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFirma.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSayfa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControlSecim)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gViewSecim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gAsistanAlan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gExcelAlan)).BeginInit();
            this.SuspendLayout();
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.metroLabel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.metroLabel2.Location = new System.Drawing.Point(12, 13);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(80, 22);
            this.metroLabel2.TabIndex = 276;
            this.metroLabel2.Text = "Excel Dosyası";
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
            this.tDosya.TabIndex = 275;
            this.tDosya.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tDosya_ButtonClick);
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
            this.tDonem.Size = new System.Drawing.Size(157, 22);
            this.tDonem.TabIndex = 280;
            // 
            // metroLabel4
            // 
            this.metroLabel4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.metroLabel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.metroLabel4.Location = new System.Drawing.Point(583, 400);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(66, 22);
            this.metroLabel4.TabIndex = 282;
            this.metroLabel4.Text = "Dönem";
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
            this.tFirma.TabIndex = 279;
            this.tFirma.EditValueChanged += new System.EventHandler(this.tFirma_EditValueChanged);
            // 
            // metroLabel5
            // 
            this.metroLabel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.metroLabel5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.metroLabel5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.metroLabel5.Location = new System.Drawing.Point(583, 372);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(66, 22);
            this.metroLabel5.TabIndex = 281;
            this.metroLabel5.Text = "Firma";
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
            this.tSayfa.TabIndex = 283;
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
            this.gControl.TabIndex = 284;
            this.gControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gView});
            // 
            // gView
            // 
            this.gView.ColumnPanelRowHeight = 26;
            this.gView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colKodu,
            this.colAdi,
            this.colUnvani,
            this.colBakiye,
            this.colTelefon,
            this.colFax,
            this.colYetkili,
            this.colAdresi,
            this.colMobil,
            this.colVd,
            this.colVn,
            this.colTcKimlik,
            this.colTuru});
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
            // colKodu
            // 
            this.colKodu.Caption = "Kodu";
            this.colKodu.FieldName = "Kodu";
            this.colKodu.Name = "colKodu";
            this.colKodu.Visible = true;
            this.colKodu.VisibleIndex = 0;
            // 
            // colAdi
            // 
            this.colAdi.Caption = "Adı";
            this.colAdi.FieldName = "Adi";
            this.colAdi.Name = "colAdi";
            this.colAdi.Visible = true;
            this.colAdi.VisibleIndex = 1;
            // 
            // colUnvani
            // 
            this.colUnvani.Caption = "Ünvanı";
            this.colUnvani.FieldName = "Firma_Unvani";
            this.colUnvani.Name = "colUnvani";
            this.colUnvani.Visible = true;
            this.colUnvani.VisibleIndex = 2;
            // 
            // colBakiye
            // 
            this.colBakiye.Caption = "Bakiye";
            this.colBakiye.DisplayFormat.FormatString = "#,###,##0.00 (A);#,###,##0.00 (B);0.00";
            this.colBakiye.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colBakiye.FieldName = "Bakiye";
            this.colBakiye.Name = "colBakiye";
            this.colBakiye.Visible = true;
            this.colBakiye.VisibleIndex = 3;
            this.colBakiye.Width = 99;
            // 
            // colTelefon
            // 
            this.colTelefon.Caption = "Telefon";
            this.colTelefon.FieldName = "Telefon";
            this.colTelefon.Name = "colTelefon";
            this.colTelefon.Visible = true;
            this.colTelefon.VisibleIndex = 4;
            this.colTelefon.Width = 104;
            // 
            // colFax
            // 
            this.colFax.Caption = "Fax";
            this.colFax.FieldName = "Fax";
            this.colFax.Name = "colFax";
            this.colFax.Visible = true;
            this.colFax.VisibleIndex = 5;
            // 
            // colYetkili
            // 
            this.colYetkili.Caption = "Yetkili";
            this.colYetkili.FieldName = "Yetkili";
            this.colYetkili.Name = "colYetkili";
            this.colYetkili.Visible = true;
            this.colYetkili.VisibleIndex = 6;
            // 
            // colAdresi
            // 
            this.colAdresi.Caption = "Adresi";
            this.colAdresi.FieldName = "Adresi";
            this.colAdresi.Name = "colAdresi";
            this.colAdresi.Visible = true;
            this.colAdresi.VisibleIndex = 7;
            // 
            // colMobil
            // 
            this.colMobil.Caption = "Mobil";
            this.colMobil.FieldName = "Mobil";
            this.colMobil.Name = "colMobil";
            this.colMobil.Visible = true;
            this.colMobil.VisibleIndex = 8;
            // 
            // colVd
            // 
            this.colVd.Caption = "Vergi Dairesi";
            this.colVd.FieldName = "Vd";
            this.colVd.Name = "colVd";
            this.colVd.Visible = true;
            this.colVd.VisibleIndex = 9;
            // 
            // colVn
            // 
            this.colVn.Caption = "Vergi No";
            this.colVn.FieldName = "Vn";
            this.colVn.Name = "colVn";
            this.colVn.Visible = true;
            this.colVn.VisibleIndex = 10;
            // 
            // colTcKimlik
            // 
            this.colTcKimlik.Caption = "TC Kimlik";
            this.colTcKimlik.FieldName = "TcKimlik";
            this.colTcKimlik.Name = "colTcKimlik";
            this.colTcKimlik.Visible = true;
            this.colTcKimlik.VisibleIndex = 11;
            // 
            // colTuru
            // 
            this.colTuru.Caption = "Türü";
            this.colTuru.FieldName = "Turu";
            this.colTuru.Name = "colTuru";
            this.colTuru.Visible = true;
            this.colTuru.VisibleIndex = 12;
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
            this.gControlSecim.TabIndex = 285;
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
            // bAktarimiBaslat
            // 
            this.bAktarimiBaslat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bAktarimiBaslat.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bAktarimiBaslat.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bAktarimiBaslat.ImageOptions.SvgImage")));
            this.bAktarimiBaslat.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bAktarimiBaslat.Location = new System.Drawing.Point(583, 433);
            this.bAktarimiBaslat.Name = "bAktarimiBaslat";
            this.bAktarimiBaslat.Size = new System.Drawing.Size(229, 29);
            this.bAktarimiBaslat.TabIndex = 286;
            this.bAktarimiBaslat.Text = "AKTARIMI BAŞLAT";
            this.bAktarimiBaslat.Click += new System.EventHandler(this.bAktarimiBaslat_Click);
            // 
            // bAlanlariGetir
            // 
            this.bAlanlariGetir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bAlanlariGetir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bAlanlariGetir.ImageOptions.SvgImage")));
            this.bAlanlariGetir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bAlanlariGetir.Location = new System.Drawing.Point(412, 13);
            this.bAlanlariGetir.Name = "bAlanlariGetir";
            this.bAlanlariGetir.Size = new System.Drawing.Size(100, 22);
            this.bAlanlariGetir.TabIndex = 287;
            this.bAlanlariGetir.Text = "Alanları Getir";
            this.bAlanlariGetir.Click += new System.EventHandler(this.bAlanlariGetir_Click);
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
            this.bOnizleme.TabIndex = 288;
            this.bOnizleme.Text = "ÖNİZLEME";
            this.bOnizleme.Click += new System.EventHandler(this.bOnizleme_Click);
            // 
            // IceriCariAktar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bOnizleme);
            this.Controls.Add(this.bAlanlariGetir);
            this.Controls.Add(this.bAktarimiBaslat);
            this.Controls.Add(this.gControlSecim);
            this.Controls.Add(this.gControl);
            this.Controls.Add(this.tSayfa);
            this.Controls.Add(this.tDonem);
            this.Controls.Add(this.metroLabel4);
            this.Controls.Add(this.tFirma);
            this.Controls.Add(this.metroLabel5);
            this.Controls.Add(this.metroLabel2);
            this.Controls.Add(this.tDosya);
            this.Name = "IceriCariAktar";
            this.Size = new System.Drawing.Size(824, 474);
            this.Load += new System.EventHandler(this.IceriCariAktar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tDosya.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tDonem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFirma.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSayfa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControlSecim)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gViewSecim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gAsistanAlan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gExcelAlan)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl metroLabel2;
        private DevExpress.XtraEditors.ButtonEdit tDosya;
        private DevExpress.XtraEditors.LookUpEdit tDonem;
        private DevExpress.XtraEditors.LabelControl metroLabel4;
        private DevExpress.XtraEditors.LookUpEdit tFirma;
        private DevExpress.XtraEditors.LabelControl metroLabel5;
        private DevExpress.XtraEditors.ComboBoxEdit tSayfa;
        private DevExpress.XtraGrid.GridControl gControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gView;
        private DevExpress.XtraGrid.GridControl gControlSecim;
        private DevExpress.XtraGrid.Views.Grid.GridView gViewSecim;
        private DevExpress.XtraGrid.Columns.GridColumn colAlan;
        private DevExpress.XtraGrid.Columns.GridColumn colExcelAlan;
        private DevExpress.XtraEditors.SimpleButton bAktarimiBaslat;
        private DevExpress.XtraEditors.SimpleButton bAlanlariGetir;
        private DevExpress.XtraEditors.SimpleButton bOnizleme;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox gAsistanAlan;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox gExcelAlan;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem bAlanEkle;
        private System.Windows.Forms.ToolStripMenuItem bSil;
        private DevExpress.XtraGrid.Columns.GridColumn colKodu;
        private DevExpress.XtraGrid.Columns.GridColumn colAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colUnvani;
        private DevExpress.XtraGrid.Columns.GridColumn colBakiye;
        private DevExpress.XtraGrid.Columns.GridColumn colTelefon;
        private DevExpress.XtraGrid.Columns.GridColumn colFax;
        private DevExpress.XtraGrid.Columns.GridColumn colYetkili;
        private DevExpress.XtraGrid.Columns.GridColumn colAdresi;
        private DevExpress.XtraGrid.Columns.GridColumn colMobil;
        private DevExpress.XtraGrid.Columns.GridColumn colVd;
        private DevExpress.XtraGrid.Columns.GridColumn colVn;
        private DevExpress.XtraGrid.Columns.GridColumn colTcKimlik;
        private DevExpress.XtraGrid.Columns.GridColumn colTuru;
    }
}
