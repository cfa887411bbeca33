namespace Ayarlar.Ekranlar
{
    partial class Devir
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tKaynakDonem = new DevExpress.XtraEditors.LookUpEdit();
            this.tHedefDonem = new DevExpress.XtraEditors.LookUpEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tTarih = new DevExpress.XtraEditors.DateEdit();
            this.tBelgeTasi = new DevExpress.XtraEditors.CheckEdit();
            this.tCariDevir = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.tStokDevir = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.tStokDurumu = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bKapat = new DevExpress.XtraEditors.SimpleButton();
            this.bDevret = new DevExpress.XtraEditors.SimpleButton();
            this.tProg2 = new DevExpress.XtraEditors.ProgressBarControl();
            this.tProg1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.tIslemBilgisi = new DevExpress.XtraEditors.LabelControl();
            this.tFirmaBilgisi = new DevExpress.XtraEditors.LabelControl();
            this.wBck = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.tKaynakDonem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tHedefDonem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTarih.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTarih.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBelgeTasi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tCariDevir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tStokDevir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tStokDurumu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tProg2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tProg1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelControl2.Appearance.Options.UseBorderColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl2.Location = new System.Drawing.Point(12, 102);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControl2.Size = new System.Drawing.Size(526, 22);
            this.labelControl2.TabIndex = 229;
            this.labelControl2.Text = "CARİ DEVİR İŞLEMLERİ";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelControl1.Appearance.Options.UseBorderColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl1.Location = new System.Drawing.Point(12, 43);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControl1.Size = new System.Drawing.Size(93, 22);
            this.labelControl1.TabIndex = 230;
            this.labelControl1.Text = "Dönem Seçimi";
            // 
            // tKaynakDonem
            // 
            this.tKaynakDonem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tKaynakDonem.EditValue = "";
            this.tKaynakDonem.Location = new System.Drawing.Point(111, 43);
            this.tKaynakDonem.Name = "tKaynakDonem";
            this.tKaynakDonem.Properties.AutoHeight = false;
            this.tKaynakDonem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tKaynakDonem.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DonemAdi", "DonemAdi")});
            this.tKaynakDonem.Properties.DisplayMember = "DonemAdi";
            this.tKaynakDonem.Properties.NullText = "";
            this.tKaynakDonem.Properties.PopupSizeable = false;
            this.tKaynakDonem.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.tKaynakDonem.Properties.ShowFooter = false;
            this.tKaynakDonem.Properties.ShowHeader = false;
            this.tKaynakDonem.Properties.ValueMember = "Id";
            this.tKaynakDonem.Size = new System.Drawing.Size(99, 22);
            this.tKaynakDonem.TabIndex = 243;
            this.tKaynakDonem.EditValueChanged += new System.EventHandler(this.tKaynakDonem_EditValueChanged);
            // 
            // tHedefDonem
            // 
            this.tHedefDonem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tHedefDonem.EditValue = "";
            this.tHedefDonem.Location = new System.Drawing.Point(216, 43);
            this.tHedefDonem.Name = "tHedefDonem";
            this.tHedefDonem.Properties.AutoHeight = false;
            this.tHedefDonem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tHedefDonem.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Id", "Id", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DonemAdi", "DonemAdi")});
            this.tHedefDonem.Properties.DisplayMember = "DonemAdi";
            this.tHedefDonem.Properties.NullText = "";
            this.tHedefDonem.Properties.PopupSizeable = false;
            this.tHedefDonem.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoComplete;
            this.tHedefDonem.Properties.ShowFooter = false;
            this.tHedefDonem.Properties.ShowHeader = false;
            this.tHedefDonem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.tHedefDonem.Properties.ValueMember = "Id";
            this.tHedefDonem.Size = new System.Drawing.Size(99, 22);
            this.tHedefDonem.TabIndex = 244;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelControl3.Appearance.Options.UseBorderColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl3.Location = new System.Drawing.Point(12, 68);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControl3.Size = new System.Drawing.Size(93, 22);
            this.labelControl3.TabIndex = 245;
            this.labelControl3.Text = "Belge Tarihi";
            // 
            // tTarih
            // 
            this.tTarih.EditValue = "";
            this.tTarih.Location = new System.Drawing.Point(111, 68);
            this.tTarih.Name = "tTarih";
            this.tTarih.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.tTarih.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.tTarih.Properties.AutoHeight = false;
            this.tTarih.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tTarih.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tTarih.Properties.DisplayFormat.FormatString = "dd.MM.yyyy";
            this.tTarih.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tTarih.Properties.EditFormat.FormatString = "dd.MM.yyyy";
            this.tTarih.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.tTarih.Properties.Mask.EditMask = "";
            this.tTarih.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.tTarih.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.tTarih.Size = new System.Drawing.Size(99, 22);
            this.tTarih.TabIndex = 246;
            // 
            // tBelgeTasi
            // 
            this.tBelgeTasi.Location = new System.Drawing.Point(216, 68);
            this.tBelgeTasi.Name = "tBelgeTasi";
            this.tBelgeTasi.Properties.AutoHeight = false;
            this.tBelgeTasi.Properties.Caption = "Eski dönemde ki belge tarihinden sonraki belgeleri taşı";
            this.tBelgeTasi.Size = new System.Drawing.Size(292, 22);
            this.tBelgeTasi.TabIndex = 247;
            // 
            // tCariDevir
            // 
            this.tCariDevir.Location = new System.Drawing.Point(111, 128);
            this.tCariDevir.Name = "tCariDevir";
            this.tCariDevir.Properties.AutoHeight = false;
            this.tCariDevir.Properties.Caption = "Carileri Devret";
            this.tCariDevir.Size = new System.Drawing.Size(108, 22);
            this.tCariDevir.TabIndex = 248;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelControl4.Appearance.Options.UseBorderColor = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl4.Location = new System.Drawing.Point(12, 162);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControl4.Size = new System.Drawing.Size(526, 22);
            this.labelControl4.TabIndex = 250;
            this.labelControl4.Text = "STOKLARI DEVRET";
            // 
            // tStokDevir
            // 
            this.tStokDevir.Location = new System.Drawing.Point(111, 188);
            this.tStokDevir.Name = "tStokDevir";
            this.tStokDevir.Properties.AutoHeight = false;
            this.tStokDevir.Properties.Caption = "Stokları Devret";
            this.tStokDevir.Size = new System.Drawing.Size(108, 22);
            this.tStokDevir.TabIndex = 251;
            // 
            // labelControl5
            // 
            this.labelControl5.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelControl5.Appearance.Options.UseBorderColor = true;
            this.labelControl5.Appearance.Options.UseTextOptions = true;
            this.labelControl5.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl5.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl5.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl5.Location = new System.Drawing.Point(12, 128);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControl5.Size = new System.Drawing.Size(93, 22);
            this.labelControl5.TabIndex = 254;
            this.labelControl5.Text = "Cari Seçimi";
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelControl6.Appearance.Options.UseBorderColor = true;
            this.labelControl6.Appearance.Options.UseTextOptions = true;
            this.labelControl6.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl6.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl6.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl6.Location = new System.Drawing.Point(12, 188);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControl6.Size = new System.Drawing.Size(93, 22);
            this.labelControl6.TabIndex = 255;
            this.labelControl6.Text = "Stok Seçimi";
            // 
            // labelControl7
            // 
            this.labelControl7.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelControl7.Appearance.Options.UseBorderColor = true;
            this.labelControl7.Appearance.Options.UseTextOptions = true;
            this.labelControl7.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl7.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl7.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl7.Location = new System.Drawing.Point(12, 213);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelControl7.Size = new System.Drawing.Size(93, 22);
            this.labelControl7.TabIndex = 256;
            this.labelControl7.Text = "Stok Durumu";
            // 
            // tStokDurumu
            // 
            this.tStokDurumu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tStokDurumu.EditValue = "";
            this.tStokDurumu.Location = new System.Drawing.Point(111, 213);
            this.tStokDurumu.Name = "tStokDurumu";
            this.tStokDurumu.Properties.AutoHeight = false;
            this.tStokDurumu.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tStokDurumu.Properties.Items.AddRange(new object[] {
            "Tüm Stoklar",
            "Negatif Stokları Devretme"});
            this.tStokDurumu.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.tStokDurumu.Size = new System.Drawing.Size(204, 22);
            this.tStokDurumu.TabIndex = 253;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tableLayoutPanel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 333);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(550, 42);
            this.panelControl1.TabIndex = 257;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.bKapat, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.bDevret, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(540, 29);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // bKapat
            // 
            this.bKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bKapat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bKapat.Location = new System.Drawing.Point(273, 3);
            this.bKapat.Name = "bKapat";
            this.bKapat.Size = new System.Drawing.Size(94, 23);
            this.bKapat.TabIndex = 4;
            this.bKapat.Text = "Kapat [Esc]";
            // 
            // bDevret
            // 
            this.bDevret.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bDevret.Location = new System.Drawing.Point(173, 3);
            this.bDevret.Name = "bDevret";
            this.bDevret.Size = new System.Drawing.Size(94, 23);
            this.bDevret.TabIndex = 5;
            this.bDevret.Text = "Devret";
            this.bDevret.Click += new System.EventHandler(this.bDevret_Click);
            // 
            // tProg2
            // 
            this.tProg2.Location = new System.Drawing.Point(12, 299);
            this.tProg2.Name = "tProg2";
            this.tProg2.Size = new System.Drawing.Size(526, 22);
            this.tProg2.TabIndex = 258;
            // 
            // tProg1
            // 
            this.tProg1.Location = new System.Drawing.Point(12, 274);
            this.tProg1.Name = "tProg1";
            this.tProg1.Size = new System.Drawing.Size(526, 22);
            this.tProg1.TabIndex = 259;
            // 
            // tIslemBilgisi
            // 
            this.tIslemBilgisi.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.tIslemBilgisi.Appearance.Options.UseBorderColor = true;
            this.tIslemBilgisi.Appearance.Options.UseTextOptions = true;
            this.tIslemBilgisi.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tIslemBilgisi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tIslemBilgisi.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tIslemBilgisi.Location = new System.Drawing.Point(12, 249);
            this.tIslemBilgisi.Name = "tIslemBilgisi";
            this.tIslemBilgisi.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tIslemBilgisi.Size = new System.Drawing.Size(526, 22);
            this.tIslemBilgisi.TabIndex = 260;
            this.tIslemBilgisi.Text = "...";
            // 
            // tFirmaBilgisi
            // 
            this.tFirmaBilgisi.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.tFirmaBilgisi.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.tFirmaBilgisi.Appearance.Options.UseBorderColor = true;
            this.tFirmaBilgisi.Appearance.Options.UseFont = true;
            this.tFirmaBilgisi.Appearance.Options.UseTextOptions = true;
            this.tFirmaBilgisi.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.tFirmaBilgisi.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tFirmaBilgisi.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.tFirmaBilgisi.Location = new System.Drawing.Point(12, 12);
            this.tFirmaBilgisi.Name = "tFirmaBilgisi";
            this.tFirmaBilgisi.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.tFirmaBilgisi.Size = new System.Drawing.Size(526, 27);
            this.tFirmaBilgisi.TabIndex = 261;
            this.tFirmaBilgisi.Text = "...";
            // 
            // wBck
            // 
            this.wBck.WorkerSupportsCancellation = true;
            this.wBck.DoWork += new System.ComponentModel.DoWorkEventHandler(this.wBck_DoWork);
            // 
            // Devir
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(550, 375);
            this.Controls.Add(this.tFirmaBilgisi);
            this.Controls.Add(this.tIslemBilgisi);
            this.Controls.Add(this.tProg1);
            this.Controls.Add(this.tProg2);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.tStokDevir);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.tCariDevir);
            this.Controls.Add(this.tBelgeTasi);
            this.Controls.Add(this.tTarih);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.tHedefDonem);
            this.Controls.Add(this.tKaynakDonem);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.tStokDurumu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Devir";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Devir";
            this.Load += new System.EventHandler(this.Devir_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tKaynakDonem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tHedefDonem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTarih.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tTarih.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBelgeTasi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tCariDevir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tStokDevir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tStokDurumu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tProg2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tProg1.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit tKaynakDonem;
        private DevExpress.XtraEditors.LookUpEdit tHedefDonem;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.DateEdit tTarih;
        private DevExpress.XtraEditors.CheckEdit tBelgeTasi;
        private DevExpress.XtraEditors.CheckEdit tCariDevir;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit tStokDevir;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.ComboBoxEdit tStokDurumu;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        public DevExpress.XtraEditors.SimpleButton bKapat;
        public DevExpress.XtraEditors.SimpleButton bDevret;
        private DevExpress.XtraEditors.ProgressBarControl tProg2;
        private DevExpress.XtraEditors.ProgressBarControl tProg1;
        private DevExpress.XtraEditors.LabelControl tIslemBilgisi;
        private DevExpress.XtraEditors.LabelControl tFirmaBilgisi;
        private System.ComponentModel.BackgroundWorker wBck;
    }
}
