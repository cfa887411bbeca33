/*
 * Service intake form that loads or creates a ServisBelge, lets the user pick or add a customer,
 * and collects part lines in a bound list. Everything is saved through Program.Ceki.Sql_Run. The
 * caller sets Id before the form loads: an Id above zero loads that document and its parts, and
 * anything else starts a new one. Kaydet writes the document first, then the deletions, then each
 * part, because part lines need the document Id. Printing and the save button both go through
 * Kaydet.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace Teknik.Views.Service
{
    /// <summary>Fault intake: a new service document (or the one given by Id) with its customer and parts.</summary>
    public class AddSupport : XtraForm
    {
        /// <summary>
        /// Set before Load. A value of -1, or any Id that is not found, means a new document, and
        /// Kaydet replaces it with the saved Id.
        /// </summary>
        public int Id = -1;
        internal ServisBelge Belge;
        /// <summary>
        /// Bound to the grid in the constructor, so adds and removes show in the grid at once.
        /// </summary>
        internal BindingList<ServisParcaListesi> Parcalar = new BindingList<ServisParcaListesi>();
        // Removed saved lines are deleted on the next save.
        readonly List<ServisParcaListesi> Silinen = new List<ServisParcaListesi>();
        static int FirmaId => CekirdekLib.CekirdekLib.FirmaId;

        public AddSupport()
        {
            InitializeComponent();
            gParca.DataSource = Parcalar;
        }

        private void AddSupport_Load(object sender, EventArgs e)
        {
            tMusteri.Properties.DataSource = Program.Ceki.Get_Cari_Kart(FirmaId);
            // An Id that matches no row falls back to a new document below instead of failing.
            Belge = Id > 0 ? Program.Ceki.Get_Servis_Belge("where Id=" + Id).FirstOrDefault() : null;
            if (Belge == null)
            {
                Id = -1;
                Belge = new ServisBelge { Id = -1, Tarih = DateTime.Now, DurumId = 0, KullaniciId = Program.UserId, ServisKullaniciId = -1 };
            }
            else
                foreach (var p in Program.Ceki.Get_Servis_Parca_Listesi("where BelgeId=" + Id)) Parcalar.Add(p);
            tIslemNo.Text = Belge.IslemNo;
            tTarih.DateTime = Belge.Tarih;
            // ServisTuru is used as the combo index: 0 is Ücretli, 1 is Garanti and 2 is Bakım,
            // the order in which InitializeComponent adds them.
            tServisTuru.SelectedIndex = Belge.ServisTuru;
            tAciklama.Text = Belge.Aciklama;
            if (Belge.CariId > 0) tMusteri.EditValue = Belge.CariId;
            Text = Id > 0 ? "Arıza Kaydı - " + Belge.IslemNo : "Yeni Arıza Kaydı";
        }

        // Enter in the card number picks the customer the card belongs to.
        private void tKartNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            // The trimmed text is matched exactly against each card's Kodu, and the first match is
            // used.
            var k = Program.Ceki.Get_MusteriKarti(FirmaId).FirstOrDefault(s => s.Kodu == tKartNo.Text.Trim());
            if (k != null) tMusteri.EditValue = k.CariId;
            else Program.Ceki.Ekran_Hata_Mesaji("Müşteri kartı bulunamadı..!", "Uyarı");
        }

        // A new customer gets the next customer card number as its code.
        private void bMusteriEkle_Click(object sender, EventArgs e)
        {
            if (tAdi.Text.Trim() == "") return;
            // Son_Kod is given the firm's card table, the column and a seed, and its result is
            // incremented: for example, M0041 becomes M0042 and M9999 becomes M10000.
            string kod = Program.Ceki.Son_Kod("F" + FirmaId + "_Musteri_Karti", "Kodu", "M0000").Get_Yeni_SeriNo();
            var c = new Cari_Kart { Id = -1, Kodu = kod, Adi = tAdi.Text.Trim(), Firma_Unvani = tAdi.Text.Trim(), Mobil = tMobil.Text.Trim(), Turu = "Alıcı", Para_Birimi = 1, Durum = true, KayitTarihi = DateTime.Now };
            // Sql_Run with "I" returns the new row's Id. A value of zero or less stops here,
            // before the card is written, so no card refers to a customer that was not saved.
            c.Id = Program.Ceki.Sql_Run(c, "I");
            if (c.Id <= 0) return;
            Program.Ceki.Sql_Run(new MusteriKarti { Id = -1, Kodu = kod, CariId = c.Id }, "I");
            // The lookup is reloaded before EditValue is set, so the new Id has a matching row.
            tMusteri.Properties.DataSource = Program.Ceki.Get_Cari_Kart(FirmaId);
            tMusteri.EditValue = c.Id;
            tKartNo.Text = kod;
            tAdi.Text = tMobil.Text = "";
        }

        // A part with a serial number is a device: it is linked to its part card (made on save when new).
        private void bParcaEkle_Click(object sender, EventArgs e)
        {
            var p = new ServisParcaListesi { Id = -1, ParcaId = -1, SeriNo = tSeriNo.Text.Trim(), Kontrol = tKontrol.Text, Miktar = (double)tMiktar.Value };
            // A blank serial skips the lookup; otherwise the first card with the same SeriNo
            // supplies the details.
            var kart = p.SeriNo == "" ? null : Program.Ceki.Get_Servis_Parca_Karti().FirstOrDefault(s => s.SeriNo == p.SeriNo);
            if (kart != null)
            {
                p.Marka = kart.Marka; p.Model = kart.Model; p.Yil = kart.Yil; p.Kodu = kart.Kodu; p.ParcaId = kart.Id;
            }
            else
            {
                p.Marka = tMarka.Text.Trim(); p.Model = tModel.Text.Trim();
                p.Aciklama = (p.Marka + " " + p.Model).Trim();
            }
            // If neither Marka nor Model was typed, the description is empty and nothing is added.
            if (string.IsNullOrEmpty(p.Aciklama)) return;
            Parcalar.Add(p);
            tMarka.Text = tModel.Text = tSeriNo.Text = tKontrol.Text = "";
            tMiktar.Value = 1;
        }

        private void bParcaSil_Click(object sender, EventArgs e)
        {
            if (!(vParca.GetFocusedRow() is ServisParcaListesi p)) return;
            Parcalar.Remove(p);
            // Only rows already saved (Id above zero) are queued for deletion; unsaved rows simply
            // leave the list.
            if (p.Id > 0) Silinen.Add(p);
        }

        /// <summary>Writes the document (numbered on its first save), new part cards and the part lines.</summary>
        internal bool Kaydet()
        {
            // The pattern needs EditValue to be a boxed int above zero. Null or any other type
            // counts as no customer.
            if (!(tMusteri.EditValue is int cariId) || cariId <= 0)
            {
                Program.Ceki.Ekran_Hata_Mesaji("Müşteri seçiniz..!", "Uyarı");
                return false;
            }
            // The document is numbered only on its first save; later saves keep the existing
            // IslemNo.
            if (Belge.Id <= 0) Belge.IslemNo = Program.Ceki.Son_Kod("F" + FirmaId + "_Servis_Belge", "IslemNo", "TS0000").Get_Yeni_SeriNo();
            Belge.CariId = cariId;
            Belge.Tarih = tTarih.DateTime;
            Belge.ServisTuru = tServisTuru.SelectedIndex;
            Belge.Aciklama = tAciklama.Text;
            // The returned Id goes to both Belge and the form, so later saves take the "U" path.
            Belge.Id = Id = Program.Ceki.Sql_Run(Belge, Belge.Id > 0 ? "U" : "I");
            // If the save fails, nothing else is written, and the deletions and parts wait for the
            // next try.
            if (Id <= 0) return false;
            foreach (var p in Silinen) Program.Ceki.Sql_Run(p, "D");
            // The list is cleared so a repeated save does not delete the same rows again.
            Silinen.Clear();
            foreach (var p in Parcalar)
            {
                // Only new devices, with a serial and no card yet, get a card. Parts without a
                // serial keep ParcaId -1.
                if (p.ParcaId <= 0 && !string.IsNullOrEmpty(p.SeriNo))
                {
                    p.Kodu = Program.Ceki.Son_Kod("F" + FirmaId + "_Servis_Parca_Karti", "Kodu", "P0000").Get_Yeni_SeriNo();
                    p.ParcaId = Program.Ceki.Sql_Run(new Servis_Parca_Karti { Id = -1, Kodu = p.Kodu, SeriNo = p.SeriNo, Marka = p.Marka, Model = p.Model, Yil = p.Yil }, "I");
                }
                p.BelgeId = Id;
                // Storing the returned Id turns the next save of this line into an update.
                p.Id = Program.Ceki.Sql_Run(p, p.Id > 0 ? "U" : "I");
            }
            tIslemNo.Text = Belge.IslemNo;
            Text = "Arıza Kaydı - " + Belge.IslemNo;
            return true;
        }

        private void bKaydet_Click(object sender, EventArgs e)
        {
            if (!Kaydet()) return;
            DialogResult = DialogResult.OK;
            Close();
        }

        // Saves, then prints the service form (mod 0) or the part sticker (mod 1).
        private void Yazdir(string sablon, int mod)
        {
            // Kaydet runs first, so Id refers to a saved document before Get_Servis_Report reads
            // it. The template path is StartupPath\Dizayn\Teknik_Servis\ plus the given name.
            if (Kaydet()) Program.Base.Ekran_Yazici(Application.StartupPath + "\\Dizayn\\Teknik_Servis\\" + sablon, Program.Ceki.Get_Servis_Report(Id, mod));
        }
        private void bYazdir_Click(object sender, EventArgs e) => Yazdir("Servis_Formu", 0);
        private void bEtiket_Click(object sender, EventArgs e) => Yazdir("Parca_Etiket", 1);

        /// <summary>
        /// Controls are laid out through Kutu and Etiket, and the grid columns bind by FieldName to
        /// Aciklama, SeriNo, Kontrol and Miktar. Editing in the grid is off, so lines change only
        /// through Ekle and Sil. The Miktar spin accepts whole numbers from 1 to 1000.
        /// </summary>
        private void InitializeComponent()
        {
            this.tKartNo = Kutu(new TextEdit(), "tKartNo", 90, 12, 110);
            this.tMusteri = Kutu(new LookUpEdit(), "tMusteri", 290, 12, 300);
            this.tAdi = Kutu(new TextEdit(), "tAdi", 90, 42, 200);
            this.tMobil = Kutu(new TextEdit(), "tMobil", 350, 42, 130);
            this.bMusteriEkle = Kutu(new SimpleButton { Text = "Müşteri Ekle" }, "bMusteriEkle", 490, 41, 100);
            this.tIslemNo = Kutu(new TextEdit(), "tIslemNo", 90, 82, 110);
            this.tTarih = Kutu(new DateEdit(), "tTarih", 290, 82, 120);
            this.tServisTuru = Kutu(new ComboBoxEdit(), "tServisTuru", 500, 82, 140);
            this.tAciklama = Kutu(new MemoEdit(), "tAciklama", 110, 112, 630, 60);
            this.tMarka = Kutu(new TextEdit(), "tMarka", 12, 200, 120);
            this.tModel = Kutu(new TextEdit(), "tModel", 140, 200, 140);
            this.tSeriNo = Kutu(new TextEdit(), "tSeriNo", 288, 200, 120);
            this.tKontrol = Kutu(new TextEdit(), "tKontrol", 416, 200, 160);
            this.tMiktar = Kutu(new SpinEdit(), "tMiktar", 584, 200, 60);
            this.bParcaEkle = Kutu(new SimpleButton { Text = "Ekle" }, "bParcaEkle", 650, 199, 45);
            this.bParcaSil = Kutu(new SimpleButton { Text = "Sil" }, "bParcaSil", 700, 199, 40);
            this.gParca = new DevExpress.XtraGrid.GridControl();
            this.vParca = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.bKaydet = Kutu(new SimpleButton { Text = "Kaydet" }, "bKaydet", 12, 430, 110, 30);
            this.bYazdir = Kutu(new SimpleButton { Text = "Servis Formu" }, "bYazdir", 130, 430, 110, 30);
            this.bEtiket = Kutu(new SimpleButton { Text = "Parça Etiketi" }, "bEtiket", 248, 430, 110, 30);
            this.bKapat = Kutu(new SimpleButton { Text = "Kapat" }, "bKapat", 630, 430, 110, 30);
            this.tMusteri.Properties.DisplayMember = "Adi";
            this.tMusteri.Properties.ValueMember = "Id";
            this.tKartNo.KeyDown += new KeyEventHandler(this.tKartNo_KeyDown);
            this.bMusteriEkle.Click += new EventHandler(this.bMusteriEkle_Click);
            this.tIslemNo.Properties.ReadOnly = true;
            this.tServisTuru.Properties.Items.AddRange(new object[] { "Ücretli", "Garanti", "Bakım" });
            this.tServisTuru.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tMiktar.Properties.MinValue = 1;
            this.tMiktar.Properties.MaxValue = 1000;
            this.tMiktar.Properties.IsFloatValue = false;
            this.tMiktar.Value = 1;
            this.bParcaEkle.Click += new EventHandler(this.bParcaEkle_Click);
            this.bParcaSil.Click += new EventHandler(this.bParcaSil_Click);
            this.gParca.Location = new System.Drawing.Point(12, 230);
            this.gParca.Size = new System.Drawing.Size(728, 190);
            this.gParca.MainView = this.vParca;
            this.vParca.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "Parça", FieldName = "Aciklama", VisibleIndex = 0, Width = 250 },
                new GridColumn { Caption = "Seri No", FieldName = "SeriNo", VisibleIndex = 1, Width = 120 },
                new GridColumn { Caption = "Kontrol", FieldName = "Kontrol", VisibleIndex = 2, Width = 200 },
                new GridColumn { Caption = "Miktar", FieldName = "Miktar", VisibleIndex = 3, Width = 60 } });
            this.vParca.OptionsBehavior.Editable = false;
            this.vParca.OptionsView.ShowIndicator = false;
            this.bKaydet.Click += new EventHandler(this.bKaydet_Click);
            this.bYazdir.Click += new EventHandler(this.bYazdir_Click);
            this.bEtiket.Click += new EventHandler(this.bEtiket_Click);
            this.bKapat.Click += (s, e) => Close();
            this.Controls.AddRange(new Control[] {
                Etiket("Kart No", 12, 12), this.tKartNo, Etiket("Müşteri", 215, 12), this.tMusteri,
                Etiket("Yeni Müşteri", 12, 42), this.tAdi, Etiket("Mobil", 300, 42), this.tMobil, this.bMusteriEkle,
                Etiket("Belge No", 12, 82), this.tIslemNo, Etiket("Tarih", 215, 82), this.tTarih, Etiket("Servis Türü", 420, 82), this.tServisTuru,
                Etiket("Arıza / Şikayet", 12, 112), this.tAciklama,
                Etiket("Marka", 12, 180), Etiket("Model / Parça", 140, 180), Etiket("Seri No", 288, 180), Etiket("Kontrol / Aksesuar", 416, 180), Etiket("Miktar", 584, 180),
                this.tMarka, this.tModel, this.tSeriNo, this.tKontrol, this.tMiktar, this.bParcaEkle, this.bParcaSil, this.gParca,
                this.bKaydet, this.bYazdir, this.bEtiket, this.bKapat });
            this.ClientSize = new System.Drawing.Size(752, 470);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddSupport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Arıza Kaydı";
            this.Load += new EventHandler(this.AddSupport_Load);
        }

        internal TextEdit tKartNo;
        internal LookUpEdit tMusteri;
        internal TextEdit tAdi;
        internal TextEdit tMobil;
        private SimpleButton bMusteriEkle;
        internal TextEdit tIslemNo;
        internal DateEdit tTarih;
        internal ComboBoxEdit tServisTuru;
        internal MemoEdit tAciklama;
        internal TextEdit tMarka;
        internal TextEdit tModel;
        internal TextEdit tSeriNo;
        internal TextEdit tKontrol;
        internal SpinEdit tMiktar;
        private SimpleButton bParcaEkle;
        private SimpleButton bParcaSil;
        private DevExpress.XtraGrid.GridControl gParca;
        internal DevExpress.XtraGrid.Views.Grid.GridView vParca;
        private SimpleButton bKaydet;
        private SimpleButton bYazdir;
        private SimpleButton bEtiket;
        private SimpleButton bKapat;
    }
}
