namespace Ayarlar.Ekranlar
{
    partial class SqlSorgu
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.bAyrac = new DevExpress.XtraEditors.SimpleButton();
            this.bOran = new DevExpress.XtraEditors.SimpleButton();
            this.bSistemTablosu = new DevExpress.XtraEditors.SimpleButton();
            this.bIadeFatDuzelt = new DevExpress.XtraEditors.SimpleButton();
            this.tSorgu = new DevExpress.XtraEditors.MemoEdit();
            this.bCalistir = new DevExpress.XtraEditors.SimpleButton();
            this.tSorguSonuc = new DevExpress.XtraEditors.TextEdit();
            this.bGörünüm = new DevExpress.XtraEditors.SimpleButton();
            this.bVersiyonGuncelle = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tSorgu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSorguSonuc.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // bAyrac
            // 
            this.bAyrac.Location = new System.Drawing.Point(12, 12);
            this.bAyrac.Name = "bAyrac";
            this.bAyrac.Size = new System.Drawing.Size(131, 34);
            this.bAyrac.TabIndex = 0;
            this.bAyrac.Text = "Ayrac Fonksiyonu";
            this.bAyrac.Click += new System.EventHandler(this.bAyrac_Click);
            // 
            // bOran
            // 
            this.bOran.Location = new System.Drawing.Point(12, 52);
            this.bOran.Name = "bOran";
            this.bOran.Size = new System.Drawing.Size(131, 34);
            this.bOran.TabIndex = 1;
            this.bOran.Text = "Oran Fonksiyonu";
            this.bOran.Click += new System.EventHandler(this.bOran_Click);
            // 
            // bSistemTablosu
            // 
            this.bSistemTablosu.Location = new System.Drawing.Point(149, 12);
            this.bSistemTablosu.Name = "bSistemTablosu";
            this.bSistemTablosu.Size = new System.Drawing.Size(131, 34);
            this.bSistemTablosu.TabIndex = 2;
            this.bSistemTablosu.Text = "Sistem Tablosu";
            this.bSistemTablosu.Click += new System.EventHandler(this.bSistemTablosu_Click);
            // 
            // bIadeFatDuzelt
            // 
            this.bIadeFatDuzelt.Location = new System.Drawing.Point(12, 92);
            this.bIadeFatDuzelt.Name = "bIadeFatDuzelt";
            this.bIadeFatDuzelt.Size = new System.Drawing.Size(131, 34);
            this.bIadeFatDuzelt.TabIndex = 5;
            this.bIadeFatDuzelt.Text = "İade Fatura Düzelt";
            this.bIadeFatDuzelt.Click += new System.EventHandler(this.bIadeFatDuzelt_Click);
            // 
            // tSorgu
            // 
            this.tSorgu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tSorgu.Location = new System.Drawing.Point(12, 150);
            this.tSorgu.Name = "tSorgu";
            this.tSorgu.Size = new System.Drawing.Size(588, 168);
            this.tSorgu.TabIndex = 6;
            // 
            // bCalistir
            // 
            this.bCalistir.Location = new System.Drawing.Point(12, 324);
            this.bCalistir.Name = "bCalistir";
            this.bCalistir.Size = new System.Drawing.Size(131, 30);
            this.bCalistir.TabIndex = 7;
            this.bCalistir.Text = "ÇALIŞTIR";
            this.bCalistir.Click += new System.EventHandler(this.bCalistir_Click);
            // 
            // tSorguSonuc
            // 
            this.tSorguSonuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tSorguSonuc.Location = new System.Drawing.Point(12, 360);
            this.tSorguSonuc.Name = "tSorguSonuc";
            this.tSorguSonuc.Properties.Appearance.Options.UseTextOptions = true;
            this.tSorguSonuc.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.tSorguSonuc.Properties.AutoHeight = false;
            this.tSorguSonuc.Size = new System.Drawing.Size(588, 47);
            this.tSorguSonuc.TabIndex = 8;
            // 
            // bGörünüm
            // 
            this.bGörünüm.Location = new System.Drawing.Point(149, 52);
            this.bGörünüm.Name = "bGörünüm";
            this.bGörünüm.Size = new System.Drawing.Size(131, 34);
            this.bGörünüm.TabIndex = 9;
            this.bGörünüm.Text = "Tablo Görünümleri";
            this.bGörünüm.Click += new System.EventHandler(this.bGörünüm_Click);
            // 
            // bVersiyonGuncelle
            // 
            this.bVersiyonGuncelle.Location = new System.Drawing.Point(286, 12);
            this.bVersiyonGuncelle.Name = "bVersiyonGuncelle";
            this.bVersiyonGuncelle.Size = new System.Drawing.Size(131, 34);
            this.bVersiyonGuncelle.TabIndex = 10;
            this.bVersiyonGuncelle.Text = "Versiyon Güncelle";
            this.bVersiyonGuncelle.Click += new System.EventHandler(this.bVersiyonGuncelle_Click);
            // 
            // SqlSorgu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bVersiyonGuncelle);
            this.Controls.Add(this.bGörünüm);
            this.Controls.Add(this.tSorguSonuc);
            this.Controls.Add(this.bCalistir);
            this.Controls.Add(this.tSorgu);
            this.Controls.Add(this.bIadeFatDuzelt);
            this.Controls.Add(this.bSistemTablosu);
            this.Controls.Add(this.bOran);
            this.Controls.Add(this.bAyrac);
            this.Name = "SqlSorgu";
            this.Size = new System.Drawing.Size(612, 419);
            ((System.ComponentModel.ISupportInitialize)(this.tSorgu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSorguSonuc.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton bAyrac;
        private DevExpress.XtraEditors.SimpleButton bOran;
        private DevExpress.XtraEditors.SimpleButton bSistemTablosu;
        private DevExpress.XtraEditors.SimpleButton bIadeFatDuzelt;
        private DevExpress.XtraEditors.MemoEdit tSorgu;
        private DevExpress.XtraEditors.SimpleButton bCalistir;
        private DevExpress.XtraEditors.TextEdit tSorguSonuc;
        private DevExpress.XtraEditors.SimpleButton bGörünüm;
        private DevExpress.XtraEditors.SimpleButton bVersiyonGuncelle;
    }
}
