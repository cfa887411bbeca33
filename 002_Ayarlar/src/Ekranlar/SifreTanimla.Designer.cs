namespace Ayarlar.Ekranlar
{
    partial class SifreTanimla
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SifreTanimla));
            this.tSifre = new DevExpress.XtraEditors.TextEdit();
            this.bTamam = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.tSifre.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tSifre
            // 
            this.tSifre.Location = new System.Drawing.Point(12, 12);
            this.tSifre.Name = "tSifre";
            this.tSifre.Properties.AutoHeight = false;
            this.tSifre.Properties.NullValuePrompt = "Lütfen Şifre Giriniz..";
            this.tSifre.Properties.NullValuePromptShowForEmptyValue = true;
            this.tSifre.Size = new System.Drawing.Size(168, 24);
            this.tSifre.TabIndex = 0;
            // 
            // bTamam
            // 
            this.bTamam.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bTamam.Image = ((System.Drawing.Image)(resources.GetObject("bTamam.Image")));
            this.bTamam.Location = new System.Drawing.Point(51, 42);
            this.bTamam.Name = "bTamam";
            this.bTamam.Size = new System.Drawing.Size(86, 24);
            this.bTamam.TabIndex = 1;
            this.bTamam.Text = "TAMAM";
            this.bTamam.Click += new System.EventHandler(this.bTamam_Click);
            // 
            // SifreTanimla
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(192, 80);
            this.Controls.Add(this.bTamam);
            this.Controls.Add(this.tSifre);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SifreTanimla";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Şifre Tanımla";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SifreTanimla_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.tSifre.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit tSifre;
        private DevExpress.XtraEditors.SimpleButton bTamam;
    }
}
