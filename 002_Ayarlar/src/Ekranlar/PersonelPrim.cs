/*
 * Manages a firm's staff list and shows their commission rows for a date range. The firm lookup is
 * filled on load with the first firm preselected, and each change of the lookup reloads the staff
 * grid through Listele. Yeni, Kaydet and Sil follow the list-then-reload pattern and pass the firm
 * Id to Sql_Run. Prim Hesapla sets the shared static firm and period, fetches every commission row
 * and keeps those inside the chosen dates. Every action returns early while no firm is selected.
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
    /// <summary>Staff of a firm (F{f}_Personel) and their commission over a date range.</summary>
    public class PersonelPrim : XtraUserControl
    {
        private static PersonelPrim _aktiflik;
        public static PersonelPrim Aktiflik
        {
            get
            {
                if (_aktiflik == null)
                    _aktiflik = new PersonelPrim();
                return _aktiflik;
            }
        }

        private List<Tab_Personel> Personeller = new List<Tab_Personel>();

        public PersonelPrim()
        {
            InitializeComponent();
            // Defaults the range to the first day of the current month through today.
            tBaslangic.DateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            tBitis.DateTime = DateTime.Today;
        }

        private void PersonelPrim_Load(object sender, EventArgs e)
        {
            var firmalar = Program.Ceki.Get_Firma();
            tFirma.Properties.DataSource = firmalar;
            // Yields null when there are no firms, which leaves Firma null and turns every button
            // into a no-op.
            tFirma.EditValue = firmalar.FirstOrDefault()?.Id;
        }

        private Sys_Firma Firma => tFirma.GetSelectedDataRow() as Sys_Firma;

        public void Listele()
        {
            if (Firma == null) return;
            gControl.DataSource = Personeller = Program.Ceki.Get_Personel(Firma.Id);
        }

        public void bYeni_Click(object sender, EventArgs e)
        {
            if (Firma == null) return;
            Personeller.Add(new Tab_Personel { Id = -1, Personel_Kodu = "", Personel_Adi = "", Durum = true });
            // The list is a plain List: the grid shows the new row once it is refreshed.
            gView.RefreshData();
            gView.MoveLast();
        }

        public void bKaydet_Click(object sender, EventArgs e)
        {
            if (Firma == null) return;
            gView.CloseEditor();
            // Only rows with a name are sent. Nameless new rows disappear on the reload that
            // follows.
            foreach (var p in Personeller.Where(s => !string.IsNullOrWhiteSpace(s.Personel_Adi)))
                p.Id = Program.Ceki.Sql_Run(p, "", Firma.Id);
            Listele();
        }

        public void bSil_Click(object sender, EventArgs e)
        {
            if (Firma == null || !(gView.GetFocusedRow() is Tab_Personel p)) return;
            if (p.Id > 0 && Program.Ceki.Ekran_Hata_Mesaji(p.Personel_Adi + " silinsin mi?", "Uyarı", DialogResult.Yes) != DialogResult.Yes) return;
            if (p.Id > 0) Program.Ceki.Sql_Run(p, "D", Firma.Id);
            Listele();
        }

        public void bPrim_Click(object sender, EventArgs e)
        {
            if (Firma == null) return;
            // Get_Personel_Prim takes no firm argument, so the firm and period are set first on
            // the shared static fields. They stay changed after this handler returns.
            CekirdekLib.CekirdekLib.FirmaId = Firma.Id;
            CekirdekLib.CekirdekLib.Donem = Firma.DonemKodu;
            // The range is half-open and the dates are filtered in memory after the fetch. For
            // example, start 1 and end 15 keep rows from day 1 00:00 up to, but not including, day
            // 16 00:00, so a row at 18:30 on day 15 is included.
            gControlPrim.DataSource = Program.Ceki.Get_Personel_Prim().Where(s => s.Tarih >= tBaslangic.DateTime.Date && s.Tarih < tBitis.DateTime.Date.AddDays(1)).ToList();
        }

        private void InitializeComponent()
        {
            this.lFirma = Etiket("lFirma", "Firma", 12, 15);
            this.tFirma = Kutu(new LookUpEdit(), "tFirma", 60, 15, 220);
            this.bYeni = Kutu(new SimpleButton { Text = "Yeni" }, "bYeni", 300, 12, 100, 28);
            this.bKaydet = Kutu(new SimpleButton { Text = "Kaydet" }, "bKaydet", 406, 12, 100, 28);
            this.bSil = Kutu(new SimpleButton { Text = "Sil" }, "bSil", 512, 12, 100, 28);
            this.gControl = Kutu(new DevExpress.XtraGrid.GridControl(), "gControl", 12, 48, 664, 240);
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lPrim = Etiket("lPrim", "Prim", 12, 303);
            this.tBaslangic = Kutu(new DateEdit(), "tBaslangic", 60, 303, 120);
            this.tBitis = Kutu(new DateEdit(), "tBitis", 188, 303, 120);
            this.bPrim = Kutu(new SimpleButton { Text = "Prim Hesapla" }, "bPrim", 316, 300, 120, 28);
            this.gControlPrim = Kutu(new DevExpress.XtraGrid.GridControl(), "gControlPrim", 12, 336, 664, 220);
            this.gViewPrim = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.tFirma.Properties.DisplayMember = "Firma_Adi";
            this.tFirma.Properties.ValueMember = "Id";
            this.tFirma.EditValueChanged += (s, e) => Listele();
            this.bYeni.Click += new EventHandler(this.bYeni_Click);
            this.bKaydet.Click += new EventHandler(this.bKaydet_Click);
            this.bSil.Click += new EventHandler(this.bSil_Click);
            this.bPrim.Click += new EventHandler(this.bPrim_Click);
            this.gControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gControl.MainView = this.gView;
            this.gView.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "Personel Kodu", FieldName = "Personel_Kodu", VisibleIndex = 0, Width = 150 },
                new GridColumn { Caption = "Personel Adı", FieldName = "Personel_Adi", VisibleIndex = 1, Width = 250 },
                new GridColumn { Caption = "Prim %", FieldName = "Prim", VisibleIndex = 2, Width = 100 },
                new GridColumn { Caption = "Aktif", FieldName = "Durum", VisibleIndex = 3, Width = 60 } });
            this.gView.OptionsView.ShowGroupPanel = false;
            this.gView.OptionsView.ShowIndicator = false;
            foreach (var k in new[] { this.lPrim, (Control)this.tBaslangic, this.tBitis, this.bPrim })
                k.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.gControlPrim.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gControlPrim.MainView = this.gViewPrim;
            this.gViewPrim.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "Tarih", FieldName = "Tarih", VisibleIndex = 0, Width = 90 },
                new GridColumn { Caption = "Personel Kodu", FieldName = "Personel_Kodu", VisibleIndex = 1, Width = 110 },
                new GridColumn { Caption = "Personel Adı", FieldName = "Personel_Adi", VisibleIndex = 2, Width = 200 },
                new GridColumn { Caption = "G/Ç", FieldName = "GC_Kodu", VisibleIndex = 3, Width = 50 },
                new GridColumn { Caption = "Tutar", FieldName = "Tutar", VisibleIndex = 4, Width = 100 },
                new GridColumn { Caption = "Prim Tutarı", FieldName = "Prim_Tutar", VisibleIndex = 5, Width = 100 } });
            this.gViewPrim.Columns[0].DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gViewPrim.Columns[0].DisplayFormat.FormatString = "d";
            foreach (var c in new[] { this.gView.Columns[2], this.gViewPrim.Columns[4], this.gViewPrim.Columns[5] })
            {
                c.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                c.DisplayFormat.FormatString = "n2";
            }
            this.gViewPrim.OptionsBehavior.Editable = false;
            this.gViewPrim.OptionsView.ShowGroupPanel = false;
            this.gViewPrim.OptionsView.ShowIndicator = false;
            this.Size = new System.Drawing.Size(688, 568);
            this.Controls.AddRange(new Control[] { this.lFirma, this.tFirma, this.bYeni, this.bKaydet, this.bSil, this.gControl,
                this.lPrim, this.tBaslangic, this.tBitis, this.bPrim, this.gControlPrim });
            this.Name = "PersonelPrim";
            this.Load += new EventHandler(this.PersonelPrim_Load);
        }

        private LabelControl lFirma;
        internal LookUpEdit tFirma;
        private SimpleButton bYeni;
        private SimpleButton bKaydet;
        private SimpleButton bSil;
        private DevExpress.XtraGrid.GridControl gControl;
        internal DevExpress.XtraGrid.Views.Grid.GridView gView;
        private LabelControl lPrim;
        internal DateEdit tBaslangic;
        internal DateEdit tBitis;
        private SimpleButton bPrim;
        internal DevExpress.XtraGrid.GridControl gControlPrim;
        private DevExpress.XtraGrid.Views.Grid.GridView gViewPrim;
    }
}
