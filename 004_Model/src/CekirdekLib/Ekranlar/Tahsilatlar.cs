using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace CekirdekLib.Ekranlar
{
    /// <summary>Splits a collected amount (IslemTutar) over the firm's banks; Veri holds the split.</summary>
    public class Tahsilatlar : DevExpress.XtraEditors.XtraForm
    {
        public double IslemTutar { get; set; }
        public List<Odeme_Yontemi> Veri { get; set; } = new List<Odeme_Yontemi>();
        private readonly DataGridView gBankalar = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Label lToplam = new Label { Dock = DockStyle.Top, Height = 24 };

        public Tahsilatlar()
        {
            Text = "Tahsilatlar";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(420, 300);
            var bTamam = new Button { Text = "Tamam", Dock = DockStyle.Bottom };
            bTamam.Click += (s, e) =>
            {
                gBankalar.EndEdit();
                Veri = gBankalar.Rows.Cast<DataGridViewRow>().Select(r => new Odeme_Yontemi { BankaId = (int)r.Cells[0].Value, Tutar = Uzantilar.ObjectToDouble(r.Cells[2].Value) }).ToList();
                if (Math.Round(Veri.Sum(s => s.Tutar), 2) > Math.Round(IslemTutar, 2))
                    CekirdekLib.Cek.Ekran_Hata_Mesaji("Dağıtılan tutar işlem tutarını aşıyor!", "Uyarı");
                else DialogResult = DialogResult.OK;
            };
            gBankalar.Columns.Add("BankaId", "Id");
            gBankalar.Columns.Add("Adi", "Banka");
            gBankalar.Columns.Add(new DataGridViewTextBoxColumn { Name = "Tutar", HeaderText = "Tutar", ValueType = typeof(double) });
            gBankalar.Columns[0].Visible = false;
            gBankalar.Columns[1].ReadOnly = true;
            Controls.AddRange(new Control[] { gBankalar, lToplam, bTamam });
            Load += (s, e) =>
            {
                lToplam.Text = "İşlem Tutarı: " + IslemTutar.ToString("n2");
                foreach (var b in CekirdekLib.Cek.Get_Banka_Kasa().Where(s => s.ErpKasaId > 0))
                    gBankalar.Rows.Add(b.ErpKasaId, b.Adi, 0.0);
            };
        }
    }
}
