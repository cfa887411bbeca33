/*
 * A user control that lists firms in a grid bound to the shared Veri list and shows the focused
 * firm's details and its periods on the right. Context-menu handlers create, edit and delete firms
 * and periods by calling Program.Ceki for records and Program.Sql for building, altering and
 * dropping tables and views. After each change, the screen reloads through VeriGuncelle or
 * SecilenFirmaGoruntule.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

using Ayarlar.Fonksiyon;

namespace Ayarlar.Ekranlar
{
    public partial class Firma : DevExpress.XtraEditors.XtraUserControl
    {
        private static Firma _aktiflik;
        /// <summary>
        /// The first read creates one Firma and later reads return that same instance, so its Veri
        /// list and grid state carry over between uses.
        /// </summary>
        public static Firma Aktiflik
        {
            get
            {
                if (_aktiflik == null)
                    _aktiflik = new Firma();
                return _aktiflik;
            }
        }
        /// <summary>
        /// The grid is bound to this exact list instance in the constructor, so reloads must refill
        /// it in place rather than assign a new list.
        /// </summary>
        public List<Model.Sys_Firma> Veri = new List<Model.Sys_Firma>();
        public Firma()
        {
            InitializeComponent();
            gControl.DataSource = Veri;
        }

        private void Firma_Load(object sender, EventArgs e)
        {
            VeriGuncelle();
        }
        /// <summary>
        /// Clears and refills Veri from Get_Firma(""), then calls RefreshData because a plain List
        /// raises no change events for the grid. It then shows the first firm. When no firms come
        /// back, the detail boxes and the period grid keep their earlier contents.
        /// </summary>
        public void VeriGuncelle()
        {
            Veri.Clear();
            Veri.AddRange(Program.Ceki.Get_Firma(""));
            gView.RefreshData();
            if (Veri.Count > 0)
                SecilenFirmaGoruntule(Veri.First().Id);
        }
        /// <summary>
        /// Ids of zero or less are ignored. Otherwise it finds the firm in Veri, fills the
        /// read-only boxes and rebinds the period grid to a fresh Get_Donem query. Period handlers
        /// call this to reload after a change.
        /// </summary>
        public void SecilenFirmaGoruntule(int Id)
        {
            if (Id > 0)
            {
                Model.Sys_Firma d = Veri.FirstOrDefault(s => s.Id == Id);
                tKodu.Text = d.Firma_Kodu;
                tAdi.Text = d.Firma_Adi;
                tVergiDairesi.Text = d.Vergi_Dairesi;
                tVergiNo.Text = d.Vergi_No;
                tAdres.Text = d.Adresi;
                tTelefon.Text = d.Telefon;
                gControlDonem.DataSource = Program.Ceki.Get_Donem(Id);
            }
        }

        private void bYeniFirma_Click(object sender, EventArgs e)
        {
            FirmaEkle frm = new FirmaEkle();
            if(frm.ShowDialog() == DialogResult.OK)
                VeriGuncelle();

        }

        private void bFirmaDuzenle_Click(object sender, EventArgs e)
        {
            // A null Id cell means no row is focused and becomes -1; otherwise the value is parsed
            // from its text. The handlers below use the same pattern.
            int Id = gView.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gView.GetFocusedRowCellValue("Id").ToString());
            if(Id > 0)
            {
                FirmaEkle frm = new FirmaEkle();
                frm.Id = Id;
                if (frm.ShowDialog() == DialogResult.OK)
                    VeriGuncelle();
            }            
        }

        /// <summary>
        /// Keeps the detail panel and the period grid following the focused firm row.
        /// </summary>
        private void gView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            int Id = gView.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gView.GetFocusedRowCellValue("Id").ToString());
            if (Id > 0)
                SecilenFirmaGoruntule(Id);
        }

        /// <summary>
        /// The period record is inserted first (Id -1, mode "I"). Then its table list is built, the
        /// tables are created and the views are set, all keyed by firm id and period name. Finally
        /// the firm is reloaded so the new period appears.
        /// </summary>
        private void bDonemEkle_Click(object sender, EventArgs e)
        {
            int FId = gView.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gView.GetFocusedRowCellValue("Id").ToString());
            Donem frm = new Donem();
            frm.FirmaId = FId;
            // -1 marks "no focused row"; no period is asked for then.
            if (FId > 0 && frm.ShowDialog() == DialogResult.OK)
            {
                // An empty period name skips every step, so no record and no tables are created.
                if (frm.DonemAdi != "")
                {
                    Program.Ceki.Sql_Run(new Model.Sys_Donem { Id = -1, DonemAdi = frm.DonemAdi, DonemKodu = frm.DonemAdi, FirmaId = FId },"I",-1 , "");
                    List<Tablo> lst = Program.Sql.Set_Donem_Tablosu(FId,frm.DonemAdi);
                    Program.Sql.Olustur_Tablo(lst);
                    Program.Sql.Set_Views(FId,frm.DonemAdi);
                    SecilenFirmaGoruntule(FId);
                }
            }
        }

        /// <summary>
        /// Needs both a focused firm and a focused period.
        /// </summary>
        private void bAktifDonem_Click(object sender, EventArgs e)
        {
            int Id = gView.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gView.GetFocusedRowCellValue("Id").ToString());
            int DId = gViewDonem.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gViewDonem.GetFocusedRowCellValue("Id").ToString());
            if(Id > 0 && DId > 0)
            {
                Model.Sys_Firma fr = Veri.FirstOrDefault(s => s.Id == Id);
                if(fr != null)
                {
                    // The firm object in Veri is changed directly before the "U" update, so the
                    // in-memory list already holds the new active period.
                    fr.AktifDonem = DId;
                    Program.Ceki.Sql_Run(fr, "U", -1, "");
                    SecilenFirmaGoruntule(Id);
                }
            }
        }

        /// <summary>
        /// Tables are found by period name, not by period id. Set_Tablo_Duzenle updates the
        /// existing tables to match the definitions from Set_Donem_Tablosu, and the views are then
        /// set again.
        /// </summary>
        private void bDonemDuzenle_Click(object sender, EventArgs e)
        {
            int FId = gView.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gView.GetFocusedRowCellValue("Id").ToString());
            string dAdi = gViewDonem.GetFocusedRowCellValue("DonemAdi") == null ? "" : gViewDonem.GetFocusedRowCellValue("DonemAdi").ToString();
            if (FId > 0 && dAdi != "")
            {
                List<Tablo> lst = Program.Sql.Set_Donem_Tablosu(FId, dAdi);
                Program.Sql.Set_Tablo_Duzenle(lst);
                Program.Sql.Set_Views(FId,dAdi);
                Program.Ceki.Ekran_Hata_Mesaji("Dönem Tabloları başarı ile güncellendi", "İşlem Tamam", DialogResult.OK);
            }            
        }

        /// <summary>
        /// Same as period editing, but it uses the firm-level table list from Set_Firma_Tablosu.
        /// </summary>
        private void bFirmaTabloGuncelle_Click(object sender, EventArgs e)
        {
            int Id = gView.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gView.GetFocusedRowCellValue("Id").ToString());
            if (Id > 0)
            {
                List<Tablo> lst = Program.Sql.Set_Firma_Tablosu(Id);
                Program.Sql.Set_Tablo_Duzenle(lst);
                Program.Ceki.Ekran_Hata_Mesaji("Firma Tabloları başarı ile güncellendi", "İşlem Tamam", DialogResult.OK);
            }
        }

        private void bDonemSil_Click(object sender, EventArgs e)
        {
            int FId = gView.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gView.GetFocusedRowCellValue("Id").ToString());
            int DId = gViewDonem.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gViewDonem.GetFocusedRowCellValue("Id").ToString());
            string dAdi = gViewDonem.GetFocusedRowCellValue("DonemAdi") == null ? "" : gViewDonem.GetFocusedRowCellValue("DonemAdi").ToString();
            if (FId > 0 && dAdi != "")
            {
                // Only a Yes answer goes on.
                DialogResult sonuc = Program.Ceki.Ekran_Hata_Mesaji("Bu işlem dönemle tablolarını kalıcı olarak silecektir! Daha önce aldığınız bir yedek yoksa geri getirilemez! bu işlemi yapmak istediğinizden eminmisiniz?", "UYARI!!!", DialogResult.Yes);
                if (sonuc == DialogResult.Yes)
                {
                    List<Tablo> lst = Program.Sql.Set_Donem_Tablosu(FId, dAdi);
                    // The list can hold several entries with the same TABLO_NAME. Grouping makes
                    // each name get a single DROP.
                    var results = lst.GroupBy(s => s.TABLO_NAME);
                    foreach (var item in results)
                    {
                        // Tables that Get_Tablo does not find are skipped, so tables already gone
                        // do not stop the loop.
                        Tablo t = Program.Sql.Get_Tablo(item.First().TABLO_NAME).FirstOrDefault();
                        if (t != null)
                        {
                            SqlCommand cmd = new SqlCommand("DROP TABLE " + item.First().TABLO_NAME, Program.Sql.Baglan(""));
                            cmd.ExecuteNonQuery();
                        }
                    }
                    // The period record is deleted only after its tables are dropped. The grid is
                    // then reloaded for the same firm.
                    Program.Ceki.Sql_Run(new Model.Sys_Donem { Id = DId }, "D", -1, "");
                    Program.Ceki.Ekran_Hata_Mesaji("Tablolar başarı ile kaldırıldı.", "İşlem Tamam", DialogResult.OK);
                    SecilenFirmaGoruntule(FId);
                }
            }
        }

        /// <summary>
        /// Deletes in this order: for each period, its tables and then its record; next the
        /// firm-level tables; and last the firm record. VeriGuncelle then refreshes the list.
        /// </summary>
        private void bFirmaSil_Click(object sender, EventArgs e)
        {
            int Id = gView.GetFocusedRowCellValue("Id") == null ? -1 : int.Parse(gView.GetFocusedRowCellValue("Id").ToString());
            if(Id > 0)
            {
                DialogResult sonuc = Program.Ceki.Ekran_Hata_Mesaji("Bu işlem bütün firma tablolarını kalıcı olarak silecektir! Daha önce aldığınız bir yedek yoksa geri getirilemez! bu işlemi yapmak istediğinizden eminmisiniz?", "UYARI!!!", DialogResult.Yes);
                if (sonuc == DialogResult.Yes)
                {
                    // The periods are read before any delete, so the loop sees every period the
                    // firm had.
                    List<Model.Sys_Donem> dnms = Program.Ceki.Get_Donem(Id);
                    foreach (var dnm in dnms)
                    {
                        List<Tablo> lst = Program.Sql.Set_Donem_Tablosu(Id, dnm.DonemAdi);
                        var results = lst.GroupBy(s => s.TABLO_NAME);
                        foreach (var item in results)
                        {
                            Tablo t = Program.Sql.Get_Tablo(item.First().TABLO_NAME).FirstOrDefault();
                            if (t != null)
                            {
                                SqlCommand cmd = new SqlCommand("DROP TABLE " + item.First().TABLO_NAME, Program.Sql.Baglan(""));
                                cmd.ExecuteNonQuery();
                            }
                        }
                        Program.Ceki.Sql_Run(new Model.Sys_Donem { Id = dnm.Id }, "D", -1, "");
                    }
                    List<Tablo> lstFirma = Program.Sql.Set_Firma_Tablosu(Id);
                    var firmaResults = lstFirma.GroupBy(s => s.TABLO_NAME);
                    foreach (var item in firmaResults)
                    {
                        Tablo t = Program.Sql.Get_Tablo(item.First().TABLO_NAME).FirstOrDefault();
                        if (t != null)
                        {
                            SqlCommand cmd = new SqlCommand("DROP TABLE " + item.First().TABLO_NAME, Program.Sql.Baglan(""));
                            cmd.ExecuteNonQuery();
                        }
                    }
                    Program.Ceki.Sql_Run(new Model.Sys_Firma { Id = Id }, "D", -1, "");
                    Program.Ceki.Ekran_Hata_Mesaji("Firma tabloları başarı ile kaldırıldı.", "İşlem Tamam", DialogResult.OK);
                    VeriGuncelle();
                }
            }
        }

        private void bDonemDevret_Click(object sender, EventArgs e)
        {
            // Both ids come from the focused period row, not the firm grid. ObjectToInt turns the
            // cell values into ints.
            int DId = Uzantilar.ObjectToInt(gViewDonem.GetFocusedRowCellValue("Id"));
            int FId = Uzantilar.ObjectToInt(gViewDonem.GetFocusedRowCellValue("FirmaId"));
            // Only the period id is checked before the Devir dialog opens. Its result is not read,
            // and nothing is reloaded afterward.
            if (DId > 0)
            {
                Devir frm = new Devir();
                frm.FirmaId = FId;
                frm.DonemId = DId;
                frm.ShowDialog();
            }

        }
    }
}
