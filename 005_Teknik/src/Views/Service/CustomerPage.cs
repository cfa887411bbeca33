/*
 * Shows one customer's contact details, service jobs and sent messages, with the customer picked
 * from a lookup of the firm's customer cards. Load fills the lookup. Setting the lookup's value
 * raises EditValueChanged, which stores the Id and calls Yukle, so a preset Id reaches Yukle
 * through the lookup. With no Id, Load calls Yukle directly with -1, which leaves the card blank
 * and the grids empty. The refresh button and a return from a job's work sheet call Yukle again,
 * and it reloads everything from Program.Ceki.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace Teknik.Views.Service
{
    /// <summary>Customer card: the customer Id (or the one picked here), their service jobs and sent messages.</summary>
    public class CustomerPage : XtraForm
    {
        /// <summary>
        /// The customer to show. Set it before the form loads to preselect that customer; the
        /// lookup overwrites it on every change, and -1 means none.
        /// </summary>
        public int Id = -1;
        /// <summary>
        /// Isler and Mesajlar are replaced, not cleared, on each Yukle, and the new lists are
        /// rebound to the grids.
        /// </summary>
        internal List<ServiceList> Isler = new List<ServiceList>();
        internal List<ServisGidenMesajlar> Mesajlar = new List<ServisGidenMesajlar>();

        public CustomerPage()
        {
            InitializeComponent();
        }

        private void CustomerPage_Load(object sender, EventArgs e)
        {
            tMusteri.Properties.DataSource = Program.Ceki.Get_Cari_Kart(CekirdekLib.CekirdekLib.FirmaId);
            // With Id > 0 the assignment fires tMusteri_EditValueChanged, which calls Yukle;
            // otherwise Yukle runs once with -1.
            if (Id > 0) tMusteri.EditValue = Id; else Yukle();
        }

        private void tMusteri_EditValueChanged(object sender, EventArgs e)
        {
            // A cleared or non-int value becomes -1, so Yukle blanks the page instead of showing
            // the previous customer.
            Id = tMusteri.EditValue is int i ? i : -1;
            Yukle();
        }

        /// <summary>Fills the card, the jobs of every status and the messages of the customer Id.</summary>
        internal void Yukle()
        {
            var c = Program.Ceki.Get_Cari_Kart(CekirdekLib.CekirdekLib.FirmaId, "where Id=" + Id).FirstOrDefault();
            // Every card of the firm is fetched and filtered here in memory; two matching cards
            // with codes A1 and B2 give "A1, B2".
            string kart = string.Join(", ", Program.Ceki.Get_MusteriKarti(CekirdekLib.CekirdekLib.FirmaId).Where(s => s.CariId == Id).Select(s => s.Kodu));
            lKart.Text = c == null ? "" : "Kodu: " + c.Kodu + "   Kart No: " + kart + "\nCep: " + c.Mobil + "   Telefon: " + c.Telefon + "   E-posta: " + c.Eposta + "\nAdres: " + c.Adresi + " " + c.Ilce + " " + c.Il;
            // Only a positive Id queries; otherwise empty lists are bound so both grids clear.
            Isler = Id > 0 ? Program.Ceki.GetServiceSQL(0, 10, Id) : new List<ServiceList>();
            Mesajlar = Id > 0 ? Program.Ceki.Get_Servis_Giden_Mesajlar("where CariId=" + Id) : new List<ServisGidenMesajlar>();
            gIsler.DataSource = Isler;
            gMesajlar.DataSource = Mesajlar;
        }

        private void vIsler_DoubleClick(object sender, EventArgs e)
        {
            // Yukle runs after GetSupportPage returns, so the grid reloads after the work sheet.
            if (vIsler.GetFocusedRow() is ServiceList s) { Program.Base.GetSupportPage(s.Id); Yukle(); }
        }

        /// <summary>
        /// Passing a format string such as "n2" also switches the column to numeric display;
        /// without one the value shows unformatted.
        /// </summary>
        static GridColumn Kolon(string baslik, string alan, int sira, int en, string bicim = null)
        {
            var c = new GridColumn { Caption = baslik, FieldName = alan, VisibleIndex = sira, Width = en };
            if (bicim != null) { c.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric; c.DisplayFormat.FormatString = bicim; }
            return c;
        }

        private void InitializeComponent()
        {
            this.tMusteri = Kutu(new LookUpEdit(), "tMusteri", 90, 12, 300);
            this.bYenile = Kutu(new SimpleButton { Text = "Yenile" }, "bYenile", 400, 11, 80, 24);
            this.lKart = new LabelControl { Location = new System.Drawing.Point(12, 45), AutoSizeMode = LabelAutoSizeMode.None, Size = new System.Drawing.Size(900, 52) };
            this.gIsler = new DevExpress.XtraGrid.GridControl();
            this.vIsler = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gMesajlar = new DevExpress.XtraGrid.GridControl();
            this.vMesajlar = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tMusteri.Properties.DisplayMember = "Adi";
            this.tMusteri.Properties.ValueMember = "Id";
            this.tMusteri.EditValueChanged += new EventHandler(this.tMusteri_EditValueChanged);
            this.bYenile.Click += (s, e) => Yukle();
            this.gIsler.Location = new System.Drawing.Point(12, 125);
            this.gIsler.Size = new System.Drawing.Size(900, 200);
            this.gIsler.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gIsler.MainView = this.vIsler;
            this.vIsler.Columns.AddRange(new GridColumn[] { Kolon("İşlem Kayıt Tarihi", "Tarih", 0, 130), Kolon("Belge No", "IslemNo", 1, 90), Kolon("Arıza", "Aciklama", 2, 200),
                Kolon("Parça Bilgisi", "ParcaAciklama", 3, 200), Kolon("Durum", "Durum", 4, 130), Kolon("İşlem Ücreti", "Toplam", 5, 100, "n2") });
            this.vIsler.OptionsBehavior.Editable = false;
            this.vIsler.OptionsView.ShowIndicator = false;
            this.vIsler.DoubleClick += new EventHandler(this.vIsler_DoubleClick);
            this.gMesajlar.Location = new System.Drawing.Point(12, 355);
            this.gMesajlar.Size = new System.Drawing.Size(900, 140);
            this.gMesajlar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gMesajlar.MainView = this.vMesajlar;
            this.vMesajlar.Columns.AddRange(new GridColumn[] { Kolon("Tarih", "MesajTarihi", 0, 130), Kolon("Mesaj", "Mesaj", 1, 650), Kolon("Gönderildi", "Gonderildi", 2, 80) });
            this.vMesajlar.OptionsBehavior.Editable = false;
            this.vMesajlar.OptionsView.ShowIndicator = false;
            // The size comes before the controls so that the anchored grids keep their sizes.
            this.ClientSize = new System.Drawing.Size(924, 507);
            this.Controls.AddRange(new Control[] { Etiket("Müşteri", 12, 12), this.tMusteri, this.bYenile, this.lKart,
                Etiket("Servis İşlemleri", 12, 105), this.gIsler, Etiket("Gönderilen Mesajlar", 12, 335), this.gMesajlar });
            this.Name = "CustomerPage";
            this.Text = "Müşteri Kartı";
            this.Load += new EventHandler(this.CustomerPage_Load);
        }

        internal LookUpEdit tMusteri;
        private SimpleButton bYenile;
        internal LabelControl lKart;
        private DevExpress.XtraGrid.GridControl gIsler;
        internal DevExpress.XtraGrid.Views.Grid.GridView vIsler;
        private DevExpress.XtraGrid.GridControl gMesajlar;
        internal DevExpress.XtraGrid.Views.Grid.GridView vMesajlar;
    }
}
