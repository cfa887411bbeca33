/*
 * Imports stock cards from a sheet of an Excel file into a chosen firm and period. The user picks
 * a file, which fills the sheet list, then loads the sheet's column captions into the mapping
 * editors and builds mapping rows in Veri through the context menu. Preview reads the sheet again
 * and turns each row into a Stoklar item in the Stoklar list shown in the lower grid. The transfer
 * works only from that list, so preview must run first; it updates or inserts each stock and then
 * writes "Devir Fişi" documents for positive and negative quantities. Choosing a firm is what
 * fills the period list, so a firm is needed before a period can be picked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Model;
using CekirdekLib;
using System.IO;
using System.Collections;

namespace Ayarlar.Ekranlar
{
    public partial class IceriStokAktar : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Backing field for the single shared instance handed out by Aktiflik.
        /// </summary>
        private static IceriStokAktar _aktiflik;
        public static IceriStokAktar Aktiflik
        {
            // Creates the control on first access and returns that same object afterwards, so the
            // mappings and preview rows survive between uses of the screen.
            get
            {
                if (_aktiflik == null)
                    _aktiflik = new IceriStokAktar();
                return _aktiflik;
            }
        }
        public IceriStokAktar()
        {
            // Both grids are bound to the list objects themselves, so later code changes those
            // lists in place and calls RefreshData instead of assigning new lists.
            InitializeComponent();
            gControl.DataSource = Stoklar;
            gControlSecim.DataSource = Veri;
        }
        /// <summary>
        /// Mapping rows: each pairs a target field name with an Excel column caption, edited in the
        /// upper grid.
        /// </summary>
        public List<VeriModel> Veri = new List<VeriModel>();
        /// <summary>
        /// Preview rows built from the sheet; they are also the only input of the transfer.
        /// </summary>
        public List<Stoklar> Stoklar = new List<Stoklar>();
        private void IceriStokAktar_Load(object sender, EventArgs e)
        {
            // The firm list is loaded when the control loads; period choices follow from the firm
            // in tFirma_EditValueChanged.
            tFirma.Properties.DataSource = Program.Ceki.Get_Firma("");
        }

        private void tDosya_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {

            using OpenFileDialog ofd = new OpenFileDialog();
            // The filter offers Excel workbooks first, with an all-files fallback.
            ofd.Filter = "Excel Dosyası|*.xls;*.xlsx;*.xlsm|Tüm Dosyalar|*.*";
            // The stored last folder defaults to the literal "Masaüstü", which the next line reads
            // as a sign to start on the desktop.
            string SonDosyaDizini = Program.Ceki.RegKullanici("SonDosyaDizini", "Masaüstü", false, "Metin_Ayarlari");
            ofd.InitialDirectory = (SonDosyaDizini == "Masaüstü") ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : SonDosyaDizini;
            DialogResult result = ofd.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The folder of the chosen file is saved as the starting folder for the next
                // dialog.
                Program.Ceki.RegKullanici("SonDosyaDizini", Path.GetDirectoryName(ofd.FileName), true, "Metin_Ayarlari");
                tDosya.Text = ofd.FileName;
                // Old sheet names are removed so that only sheets of the newly chosen file can be
                // picked.
                tSayfa.Properties.Items.Clear();
                List<string> list = Program.Ceki.ExcelSayfaListesi(tDosya.Text);
                foreach (string item in list)
                    tSayfa.Properties.Items.Add(item);
                // Clearing both the index and the text leaves no sheet selected, so "Alanları
                // Getir" does nothing until a sheet of the new file is chosen.
                tSayfa.SelectedIndex = -1;
                tSayfa.Text = "";
            }
        }

        private void tFirma_EditValueChanged(object sender, EventArgs e)
        {
            // ObjectToInt falls back to -1, so only a real firm id above zero loads periods.
            if (Uzantilar.ObjectToInt(tFirma.EditValue, -1) > 0)
            {
                // The period lookup is filled with the periods of the chosen firm.
                tDonem.Properties.DataSource = Program.Ceki.Get_Donem(Uzantilar.ObjectToInt(tFirma.EditValue, -1));
                Sys_Firma firma = Program.Ceki.Get_Firma("").FirstOrDefault(s => s.Id == Uzantilar.ObjectToInt(tFirma.EditValue, -1));
                // The period editor starts on the firm's active period, found by looking the firm
                // up again in the full list.
                tDonem.EditValue = firma.AktifDonem;
            }
        }

        private void bAlanlariGetir_Click(object sender, EventArgs e)
        {
            // Existing mappings are dropped even when no sheet is chosen, so this button also
            // resets the mapping grid.
            Veri.Clear();
            if (tSayfa.Text.Length > 0)
            {
                DataTable dt = Program.Ceki.ExcelVerileriGetir(tDosya.Text, tSayfa.Text);
                // These are the Stoklar properties that preview can fill; any mapping whose field
                // is not one of them is ignored there.
                string[] asistan = new string[] { "Stk_Kodu", "Stk_Adi", "SatisFiyati1", "AlisFiyati", "KdvOrani", "BirimAdi", "Kalan", "Ok1", "Ok2", "Ok3", "Ok4", "Agirlik" };
                // Each caption is one entry, as it is the column's name in the rows read later.
                string[] excel = new string[dt.Columns.Count];
                for (int i = 0; i < dt.Columns.Count; i++)
                    excel[i] = dt.Columns[i].Caption;
                // Both editor lists are replaced, not appended, so loading another sheet leaves no
                // columns of the previous one.
                gAsistanAlan.Items.Clear();
                gAsistanAlan.Items.AddRange(asistan);
                gExcelAlan.Items.Clear();
                gExcelAlan.Items.AddRange(excel);
            }
            gViewSecim.RefreshData();
        }

        private void bAlanEkle_Click(object sender, EventArgs e)
        {
            // A blank mapping row is added; preview skips it until both its field and column are
            // chosen.
            Veri.Add(new VeriModel() { });
            gViewSecim.RefreshData();
            // Focus goes to the new last row so it can be edited at once.
            gViewSecim.MoveLast();
        }

        private void bSil_Click(object sender, EventArgs e)
        {
            // The index refers to the data source, which is Veri, so it can be used directly with
            // RemoveAt; it is negative when no row is focused.
            int id = gViewSecim.GetFocusedDataSourceRowIndex();
            if (id >= 0)
            {
                Veri.RemoveAt(id);
                gViewSecim.RefreshData();
            }
        }

        private void bOnizleme_Click(object sender, EventArgs e)
        {
            // Without any mapping rows the preview does nothing and the previous preview rows
            // stay.
            if (Veri.Count > 0)
            {
                // Preview replaces, not adds: earlier rows are cleared and the sheet is read
                // again, so changes to the file since the last preview are picked up.
                Stoklar.Clear();
                DataTable dt = Program.Ceki.ExcelVerileriGetir(tDosya.Text, tSayfa.Text);
                // A mapping row whose field or Excel column is not chosen yet is left out, as an
                // empty one is.
                List<VeriModel> Veri = this.Veri.Where(s => !string.IsNullOrEmpty(s.Alan) && !string.IsNullOrEmpty(s.ExcelAlan)).ToList();
                // For each field only the first mapping with that name is used, so a duplicate
                // mapping row has no effect. An unmapped field gets a default: "" for text, 0 for
                // numbers, and "ADET" for the unit.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The code column feeds Stk_Kodu and Barkod; its length sets Brkd_Tipi, e.g. a
                    // 13-character code gives "EAN-13", 8 gives "EAN-8" and any other length
                    // "Tanımsız".
                    string barkod = (Veri.FirstOrDefault(s => s.Alan.Equals("Stk_Kodu")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Stk_Kodu")).ExcelAlan].ObjectToString() : "";
                    // The one KDV value is used for KdvOrani, AlisKdvOrani and Sf2_KdvOrani, and
                    // Maliyet takes the purchase price.
                    double kdv = (Veri.FirstOrDefault(s => s.Alan.Equals("KdvOrani")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("KdvOrani")).ExcelAlan].ObjectToDouble(0) : 0;
                    Stoklar.Add(new Stoklar
                    {
                        Id = -1,
                        Stk_Adi = (Veri.FirstOrDefault(s => s.Alan.Equals("Stk_Adi")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Stk_Adi")).ExcelAlan].ObjectToString() : "",
                        Stk_Kodu = barkod,
                        Barkod = barkod,
                        Brkd_Tipi = barkod.Length == 8 ? "EAN-8" : barkod.Length == 13 ? "EAN-13" : "Tanımsız",
                        AlisFiyati = (Veri.FirstOrDefault(s => s.Alan.Equals("AlisFiyati")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("AlisFiyati")).ExcelAlan].ObjectToDouble(0) : 0,
                        Maliyet = (Veri.FirstOrDefault(s => s.Alan.Equals("AlisFiyati")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("AlisFiyati")).ExcelAlan].ObjectToDouble(0) : 0,
                        SatisFiyati1 = (Veri.FirstOrDefault(s => s.Alan.Equals("SatisFiyati1")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("SatisFiyati1")).ExcelAlan].ObjectToDouble(0) : 0,
                        Dept_Id = -1,
                        AlisKdvOrani = kdv,
                        Sf2_KdvOrani = kdv,
                        RafOmru = 0,
                        Kalan = (Veri.FirstOrDefault(s => s.Alan.Equals("Kalan")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Kalan")).ExcelAlan].ObjectToDouble(0) : 0,
                        BirimAdi = (Veri.FirstOrDefault(s => s.Alan.Equals("BirimAdi")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("BirimAdi")).ExcelAlan].ObjectToString() : "ADET",
                        AltSeviye = 0,
                        KritikSeviye = 0,
                        DepoSeviye = 0,
                        DuzenlemeTarihi = DateTime.Now,
                        FiyatDegisimTarihi = DateTime.Now,
                        Stk_Tipi = "Emtia",
                        BirimCarpan = 1,
                        BirimId = -1,
                        Stk_Id = -1,
                        KullaniciId = 1,
                        Degersiz = false,
                        Indirim = 0,
                        KdvDahil = true,
                        KdvOrani = kdv,
                        Stk_Resim = null,
                        StkAdiEki = "",
                        SeriNo = false,
                        Ok1 = (Veri.FirstOrDefault(s => s.Alan.Equals("Ok1")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Ok1")).ExcelAlan].ObjectToString() : "",
                        Ok2 = (Veri.FirstOrDefault(s => s.Alan.Equals("Ok2")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Ok2")).ExcelAlan].ObjectToString() : "",
                        Ok3 = (Veri.FirstOrDefault(s => s.Alan.Equals("Ok3")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Ok3")).ExcelAlan].ObjectToString() : "",
                        Ok4 = (Veri.FirstOrDefault(s => s.Alan.Equals("Ok4")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Ok4")).ExcelAlan].ObjectToString() : "",
                        Durum = true,
                        Agirlik = (Veri.FirstOrDefault(s => s.Alan.Equals("Agirlik")) != null) ? dt.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Agirlik")).ExcelAlan].ObjectToDouble(0) : 0,
                    });
                }
                // The lower grid shows Stoklar, which was changed in place above.
                gView.RefreshData();
            }
        }

        private void bAktarimiBaslat_Click(object sender, EventArgs e)
        {
            // The transfer needs preview rows and a chosen firm and period; otherwise only a
            // message is shown.
            if (Stoklar.Count > 0)
            {
                if (Uzantilar.ObjectToInt(tFirma.EditValue, -1) > 0 && Uzantilar.ObjectToInt(tDonem.EditValue, -1) > 0)
                {
                    int firmaId = Uzantilar.ObjectToInt(tFirma.EditValue, -1);
                    // The period is passed by its displayed code, not by its id.
                    string donem = tDonem.Text;
                    // Departments and units are read once and reused for every stock; new
                    // departments are added to this list as they are created.
                    List<Tab_Stok_Departman> departmanlar = Program.Ceki.Get_Stok_Departman("", "", firmaId);
                    List<Tab_Birim_Tanimlari> birimler = Program.Ceki.Get_Birim_Tanimlari("");
                    foreach (Stoklar stok in Stoklar)
                    {
                        // The library's static firm and period are set to the chosen ones before
                        // each stock is looked up and written.
                        CekirdekLib.CekirdekLib.FirmaId = firmaId;
                        CekirdekLib.CekirdekLib.Donem = donem;
                        // Single quotes are doubled so that a code containing one stays inside the
                        // SQL string literal built on the next line.
                        string barkodSql = (stok.Barkod ?? "").Replace("'", "''");
                        // An existing stock is matched when its barcode or its stock code equals
                        // the sheet's code.
                        Stoklar stk = Program.Ceki.Get_Stok_Listesi(firmaId, donem, "where Barkod='" + barkodSql + "' or Stk_Kodu='" + barkodSql + "'", "").FirstOrDefault();
                        // The department is chosen by KDV rate. When none has the rate, one is
                        // inserted, e.g. rate 8 gives "Genel %8", and added to the list so later
                        // stocks with the same rate reuse it.
                        Tab_Stok_Departman departman = departmanlar.FirstOrDefault(s => s.KdvOrani == stok.KdvOrani);
                        if (departman == null)
                        {
                            departman = new Tab_Stok_Departman { Id = -1, DepartmanAdi = "Genel %" + Convert.ToInt32(stok.KdvOrani).ToString(), KdvOrani = stok.KdvOrani };
                            departman.Id = Program.Ceki.Sql_Run(departman, "I", firmaId, donem);
                            departmanlar.Add(departman);
                        }
                        if (stk != null)
                        {
                            // Only these fields are copied onto a matched stock; its quantity,
                            // weight, barcode, Ok3 and Ok4 keep their stored values, and Ok1 and
                            // Ok2 change only when the sheet gave a value.
                            stk.SatisFiyati1 = stok.SatisFiyati1;
                            stk.AlisFiyati = stok.AlisFiyati;
                            stk.Maliyet = stok.Maliyet;
                            stk.Stk_Adi = stok.Stk_Adi;
                            stk.Dept_Id = departman.Id;
                            stk.KdvOrani = stok.KdvOrani;
                            stk.AlisKdvOrani = stok.KdvOrani;
                            stk.Ok1 = stok.Ok1 != "" ? stok.Ok1 : stk.Ok1;
                            stk.Ok2 = stok.Ok2 != "" ? stok.Ok2 : stk.Ok2;
                            // The unit is matched by substring against the defined unit names, and
                            // the first match wins. When nothing matches, or the cell is empty, the
                            // stored unit becomes "ADET".
                            stk.BirimAdi = (stok.BirimAdi != "" && birimler.FirstOrDefault(s => s.BirimAdi.Contains(stok.BirimAdi)) != null) ? birimler.FirstOrDefault(s => s.BirimAdi.Contains(stok.BirimAdi)).BirimAdi : "ADET";
                            // The currency fields of a matched stock are all set to 1.
                            stk.Para_Birimi = 1;
                            stk.Sf1_ParaBirimi = 1;
                            stk.Sf2_ParaBirimi = 1;
                            stk.Sf3_ParaBirimi = 1;
                            // The preview row takes the matched id, so the movement step below
                            // treats updated and inserted stocks alike.
                            stok.Id = stk.Id;
                            Program.Ceki.Sql_Run(stk, "U", firmaId, donem);
                        }
                        else
                        {
                            stok.Dept_Id = departman.Id;
                            // An insert returns the new id; a row whose insert yields no positive
                            // id is left out of the movement documents.
                            stok.Id = Program.Ceki.Sql_Run(stok, "I", firmaId, donem);
                        }


                    }
                    // Stocks with a positive quantity go into an incoming ("G") document with that
                    // quantity, e.g. Kalan 5 gives 5; stocks with Kalan 0 get no movement at all.
                    if (Stoklar.Where(s => s.Id > 0 && s.Kalan > 0).Count() > 0)
                    {
                        IEnumerable<Stoklar> list = Stoklar.Where(s => s.Id > 0 && s.Kalan > 0);
                        string kod = Program.Ceki.Son_Kod("F" + firmaId.ToString() + "_" + donem + "_Stok_Hareket_Baslik where Izahat='Devir Fişi'", "BelgeNo", "");
                        Tab_Stok_Hareket_Baslik baslik = new Tab_Stok_Hareket_Baslik
                        {
                            Id = -1,
                            BelgeNo = (kod.Length > 0) ? CekirdekLib.Uzantilar.Get_Yeni_SeriNo(kod) : "DF.000001",
                            Belge_Tarihi = DateTime.Now,
                            Belge_Duzenleme_Tarihi = DateTime.Now,
                            Sevk_Tarihi = DateTime.Now,
                            OdemeGunu = DateTime.Now,
                            Cari_Id = 2,
                            Izahat = "Devir Fişi",
                            GC_Kodu = "G",
                            KullaniciId = 1,
                            Para_Birimi = 1,
                            Fatura_Cari_Unvani = "DEVIR",
                            Fatura_Cari_Adresi = "",
                            Fatura_Cari_Vn = "",
                            Fatura_Cari_Vd = "",
                            DepoId = 1,
                            Doviz_Kuru = 1
                        };
                        baslik.Id = Program.Ceki.Sql_Run(baslik, "I", firmaId, donem);
                        // Lines are written only when the header insert returned an id, and each
                        // line is linked to the header through BelgeId.
                        if (baslik.Id > 0)
                        {
                            List<Model.Tab_Stok_Hareket> detaylar = new List<Model.Tab_Stok_Hareket>();
                            foreach (Stoklar s in list)
                            {
                                // Each line is built by the library for one stock id with Kalan as
                                // the quantity.
                                detaylar.Add(Program.Ceki.Get_Fatura_Stok_Getir(firmaId, donem, new List<int>() { s.Id }, baslik.KdvDahil, 0, 0, s.Kalan, 0, 1).FirstOrDefault());
                            }
                            foreach (Model.Tab_Stok_Hareket item in detaylar)
                            {
                                item.BelgeId = baslik.Id;
                                item.Id = Program.Ceki.Sql_Run(item, "I", firmaId, donem);
                            }
                        }
                    }
                    // Stocks with a negative quantity go into a separate outgoing ("C") document,
                    // with the quantity made positive, e.g. Kalan -3 gives 3.
                    if (Stoklar.Where(s => s.Id > 0 && s.Kalan < 0).Count() > 0)
                    {
                        IEnumerable<Stoklar> list = Stoklar.Where(s => s.Id > 0 && s.Kalan < 0);
                        // The last number is read again after the incoming document was written,
                        // so the outgoing document is numbered from the table as it then stands.
                        string kod = Program.Ceki.Son_Kod("F" + firmaId.ToString() + "_" + donem + "_Stok_Hareket_Baslik where Izahat='Devir Fişi'", "BelgeNo", "");
                        Tab_Stok_Hareket_Baslik baslik = new Tab_Stok_Hareket_Baslik
                        {
                            Id = -1,
                            BelgeNo = (kod.Length > 0) ? CekirdekLib.Uzantilar.Get_Yeni_SeriNo(kod) : "DF.000001",
                            Belge_Tarihi = DateTime.Now,
                            Belge_Duzenleme_Tarihi = DateTime.Now,
                            Sevk_Tarihi = DateTime.Now,
                            OdemeGunu = DateTime.Now,
                            Cari_Id = 2,
                            Izahat = "Devir Fişi",
                            GC_Kodu = "C",
                            KullaniciId = 1,
                            Para_Birimi = 1,
                            Fatura_Cari_Unvani = "DEVIR",
                            Fatura_Cari_Adresi = "",
                            Fatura_Cari_Vn = "",
                            Fatura_Cari_Vd = "",
                            DepoId = 1,
                            Doviz_Kuru = 1
                        };
                        baslik.Id = Program.Ceki.Sql_Run(baslik, "I", firmaId, donem);
                        if (baslik.Id > 0)
                        {
                            List<Model.Tab_Stok_Hareket> detaylar = new List<Model.Tab_Stok_Hareket>();
                            foreach (Stoklar s in list)
                            {
                                detaylar.Add(Program.Ceki.Get_Fatura_Stok_Getir(firmaId, donem, new List<int>() { s.Id }, baslik.KdvDahil, 0, 0, Math.Abs(s.Kalan), 0, 1).FirstOrDefault());

                            }
                            foreach (Model.Tab_Stok_Hareket item in detaylar)
                            {
                                item.BelgeId = baslik.Id;
                                item.Id = Program.Ceki.Sql_Run(item, "I", firmaId, donem);
                            }
                        }
                    }
                    // The success message is shown once all stocks and documents have been
                    // written.
                    Program.Ceki.Ekran_Hata_Mesaji("Stoklar başarı ile içeri aktarıldı..", "İşlem Başarılı", DialogResult.OK);
                }
                else Program.Ceki.Ekran_Hata_Mesaji("Firma veya Dönem bilgisi seçilmedi!", "Eksik İşlem!");
            }
            else Program.Ceki.Ekran_Hata_Mesaji("Aktarılacak stok bilgisi yok!", "Veri Yok!");
        }
    }
}
