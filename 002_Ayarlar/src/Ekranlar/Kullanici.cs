using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ayarlar.Ekranlar
{
    /// <summary>Users of Sys_Kullanici: list, add, edit, delete, set a password.</summary>
    public class Kullanici : DevExpress.XtraEditors.XtraUserControl
    {
        private static Kullanici _aktiflik;
        public static Kullanici Aktiflik
        {
            get
            {
                if (_aktiflik == null)
                    _aktiflik = new Kullanici();
                return _aktiflik;
            }
        }

        public readonly DataGridView gKullanici = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private BindingSource Kaynak = new BindingSource();

        public Kullanici()
        {
            var ust = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            ust.Controls.AddRange(new Control[] { Dugme("Yeni", bYeni_Click), Dugme("Kaydet", bKaydet_Click), Dugme("Sil", bSil_Click), Dugme("Şifre Tanımla", bSifre_Click) });
            Controls.AddRange(new Control[] { gKullanici, ust });
            Load += (s, e) => Listele();
        }

        /// <summary>A button of the screens' tool rows.</summary>
        internal static Button Dugme(string metin, EventHandler olay)
        {
            var b = new Button { Text = metin, AutoSize = true };
            b.Click += olay;
            return b;
        }

        public void Listele()
        {
            gKullanici.DataSource = Kaynak = new BindingSource { DataSource = Program.Ceki.Get_Kullanici() };
            foreach (var k in new[] { "Id", "Sifre", "SonOturum" })
                if (gKullanici.Columns.Contains(k)) gKullanici.Columns[k].Visible = false;
        }

        private Sys_Kullanici Secili => Kaynak.Current as Sys_Kullanici;

        public void bYeni_Click(object sender, EventArgs e)
        {
            Kaynak.Add(new Sys_Kullanici { Id = -1, KullaniciKodu = "", Adi = "", Soyadi = "", Yetki = "Kullanici" });
            Kaynak.Position = Kaynak.Count - 1;
        }

        public void bKaydet_Click(object sender, EventArgs e)
        {
            gKullanici.EndEdit();
            foreach (var k in ((List<Sys_Kullanici>)Kaynak.DataSource).Where(s => !string.IsNullOrWhiteSpace(s.KullaniciKodu)))
                k.Id = Program.Ceki.Sql_Run(k, "");
            Listele();
        }

        public void bSil_Click(object sender, EventArgs e)
        {
            if (Secili == null) return;
            if (Secili.Id > 0 && Program.Ceki.Ekran_Hata_Mesaji(Secili.KullaniciKodu + " silinsin mi?", "Uyarı", DialogResult.Yes) != DialogResult.Yes) return;
            if (Secili.Id > 0) Program.Ceki.Sql_Run(Secili, "D");
            Listele();
        }

        public void bSifre_Click(object sender, EventArgs e)
        {
            if (Secili == null || Secili.Id <= 0)
            {
                Program.Ceki.Ekran_Hata_Mesaji("Önce kullanıcıyı kaydetmelisiniz!", "Bilgi");
                return;
            }
            using (var frm = new SifreTanimla { KHesabi = Secili })
                if (frm.ShowDialog() == DialogResult.OK)
                    Program.Ceki.Sql_Run(Secili, "U");
        }
    }
}
