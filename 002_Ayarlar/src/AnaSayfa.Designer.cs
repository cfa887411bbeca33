namespace Ayarlar
{
    partial class AnaSayfa
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AnaSayfa));
            this.SayfaIcerik = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl1 = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.bFirma = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.bKullanici = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement3 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.bIceriStokAktar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.bIceriCariAktar = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.bSqlCalistir = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.bPersonel = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.bKisisellestirme = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.tSayfa = new DevExpress.XtraBars.BarStaticItem();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // SayfaIcerik
            // 
            this.SayfaIcerik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SayfaIcerik.Location = new System.Drawing.Point(260, 31);
            this.SayfaIcerik.Name = "SayfaIcerik";
            this.SayfaIcerik.Size = new System.Drawing.Size(688, 568);
            this.SayfaIcerik.TabIndex = 0;
            // 
            // accordionControl1
            // 
            this.accordionControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.bFirma,
            this.bKullanici,
            this.accordionControlElement3});
            this.accordionControl1.Location = new System.Drawing.Point(0, 31);
            this.accordionControl1.Name = "accordionControl1";
            this.accordionControl1.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl1.Size = new System.Drawing.Size(260, 568);
            this.accordionControl1.TabIndex = 1;
            this.accordionControl1.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // bFirma
            // 
            this.bFirma.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.bFirma.Appearance.Hovered.Options.UseFont = true;
            this.bFirma.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bFirma.Appearance.Normal.Options.UseFont = true;
            this.bFirma.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.bFirma.Appearance.Pressed.Options.UseFont = true;
            this.bFirma.Height = 40;
            this.bFirma.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bFirma.ImageOptions.SvgImage")));
            this.bFirma.Name = "bFirma";
            this.bFirma.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.bFirma.Text = "Firma İşlemleri";
            this.bFirma.Click += new System.EventHandler(this.bFirma_Click);
            // 
            // bKullanici
            // 
            this.bKullanici.Appearance.Hovered.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.bKullanici.Appearance.Hovered.Options.UseFont = true;
            this.bKullanici.Appearance.Normal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.bKullanici.Appearance.Normal.Options.UseFont = true;
            this.bKullanici.Appearance.Pressed.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.bKullanici.Appearance.Pressed.Options.UseFont = true;
            this.bKullanici.Height = 40;
            this.bKullanici.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bKullanici.ImageOptions.SvgImage")));
            this.bKullanici.Name = "bKullanici";
            this.bKullanici.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.bKullanici.Text = "Kullanıcı İşlemleri";
            this.bKullanici.Click += new System.EventHandler(this.bKullanici_Click);
            // 
            // accordionControlElement3
            // 
            this.accordionControlElement3.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.bIceriStokAktar,
            this.bIceriCariAktar,
            this.bSqlCalistir,
            this.bPersonel,
            this.bKisisellestirme});
            this.accordionControlElement3.Expanded = true;
            this.accordionControlElement3.Height = 40;
            this.accordionControlElement3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement3.ImageOptions.SvgImage")));
            this.accordionControlElement3.Name = "accordionControlElement3";
            this.accordionControlElement3.Text = "Diğer İşlemler";
            // 
            // bIceriStokAktar
            // 
            this.bIceriStokAktar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bIceriStokAktar.ImageOptions.SvgImage")));
            this.bIceriStokAktar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bIceriStokAktar.Name = "bIceriStokAktar";
            this.bIceriStokAktar.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.bIceriStokAktar.Text = "İçeri Stok Aktar";
            this.bIceriStokAktar.Click += new System.EventHandler(this.bIceriStokAktar_Click);
            // 
            // bIceriCariAktar
            // 
            this.bIceriCariAktar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bIceriCariAktar.ImageOptions.SvgImage")));
            this.bIceriCariAktar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bIceriCariAktar.Name = "bIceriCariAktar";
            this.bIceriCariAktar.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.bIceriCariAktar.Text = "İçeri Cari Hesap Aktar";
            this.bIceriCariAktar.Click += new System.EventHandler(this.bIceriCariAktar_Click);
            // 
            // bSqlCalistir
            // 
            this.bSqlCalistir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bSqlCalistir.ImageOptions.SvgImage")));
            this.bSqlCalistir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bSqlCalistir.Name = "bSqlCalistir";
            this.bSqlCalistir.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.bSqlCalistir.Text = "Sql Sorgu Çalıştır";
            this.bSqlCalistir.Click += new System.EventHandler(this.bSqlCalistir_Click);
            // 
            // bPersonel
            // 
            this.bPersonel.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bPersonel.ImageOptions.SvgImage")));
            this.bPersonel.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bPersonel.Name = "bPersonel";
            this.bPersonel.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.bPersonel.Text = "Personel Tanımı";
            this.bPersonel.Click += new System.EventHandler(this.bPersonel_Click);
            // 
            // bKisisellestirme
            // 
            this.bKisisellestirme.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bKisisellestirme.ImageOptions.SvgImage")));
            this.bKisisellestirme.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bKisisellestirme.Name = "bKisisellestirme";
            this.bKisisellestirme.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.bKisisellestirme.Text = "Kişiselleştirme";
            this.bKisisellestirme.Click += new System.EventHandler(this.bKisisellestirme_Click);
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tSayfa});
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(948, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.tSayfa);
            // 
            // tSayfa
            // 
            this.tSayfa.Caption = "???";
            this.tSayfa.Id = 0;
            this.tSayfa.Name = "tSayfa";
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.DockingEnabled = false;
            this.fluentFormDefaultManager1.Form = this;
            this.fluentFormDefaultManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.tSayfa});
            this.fluentFormDefaultManager1.MaxItemId = 1;
            // 
            // AnaSayfa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 599);
            this.ControlContainer = this.SayfaIcerik;
            this.Controls.Add(this.SayfaIcerik);
            this.Controls.Add(this.accordionControl1);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("AnaSayfa.IconOptions.SvgImage")));
            this.Name = "AnaSayfa";
            this.NavigationControl = this.accordionControl1;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Asistan Ayarlar";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnaSayfa_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer SayfaIcerik;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement bKullanici;
        private DevExpress.XtraBars.Navigation.AccordionControlElement bFirma;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement3;
        private DevExpress.XtraBars.Navigation.AccordionControlElement bIceriStokAktar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement bIceriCariAktar;
        private DevExpress.XtraBars.Navigation.AccordionControlElement bSqlCalistir;
        private DevExpress.XtraBars.Navigation.AccordionControlElement bPersonel;
        private DevExpress.XtraBars.Navigation.AccordionControlElement bKisisellestirme;
        private DevExpress.XtraBars.BarStaticItem tSayfa;
    }
}
