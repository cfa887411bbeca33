/*
 * Technician work sheet for one service document. Load reads the document, its customer, the
 * technicians, the units and the saved lines into Hareketler, which the grid shows. Adding or
 * removing a line changes only memory: new lines carry Id -1, removed saved lines wait in Silinen,
 * and the total is recomputed each time. Save first updates the document with the summed total.
 * Only if that succeeds does it delete the removed lines and insert or update the rest, then close
 * with OK. Closing without saving discards every change.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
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
    /// <summary>Technician work sheet of the document Id: work description, technician, status, lines and total.</summary>
    public class SupportPage : XtraForm
    {
        public int Id = -1;
        internal ServisBelge Belge;
        /// <summary>
        /// A BindingList raises ListChanged on Add and Remove, so the grid follows them without
        /// rebinding.
        /// </summary>
        internal BindingList<ServisBelgeHareket> Hareketler = new BindingList<ServisBelgeHareket>();
        /// <summary>
        /// Holds removed lines that already exist in the database (Id &gt; 0); they are deleted on
        /// save, after the document update.
        /// </summary>
        readonly List<ServisBelgeHareket> Silinen = new List<ServisBelgeHareket>();
        // Status texts by DurumId, as GetServiceSQL names them; delivery (7) is set by DeliveryItem.
        static readonly string[] Durumlar = { "Beklemede", "İşleme Alındı", "Parça Bekliyor", "Garantiye Gönderildi", "Harici Servis", "Müşteri Onayı Bekliyor", "İşlem Tamamlandı" };

        public SupportPage()
        {
            InitializeComponent();
            // Bound once here; Hareketler is never replaced, only its contents change, so the
            // binding stays valid.
            gHareket.DataSource = Hareketler;
        }

        private void SupportPage_Load(object sender, EventArgs e)
        {
            Belge = Program.Ceki.Get_Servis_Belge("where Id=" + Id).FirstOrDefault();
            if (Belge == null) { Close(); return; }
            var cari = Program.Ceki.Get_Cari_Kart(CekirdekLib.CekirdekLib.FirmaId, "where Id=" + Belge.CariId).FirstOrDefault();
            lBilgi.Text = Belge.IslemNo + "   " + cari?.Adi + "   " + cari?.Mobil + "\nArıza: " + Belge.Aciklama + "\nParçalar: " + Belge.ParcaAciklama;
            Text = "Servis İşlemleri - " + Belge.IslemNo;
            tIslemAciklama.Text = Belge.IslemAciklama;
            tTeknisyen.Properties.DataSource = Program.Ceki.Get_Kullanici();
            // A job with no technician (0 or below) defaults to the current user.
            tTeknisyen.EditValue = Belge.ServisKullaniciId > 0 ? Belge.ServisKullaniciId : Program.UserId;
            // A DurumId past the list, such as 7 for delivered, leaves no selection, and saving
            // then keeps the stored status.
            tDurum.SelectedIndex = Belge.DurumId < Durumlar.Length ? Belge.DurumId : -1;
            var birimler = Program.Ceki.Get_Birim_Tanimlari();
            // The same list feeds the entry lookup and the grid column's editor, so the grid shows
            // unit names instead of BirimId.
            tBirim.Properties.DataSource = rBirim.DataSource = birimler;
            // Preselects the first unit; null when no units exist.
            tBirim.EditValue = birimler.FirstOrDefault()?.Id;
            foreach (var h in Program.Ceki.Get_Servis_Belge_Hareket("where BelgeId=" + Id)) Hareketler.Add(h);
            Hesapla();
        }

        /// <summary>
        /// Sums Tutar over the current lines; lines of 12.50 and 30 give 42.50, shown with two
        /// decimals.
        /// </summary>
        internal double Toplam => Hareketler.Sum(s => s.Tutar);
        void Hesapla() => tToplam.Text = Toplam.ToString("n2");

        private void bEkle_Click(object sender, EventArgs e)
        {
            // A blank description adds nothing.
            if (tSatir.Text.Trim() == "") return;
            // A missing unit or technician selection is stored as -1; the spin values are
            // converted from decimal to double.
            var h = new ServisBelgeHareket { Id = -1, BelgeId = Id, CariId = Belge.CariId, Aciklama = tSatir.Text.Trim(), BirimId = tBirim.EditValue is int b ? b : -1,
                ServisKullaniciId = tTeknisyen.EditValue is int k ? k : -1, Miktar = (double)tMiktar.Value, BirimFiyati = (double)tFiyat.Value };
            // Rounds to two decimals, for example 3 × 0.333 = 0.999 gives 1.00.
            h.Tutar = Math.Round(h.Miktar * h.BirimFiyati, 2);
            Hareketler.Add(h);
            Hesapla();
            // Resets the entry for the next line, while the unit and technician selections stay.
            tSatir.Text = "";
            tMiktar.Value = 1;
            tFiyat.Value = 0;
        }

        private void bSil_Click(object sender, EventArgs e)
        {
            if (!(vHareket.GetFocusedRow() is ServisBelgeHareket h)) return;
            Hareketler.Remove(h);
            // Only saved lines need a database delete; a line added since load simply disappears.
            if (h.Id > 0) Silinen.Add(h);
            Hesapla();
        }

        /// <summary>Writes the document with the lines' total, then the lines.</summary>
        private void bKaydet_Click(object sender, EventArgs e)
        {
            Belge.IslemAciklama = tIslemAciklama.Text;
            Belge.ServisKullaniciId = tTeknisyen.EditValue is int k ? k : -1;
            // With no status selected, the stored DurumId is kept, so a delivered job stays
            // delivered.
            if (tDurum.SelectedIndex >= 0) Belge.DurumId = tDurum.SelectedIndex;
            Belge.Toplam = Toplam;
            // A non-positive result writes nothing else and keeps the form open, with Silinen
            // intact for another try.
            if (Program.Ceki.Sql_Run(Belge, "U") <= 0) return;
            foreach (var h in Silinen) Program.Ceki.Sql_Run(h, "D");
            Silinen.Clear();
            foreach (var h in Hareketler)
            {
                h.BelgeId = Id;
                // The result becomes the line's Id, so a positive result makes a later save of
                // this line use update instead of insert.
                h.Id = Program.Ceki.Sql_Run(h, h.Id > 0 ? "U" : "I");
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// The line grid is read-only, so lines change only through Ekle and Sil; the loop after
        /// the columns gives n2 format to every column from the third on (quantity, price, amount).
        /// </summary>
        private void InitializeComponent()
        {
            this.lBilgi = new LabelControl { Location = new System.Drawing.Point(12, 12), AutoSizeMode = LabelAutoSizeMode.None, Size = new System.Drawing.Size(728, 50) };
            this.tIslemAciklama = Kutu(new MemoEdit(), "tIslemAciklama", 110, 70, 630, 60);
            this.tTeknisyen = Kutu(new LookUpEdit(), "tTeknisyen", 110, 140, 200);
            this.tDurum = Kutu(new ComboBoxEdit(), "tDurum", 400, 140, 200);
            this.tSatir = Kutu(new TextEdit(), "tSatir", 12, 195, 300);
            this.tBirim = Kutu(new LookUpEdit(), "tBirim", 320, 195, 90);
            this.tMiktar = Kutu(new SpinEdit(), "tMiktar", 418, 195, 80);
            this.tFiyat = Kutu(new SpinEdit(), "tFiyat", 506, 195, 110);
            this.bEkle = Kutu(new SimpleButton { Text = "Ekle" }, "bEkle", 624, 194, 55);
            this.bSil = Kutu(new SimpleButton { Text = "Sil" }, "bSil", 685, 194, 55);
            this.gHareket = new DevExpress.XtraGrid.GridControl();
            this.vHareket = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rBirim = new RepositoryItemLookUpEdit { DisplayMember = "BirimAdi", ValueMember = "Id" };
            this.tToplam = Kutu(new TextEdit(), "tToplam", 600, 420, 140);
            this.bKaydet = Kutu(new SimpleButton { Text = "Kaydet" }, "bKaydet", 12, 455, 110, 30);
            this.bKapat = Kutu(new SimpleButton { Text = "Kapat" }, "bKapat", 630, 455, 110, 30);
            this.tTeknisyen.Properties.DisplayMember = "KullaniciKodu";
            this.tTeknisyen.Properties.ValueMember = "Id";
            this.tDurum.Properties.Items.AddRange(Durumlar);
            this.tDurum.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tBirim.Properties.DisplayMember = "BirimAdi";
            this.tBirim.Properties.ValueMember = "Id";
            this.tMiktar.Properties.MaxValue = 100000;
            this.tMiktar.Properties.MinValue = 0;
            this.tMiktar.Value = 1;
            this.tFiyat.Properties.MaxValue = 10000000;
            this.tFiyat.Properties.DisplayFormat.FormatString = "n2";
            this.bEkle.Click += new EventHandler(this.bEkle_Click);
            this.bSil.Click += new EventHandler(this.bSil_Click);
            this.gHareket.Location = new System.Drawing.Point(12, 225);
            this.gHareket.Size = new System.Drawing.Size(728, 190);
            this.gHareket.MainView = this.vHareket;
            this.vHareket.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "İşlem / Malzeme", FieldName = "Aciklama", VisibleIndex = 0, Width = 300 },
                new GridColumn { Caption = "Birim", FieldName = "BirimId", VisibleIndex = 1, Width = 80, ColumnEdit = this.rBirim },
                new GridColumn { Caption = "Miktar", FieldName = "Miktar", VisibleIndex = 2, Width = 80 },
                new GridColumn { Caption = "Birim Fiyatı", FieldName = "BirimFiyati", VisibleIndex = 3, Width = 110 },
                new GridColumn { Caption = "Tutar", FieldName = "Tutar", VisibleIndex = 4, Width = 110 } });
            foreach (var c in this.vHareket.Columns.Skip(2)) { c.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric; c.DisplayFormat.FormatString = "n2"; }
            this.vHareket.OptionsBehavior.Editable = false;
            this.vHareket.OptionsView.ShowIndicator = false;
            this.tToplam.Properties.ReadOnly = true;
            this.bKaydet.Click += new EventHandler(this.bKaydet_Click);
            this.bKapat.Click += (s, e) => Close();
            this.Controls.AddRange(new Control[] {
                this.lBilgi, Etiket("Yapılan İşlem", 12, 70), this.tIslemAciklama,
                Etiket("Teknisyen", 12, 140), this.tTeknisyen, Etiket("Durum", 340, 140), this.tDurum,
                Etiket("İşlem / Malzeme", 12, 175), Etiket("Birim", 320, 175), Etiket("Miktar", 418, 175), Etiket("Birim Fiyatı", 506, 175),
                this.tSatir, this.tBirim, this.tMiktar, this.tFiyat, this.bEkle, this.bSil, this.gHareket,
                Etiket("Toplam", 540, 420), this.tToplam, this.bKaydet, this.bKapat });
            this.ClientSize = new System.Drawing.Size(752, 495);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "SupportPage";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Servis İşlemleri";
            this.Load += new EventHandler(this.SupportPage_Load);
        }

        private LabelControl lBilgi;
        internal MemoEdit tIslemAciklama;
        internal LookUpEdit tTeknisyen;
        internal ComboBoxEdit tDurum;
        internal TextEdit tSatir;
        internal LookUpEdit tBirim;
        internal SpinEdit tMiktar;
        internal SpinEdit tFiyat;
        private SimpleButton bEkle;
        private SimpleButton bSil;
        private DevExpress.XtraGrid.GridControl gHareket;
        internal DevExpress.XtraGrid.Views.Grid.GridView vHareket;
        private RepositoryItemLookUpEdit rBirim;
        internal TextEdit tToplam;
        private SimpleButton bKaydet;
        private SimpleButton bKapat;
    }
}
