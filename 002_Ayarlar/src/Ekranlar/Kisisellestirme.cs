/*
 * Shows nine config.ini settings in text boxes, filling them when the control loads and writing
 * them all back on Kaydet. The Ayarlar table links each box to its section and key, so Oku and
 * bKaydet_Click each need only one loop, and a new setting needs just a box and a tuple. tSifre is
 * the only box with UseSystemPasswordChar set, and that flag alone decides whether a value goes
 * through Coz on read and Sifrele on write.
 */
using CekirdekLib;
using DevExpress.XtraEditors;
using System;
using System.Linq;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace Ayarlar.Ekranlar
{
    /// <summary>The config.ini settings that the other parts read: [ArkaOfis], [Satis_Ekrani].</summary>
    public class Kisisellestirme : XtraUserControl
    {
        /// <summary>
        /// Backs Aktiflik: the first read creates the control, and later reads return the same
        /// instance, so unsaved edits stay in the boxes between openings.
        /// </summary>
        private static Kisisellestirme _aktiflik;
        public static Kisisellestirme Aktiflik
        {
            get
            {
                if (_aktiflik == null)
                    _aktiflik = new Kisisellestirme();
                return _aktiflik;
            }
        }

        // Each editor with its section and key; a password editor's value is stored with Sifrele.
        internal readonly (TextEdit Kutu, string Bolum, string Anahtar)[] Ayarlar;

        public Kisisellestirme()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the tuples capture the editor references
            // and those fields are still null before it.
            Ayarlar = new[] { (tSunucu, "ArkaOfis", "Sunucu"), (tPort, "ArkaOfis", "Port"), (tVt, "ArkaOfis", "Vt"), (tKullanici, "ArkaOfis", "Kullanici"),
                (tSifre, "ArkaOfis", "Sifre"), (tArkaOfisFirmaId, "ArkaOfis", "ArkaOfisFirmaId"),
                (tTerminalModu, "Satis_Ekrani", "TerminalModu"), (tPosNo, "Satis_Ekrani", "PosNo"), (tSatisDepoId, "Satis_Ekrani", "Satis_DepoId") };
        }

        private void Kisisellestirme_Load(object sender, EventArgs e) => Oku();

        public void Oku()
        {
            foreach (var a in Ayarlar)
            {
                string deger = Program.Cfg.Oku(a.Anahtar, a.Bolum);
                // An empty stored value is shown as empty instead of going through Coz, so a
                // missing password key does not reach the decoder.
                a.Kutu.Text = a.Kutu.Properties.UseSystemPasswordChar && deger != "" ? deger.Coz() : deger;
            }
        }

        public void bKaydet_Click(object sender, EventArgs e)
        {
            // Every key is written, empty ones too, so clearing a box clears its key rather than
            // keeping the old value.
            foreach (var a in Ayarlar)
                Program.Cfg.Yaz(a.Anahtar, a.Kutu.Properties.UseSystemPasswordChar ? a.Kutu.Text.Sifrele() : a.Kutu.Text, a.Bolum);
            Program.Ceki.Ekran_Hata_Mesaji("Ayarlar kaydedildi", "Bilgi");
        }

        private void InitializeComponent()
        {
            this.lSunucu = Etiket("lSunucu", "[ArkaOfis] Merkez Sunucu", 12, 12);
            this.tSunucu = Kutu(new TextEdit(), "tSunucu", 250, 12, 260);
            this.lPort = Etiket("lPort", "[ArkaOfis] Merkez Port", 12, 42);
            this.tPort = Kutu(new TextEdit(), "tPort", 250, 42, 260);
            this.lVt = Etiket("lVt", "[ArkaOfis] Merkez Veritabanı", 12, 72);
            this.tVt = Kutu(new TextEdit(), "tVt", 250, 72, 260);
            this.lKullanici = Etiket("lKullanici", "[ArkaOfis] Merkez Kullanıcı", 12, 102);
            this.tKullanici = Kutu(new TextEdit(), "tKullanici", 250, 102, 260);
            this.lSifre = Etiket("lSifre", "[ArkaOfis] Merkez Şifre", 12, 132);
            this.tSifre = Kutu(new TextEdit(), "tSifre", 250, 132, 260);
            this.lArkaOfisFirmaId = Etiket("lArkaOfisFirmaId", "[ArkaOfis] Merkez Firma Id", 12, 162);
            this.tArkaOfisFirmaId = Kutu(new TextEdit(), "tArkaOfisFirmaId", 250, 162, 260);
            this.lTerminalModu = Etiket("lTerminalModu", "[Satis_Ekrani] Terminal Modu (1 = açık)", 12, 202);
            this.tTerminalModu = Kutu(new TextEdit(), "tTerminalModu", 250, 202, 260);
            this.lPosNo = Etiket("lPosNo", "[Satis_Ekrani] POS No", 12, 232);
            this.tPosNo = Kutu(new TextEdit(), "tPosNo", 250, 232, 260);
            this.lSatisDepoId = Etiket("lSatisDepoId", "[Satis_Ekrani] Satış Depo Id", 12, 262);
            this.tSatisDepoId = Kutu(new TextEdit(), "tSatisDepoId", 250, 262, 260);
            this.bKaydet = Kutu(new SimpleButton { Text = "Kaydet" }, "bKaydet", 400, 300, 110, 30);
            this.tSifre.Properties.UseSystemPasswordChar = true;
            this.bKaydet.Click += new EventHandler(this.bKaydet_Click);
            this.Controls.AddRange(new Control[] {
                this.lSunucu, this.tSunucu, this.lPort, this.tPort, this.lVt, this.tVt, this.lKullanici, this.tKullanici,
                this.lSifre, this.tSifre, this.lArkaOfisFirmaId, this.tArkaOfisFirmaId,
                this.lTerminalModu, this.tTerminalModu, this.lPosNo, this.tPosNo, this.lSatisDepoId, this.tSatisDepoId, this.bKaydet });
            this.Name = "Kisisellestirme";
            this.Size = new System.Drawing.Size(688, 568);
            this.Load += new EventHandler(this.Kisisellestirme_Load);
        }

        private LabelControl lSunucu;
        private TextEdit tSunucu;
        private LabelControl lPort;
        private TextEdit tPort;
        private LabelControl lVt;
        private TextEdit tVt;
        private LabelControl lKullanici;
        private TextEdit tKullanici;
        private LabelControl lSifre;
        private TextEdit tSifre;
        private LabelControl lArkaOfisFirmaId;
        private TextEdit tArkaOfisFirmaId;
        private LabelControl lTerminalModu;
        private TextEdit tTerminalModu;
        private LabelControl lPosNo;
        private TextEdit tPosNo;
        private LabelControl lSatisDepoId;
        private TextEdit tSatisDepoId;
        private SimpleButton bKaydet;
    }
}
