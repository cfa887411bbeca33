using CekirdekLib;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Ayarlar.Ekranlar
{
    /// <summary>The config.ini settings that the other parts read: [ArkaOfis], [Satis_Ekrani], [Pazaryeri].</summary>
    public class Kisisellestirme : DevExpress.XtraEditors.XtraUserControl
    {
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

        // Section, key, caption, stored with Sifrele.
        private static readonly (string Bolum, string Anahtar, string Baslik, bool Sifreli)[] Ayarlar =
        {
            ("ArkaOfis", "Sunucu", "Merkez Sunucu", false), ("ArkaOfis", "Port", "Merkez Port", false), ("ArkaOfis", "Vt", "Merkez Veritabanı", false),
            ("ArkaOfis", "Kullanici", "Merkez Kullanıcı", false), ("ArkaOfis", "Sifre", "Merkez Şifre", true), ("ArkaOfis", "ArkaOfisFirmaId", "Merkez Firma Id", false),
            ("Satis_Ekrani", "TerminalModu", "Terminal Modu (1 = açık)", false), ("Satis_Ekrani", "PosNo", "POS No", false), ("Satis_Ekrani", "Satis_DepoId", "Satış Depo Id", false),
            ("Pazaryeri", "Trendyol_SaticiId", "Trendyol Satıcı Id", false), ("Pazaryeri", "Trendyol_Api_Key", "Trendyol Api Key", true), ("Pazaryeri", "Trendyol_Api_Screet", "Trendyol Api Secret", true),
        };
        public readonly TextBox[] Kutular;

        public Kisisellestirme()
        {
            var tablo = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, AutoSize = true };
            Kutular = Ayarlar.Select(a => new TextBox { Width = 260, UseSystemPasswordChar = a.Sifreli }).ToArray();
            for (int i = 0; i < Ayarlar.Length; i++)
            {
                tablo.Controls.Add(new Label { Text = "[" + Ayarlar[i].Bolum + "] " + Ayarlar[i].Baslik, AutoSize = true, Anchor = AnchorStyles.Left });
                tablo.Controls.Add(Kutular[i]);
            }
            var bKaydet = new Button { Text = "Kaydet", Dock = DockStyle.Top };
            bKaydet.Click += bKaydet_Click;
            Controls.AddRange(new Control[] { bKaydet, tablo });
            Load += (s, e) => Oku();
        }

        public void Oku()
        {
            for (int i = 0; i < Ayarlar.Length; i++)
            {
                string deger = Program.Cfg.Oku(Ayarlar[i].Anahtar, Ayarlar[i].Bolum);
                Kutular[i].Text = Ayarlar[i].Sifreli && deger != "" ? deger.Coz() : deger;
            }
        }

        public void bKaydet_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Ayarlar.Length; i++)
                Program.Cfg.Yaz(Ayarlar[i].Anahtar, Ayarlar[i].Sifreli ? Kutular[i].Text.Sifrele() : Kutular[i].Text, Ayarlar[i].Bolum);
            Program.Ceki.Ekran_Hata_Mesaji("Ayarlar kaydedildi", "Bilgi");
        }
    }
}
