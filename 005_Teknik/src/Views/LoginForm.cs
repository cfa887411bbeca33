/*
 * Login dialog that fills the user and firm lookups from Program.Ceki and checks the typed
 * password. On success it passes the chosen user and firm to Program and to the static CekirdekLib
 * fields, then opens BaseForm. Those static FirmaId and Donem values are what SqlFormat and
 * AddSupport read later, so login has to succeed before those paths run.
 */
using DevExpress.XtraEditors;
using Model;
using System;
using System.Windows.Forms;
using Teknik.Properties;

namespace Teknik.Views
{
    public class LoginForm : XtraForm
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        private void LoginForm_Load(object sender, EventArgs e)
        {
            tKullanici.Properties.DataSource = Program.Ceki.Get_Kullanici();
            tFirma.Properties.DataSource = Program.Ceki.Get_Firma();
            // The last user and firm that logged in are chosen again.
            tKullanici.EditValue = Settings.Default.KullaniciId;
            tFirma.EditValue = Settings.Default.FirmaId;
        }

        public void bGiris_Click(object sender, EventArgs e)
        {
            // GetSelectedDataRow gives the bound Sys_Kullanici or Sys_Firma object. The as-casts
            // yield null when nothing is selected, and the next check catches that.
            Sys_Kullanici k = tKullanici.GetSelectedDataRow() as Sys_Kullanici;
            Sys_Firma f = tFirma.GetSelectedDataRow() as Sys_Firma;
            if (k == null || f == null)
            {
                Program.Ceki.Ekran_Hata_Mesaji("Kullanıcı ve firma seçiniz..!", "Uyarı");
                return;
            }
            // The typed text goes through Isle_Sifrele and is compared with the stored Sifre, so
            // Sifre holds the processed form rather than the typed one.
            if (k.Sifre != Program.Ceki.Isle_Sifrele(tSifre.Text))
            {
                Program.Ceki.Ekran_Hata_Mesaji("Şifre hatalı..!", "Uyarı");
                return;
            }
            Program.Kullanici = k;
            Program.UserId = k.Id;
            Program.Firm = f;
            // These static values become {0} and {1} in every SqlFormat call and the FirmaId that
            // AddSupport uses in its table names.
            CekirdekLib.CekirdekLib.FirmaId = f.Id;
            CekirdekLib.CekirdekLib.Donem = f.DonemKodu;
            CekirdekLib.CekirdekLib.KullaniciId = k.Id;
            Settings.Default.KullaniciId = k.Id;
            Settings.Default.FirmaId = f.Id;
            Settings.Default.Save();
            // BaseForm is created only after Program.Firm and Program.Kullanici are set, because
            // its constructor builds the window title from them.
            Controllers.Base.bForm = new BaseForm();
            // The login form runs the message loop, so closing the main window closes it and ends the program.
            Controllers.Base.bForm.FormClosed += (s, a) => Close();
            Controllers.Base.bForm.Show();
            Hide();
        }

        private void tSifre_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) bGiris.PerformClick();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new LabelControl();
            this.labelControl2 = new LabelControl();
            this.labelControl3 = new LabelControl();
            this.tKullanici = new LookUpEdit();
            this.tSifre = new TextEdit();
            this.tFirma = new LookUpEdit();
            this.bGiris = new SimpleButton();
            this.bKapat = new SimpleButton();
            this.SuspendLayout();
            this.labelControl1.Location = new System.Drawing.Point(20, 23);
            this.labelControl1.Text = "Kullanıcı";
            this.labelControl2.Location = new System.Drawing.Point(20, 53);
            this.labelControl2.Text = "Şifre";
            this.labelControl3.Location = new System.Drawing.Point(20, 83);
            this.labelControl3.Text = "Firma";
            this.tKullanici.Location = new System.Drawing.Point(100, 20);
            this.tKullanici.Name = "tKullanici";
            this.tKullanici.Size = new System.Drawing.Size(220, 22);
            this.tKullanici.Properties.DisplayMember = "KullaniciKodu";
            this.tKullanici.Properties.ValueMember = "Id";
            this.tSifre.Location = new System.Drawing.Point(100, 50);
            this.tSifre.Name = "tSifre";
            this.tSifre.Size = new System.Drawing.Size(220, 22);
            this.tSifre.Properties.UseSystemPasswordChar = true;
            this.tSifre.KeyDown += new KeyEventHandler(this.tSifre_KeyDown);
            this.tFirma.Location = new System.Drawing.Point(100, 80);
            this.tFirma.Name = "tFirma";
            this.tFirma.Size = new System.Drawing.Size(220, 22);
            this.tFirma.Properties.DisplayMember = "Firma_Adi";
            this.tFirma.Properties.ValueMember = "Id";
            this.bGiris.Location = new System.Drawing.Point(100, 115);
            this.bGiris.Name = "bGiris";
            this.bGiris.Size = new System.Drawing.Size(105, 30);
            this.bGiris.Text = "Giriş";
            this.bGiris.Click += new EventHandler(this.bGiris_Click);
            this.bKapat.Location = new System.Drawing.Point(215, 115);
            this.bKapat.Name = "bKapat";
            this.bKapat.Size = new System.Drawing.Size(105, 30);
            this.bKapat.Text = "Kapat";
            this.bKapat.Click += (s, e) => Close();
            this.AcceptButton = this.bGiris;
            this.ClientSize = new System.Drawing.Size(345, 165);
            this.Controls.AddRange(new Control[] { this.labelControl1, this.labelControl2, this.labelControl3, this.tKullanici, this.tSifre, this.tFirma, this.bGiris, this.bKapat });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoginForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Teknik Servis Giriş";
            this.Load += new EventHandler(this.LoginForm_Load);
            this.ResumeLayout(false);
        }

        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        internal LookUpEdit tKullanici;
        internal TextEdit tSifre;
        internal LookUpEdit tFirma;
        private SimpleButton bGiris;
        private SimpleButton bKapat;
    }
}
