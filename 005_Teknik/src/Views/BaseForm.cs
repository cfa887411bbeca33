/*
 * Main MDI window shown after login. Its title joins the firm name and user code from Program,
 * read with null checks so missing values leave gaps. Each menu item, like the Load handler, only
 * forwards to a Program.Base method such as GetHomePage or GetSupportForm(-1).
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using Teknik.Properties;

namespace Teknik.Views
{
    public class BaseForm : XtraForm
    {
        public BaseForm()
        {
            InitializeComponent();
            Text = "Teknik Servis - " + Program.Firm?.Firma_Adi + " / " + Program.Kullanici?.KullaniciKodu;
        }

        private void BaseForm_Load(object sender, EventArgs e)
        {
            Program.Base.GetHomePage();
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.mServis = new ToolStripMenuItem("Servis");
            this.bAnaSayfa = new ToolStripMenuItem("Ana Sayfa", Resources.home, (s, e) => Program.Base.GetHomePage());
            this.bYeniKayit = new ToolStripMenuItem("Arıza Kaydı", Resources.add__Custom_, (s, e) => Program.Base.GetSupportForm(-1));
            this.bBekleyen = new ToolStripMenuItem("Onarım Bekleyenler", Resources.bekleyenislem, (s, e) => Program.Base.GetServiceForm());
            this.mMusteri = new ToolStripMenuItem("Müşteri");
            this.bMusteriKarti = new ToolStripMenuItem("Müşteri Kartı", Resources.salesman, (s, e) => Program.Base.GetCustomerPage());
            this.mServis.DropDownItems.AddRange(new ToolStripItem[] { this.bAnaSayfa, this.bYeniKayit, this.bBekleyen });
            this.mMusteri.DropDownItems.Add(this.bMusteriKarti);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.mServis, this.mMusteri });
            this.ClientSize = new System.Drawing.Size(1180, 680);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "BaseForm";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.BaseForm_Load);
        }

        private MenuStrip menuStrip1;
        private ToolStripMenuItem mServis;
        internal ToolStripMenuItem bAnaSayfa;
        internal ToolStripMenuItem bYeniKayit;
        internal ToolStripMenuItem bBekleyen;
        private ToolStripMenuItem mMusteri;
        internal ToolStripMenuItem bMusteriKarti;
    }
}
