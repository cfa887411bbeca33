using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static CekirdekLib.Ekranlar.Yerlesim;

namespace CekirdekLib.Ekranlar
{
    /// <summary>Splits a collected amount (IslemTutar) over the firm's banks; Veri holds the split.</summary>
    public class Tahsilatlar : XtraForm
    {
        public double IslemTutar { get; set; }
        public List<Odeme_Yontemi> Veri { get; set; } = new List<Odeme_Yontemi>();

        public Tahsilatlar()
        {
            InitializeComponent();
        }

        private void Tahsilatlar_Load(object sender, EventArgs e)
        {
            lIslemTutar.Text = "İşlem Tutarı: " + IslemTutar.ToString("n2");
            var bankalar = CekirdekLib.Cek.Get_Banka_Kasa().Where(s => s.Banka > 0).ToList();
            rBanka.DataSource = bankalar;
            // Veri is replaced on every load with one zero-amount row per bank whose Banka is
            // above zero, so any list set before showing is discarded.
            gControl.DataSource = Veri = bankalar.Select(b => new Odeme_Yontemi { BankaId = b.Banka, Tutar = 0 }).ToList();
        }

        private void bTamam_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value is counted in the sum below.
            gView.CloseEditor();
            // Both sides are rounded to two places so floating-point noise does not reject an
            // exact split; a total below IslemTutar is accepted.
            if (Math.Round(Veri.Sum(s => s.Tutar), 2) > Math.Round(IslemTutar, 2))
                CekirdekLib.Cek.Ekran_Hata_Mesaji("Dağıtılan tutar işlem tutarını aşıyor!", "Uyarı");
            else DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lIslemTutar = Etiket("lIslemTutar", "", 12, 12);
            this.gControl = Kutu(new DevExpress.XtraGrid.GridControl(), "gControl", 12, 40, 396, 210);
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rBanka = new RepositoryItemLookUpEdit { DisplayMember = "Adi", ValueMember = "Banka" };
            this.bTamam = Kutu(new SimpleButton { Text = "Tamam" }, "bTamam", 298, 260, 110, 30);
            this.gControl.MainView = this.gView;
            this.gView.Columns.AddRange(new GridColumn[] {
                new GridColumn { Caption = "Banka", FieldName = "BankaId", VisibleIndex = 0, Width = 250, ColumnEdit = this.rBanka },
                new GridColumn { Caption = "Tutar", FieldName = "Tutar", VisibleIndex = 1, Width = 120 } });
            this.gView.Columns[0].OptionsColumn.AllowEdit = false;
            this.gView.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gView.Columns[1].DisplayFormat.FormatString = "n2";
            this.gView.OptionsView.ShowGroupPanel = false;
            this.gView.OptionsView.ShowIndicator = false;
            this.bTamam.Click += new EventHandler(this.bTamam_Click);
            this.Controls.AddRange(new Control[] { this.lIslemTutar, this.gControl, this.bTamam });
            this.ClientSize = new System.Drawing.Size(420, 302);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Tahsilatlar";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tahsilatlar";
            this.Load += new EventHandler(this.Tahsilatlar_Load);
        }

        private LabelControl lIslemTutar;
        private DevExpress.XtraGrid.GridControl gControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gView;
        private RepositoryItemLookUpEdit rBanka;
        private SimpleButton bTamam;
    }
}
