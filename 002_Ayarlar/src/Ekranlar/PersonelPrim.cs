using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static Ayarlar.Ekranlar.Kullanici;

namespace Ayarlar.Ekranlar
{
    /// <summary>Staff of a firm (F{f}_Personel) and their commission over a date range.</summary>
    public class PersonelPrim : DevExpress.XtraEditors.XtraUserControl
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

        public readonly ComboBox tFirma = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220, DisplayMember = "Firma_Adi" };
        public readonly DataGridView gPersonel = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        public readonly DataGridView gPrim = new DataGridView { Dock = DockStyle.Bottom, Height = 220, ReadOnly = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        public readonly DateTimePicker tBaslangic = new DateTimePicker { Width = 120, Format = DateTimePickerFormat.Short, Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1) };
        public readonly DateTimePicker tBitis = new DateTimePicker { Width = 120, Format = DateTimePickerFormat.Short };
        private BindingSource Kaynak = new BindingSource();

        public PersonelPrim()
        {
            var ust = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            ust.Controls.AddRange(new Control[] { new Label { Text = "Firma", AutoSize = true }, tFirma, Dugme("Yeni", bYeni_Click), Dugme("Kaydet", bKaydet_Click), Dugme("Sil", bSil_Click) });
            var alt = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
            alt.Controls.AddRange(new Control[] { new Label { Text = "Prim", AutoSize = true }, tBaslangic, tBitis, Dugme("Prim Hesapla", bPrim_Click) });
            Controls.AddRange(new Control[] { gPersonel, alt, gPrim, ust });
            tFirma.SelectedIndexChanged += (s, e) => Listele();
            Load += (s, e) => tFirma.DataSource = Program.Ceki.Get_Firma();
        }

        private Sys_Firma Firma => tFirma.SelectedItem as Sys_Firma;

        public void Listele()
        {
            if (Firma == null) return;
            gPersonel.DataSource = Kaynak = new BindingSource { DataSource = Program.Ceki.Get_Personel(Firma.Id) };
            if (gPersonel.Columns.Contains("Id")) gPersonel.Columns["Id"].Visible = false;
        }

        public void bYeni_Click(object sender, EventArgs e)
        {
            if (Firma == null) return;
            Kaynak.Add(new Tab_Personel { Id = -1, Personel_Kodu = "", Personel_Adi = "", Durum = true });
            Kaynak.Position = Kaynak.Count - 1;
        }

        public void bKaydet_Click(object sender, EventArgs e)
        {
            if (Firma == null) return;
            gPersonel.EndEdit();
            foreach (var p in ((List<Tab_Personel>)Kaynak.DataSource).Where(s => !string.IsNullOrWhiteSpace(s.Personel_Adi)))
                p.Id = Program.Ceki.Sql_Run(p, "", Firma.Id);
            Listele();
        }

        public void bSil_Click(object sender, EventArgs e)
        {
            if (Firma == null || !(Kaynak.Current is Tab_Personel p)) return;
            if (p.Id > 0 && Program.Ceki.Ekran_Hata_Mesaji(p.Personel_Adi + " silinsin mi?", "Uyarı", DialogResult.Yes) != DialogResult.Yes) return;
            if (p.Id > 0) Program.Ceki.Sql_Run(p, "D", Firma.Id);
            Listele();
        }

        public void bPrim_Click(object sender, EventArgs e)
        {
            if (Firma == null) return;
            CekirdekLib.CekirdekLib.FirmaId = Firma.Id;
            CekirdekLib.CekirdekLib.Donem = Firma.DonemKodu;
            gPrim.DataSource = Program.Ceki.Get_Personel_Prim().Where(s => s.Tarih >= tBaslangic.Value.Date && s.Tarih < tBitis.Value.Date.AddDays(1)).ToList();
        }
    }
}
