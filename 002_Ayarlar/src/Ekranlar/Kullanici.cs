/*
 * Edits user rows in a grid bound to the in-memory list that Listele fills from Get_Kullanici.
 * Yeni appends a blank row with Id -1. Kaydet sends each row with a non-blank code to Sql_Run and
 * reloads. Sil deletes only rows already saved. Şifre opens SifreTanimla for a saved user and
 * writes the row with "U" on OK. Because Kaydet, Sil and the load path all end in Listele, unsaved
 * rows and skipped rows drop out of the grid.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace Ayarlar.Ekranlar
{
    /// <summary>Users of Sys_Kullanici: list, add, edit, delete, set a password.</summary>
    public class Kullanici : XtraUserControl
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

        private List<Sys_Kullanici> Kullanicilar = new List<Sys_Kullanici>();

        public Kullanici()
        {
            InitializeComponent();
        }

        private void Kullanici_Load(object sender, EventArgs e) => Listele();

        public void Listele()
        {
            gControl.DataSource = Kullanicilar = Program.Ceki.Get_Kullanici();
        }

        /// <summary>
        /// Read afresh on each use, so it follows whichever row has focus at that moment.
        /// </summary>
        private Sys_Kullanici Secili => gView.GetFocusedRow() as Sys_Kullanici;

        public void bYeni_Click(object sender, EventArgs e)
        {
            Kullanicilar.Add(new Sys_Kullanici { Id = -1, KullaniciKodu = "", Adi = "", Soyadi = "", Yetki = "Kullanici" });
            // The list is a plain List: the grid shows the new row once it is refreshed.
            gView.RefreshData();
            gView.MoveLast();
        }

        public void bKaydet_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited, so the last typed value is part of the save.
            gView.CloseEditor();
            // Rows whose code is blank are neither saved nor kept, because the Listele that
            // follows reloads from the database.
            foreach (var k in Kullanicilar.Where(s => !string.IsNullOrWhiteSpace(s.KullaniciKodu)))
                k.Id = Program.Ceki.Sql_Run(k, "");
            Listele();
        }

        public void bSil_Click(object sender, EventArgs e)
        {
            if (Secili == null) return;
            // Only saved rows (Id above 0) ask for confirmation. A new row with Id -1 is dropped
            // by the reload without a prompt or a database call.
            if (Secili.Id > 0 && Program.Ceki.Ekran_Hata_Mesaji(Secili.KullaniciKodu + " silinsin mi?", "Uyarı", DialogResult.Yes) != DialogResult.Yes) return;
            if (Secili.Id > 0) Program.Ceki.Sql_Run(Secili, "D");
            Listele();
        }

        public void bSifre_Click(object sender, EventArgs e)
        {
            // SifreTanimla needs a row that already exists. A new row still has Id -1 until Kaydet
            // stores the value returned by Sql_Run.
            if (Secili == null || Secili.Id <= 0)
            {
                Program.Ceki.Ekran_Hata_Mesaji("Önce kullanıcıyı kaydetmelisiniz!", "Bilgi");
                return;
            }
            using (var frm = new SifreTanimla { KHesabi = Secili })
                if (frm.ShowDialog() == DialogResult.OK)
                    Program.Ceki.Sql_Run(Secili, "U");
        }

        private void InitializeComponent()
        {
            this.bYeni = Kutu(new SimpleButton { Text = "Yeni" }, "bYeni", 12, 12, 100, 28);
            this.bKaydet = Kutu(new SimpleButton { Text = "Kaydet" }, "bKaydet", 118, 12, 100, 28);
            this.bSil = Kutu(new SimpleButton { Text = "Sil" }, "bSil", 224, 12, 100, 28);
            this.bSifre = Kutu(new SimpleButton { Text = "Şifre Tanımla" }, "bSifre", 330, 12, 120, 28);
            this.gControl = Kutu(new DevExpress.XtraGrid.GridControl(), "gControl", 12, 48, 664, 508);
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bYeni.Click += new EventHandler(this.bYeni_Click);
            this.bKaydet.Click += new EventHandler(this.bKaydet_Click);
            this.bSil.Click += new EventHandler(this.bSil_Click);
            this.bSifre.Click += new EventHandler(this.bSifre_Click);
            this.gControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gControl.MainView = this.gView;
            this.gView.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "Kullanıcı Kodu", FieldName = "KullaniciKodu", VisibleIndex = 0, Width = 150 },
                new GridColumn { Caption = "Adı", FieldName = "Adi", VisibleIndex = 1, Width = 150 },
                new GridColumn { Caption = "Soyadı", FieldName = "Soyadi", VisibleIndex = 2, Width = 150 },
                new GridColumn { Caption = "Yetki", FieldName = "Yetki", VisibleIndex = 3, Width = 120 } });
            this.gView.OptionsView.ShowGroupPanel = false;
            this.gView.OptionsView.ShowIndicator = false;
            this.Size = new System.Drawing.Size(688, 568);
            this.Controls.AddRange(new Control[] { this.bYeni, this.bKaydet, this.bSil, this.bSifre, this.gControl });
            this.Name = "Kullanici";
            this.Load += new EventHandler(this.Kullanici_Load);
        }

        private SimpleButton bYeni;
        private SimpleButton bKaydet;
        private SimpleButton bSil;
        private SimpleButton bSifre;
        private DevExpress.XtraGrid.GridControl gControl;
        internal DevExpress.XtraGrid.Views.Grid.GridView gView;
    }
}
