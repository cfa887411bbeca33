/*
 * Imports customer accounts from an Excel sheet into a chosen company and period. The user picks a
 * file and a sheet, loads the fixed target field names and the sheet's column captions into two
 * combo editors, and builds mapping rows in Veri, each pairing a target field with an Excel
 * column. Preview reads the sheet again and turns every Excel row into a Cari_Kart in Cariler,
 * which the main grid shows. Transfer inserts those records and, for each nonzero balance, an
 * opening-balance document header and line. Both lists are bound to grids once, so they are
 * changed in place and the grids are refreshed after each change.
 */
using CekirdekLib;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Ayarlar.Ekranlar
{
    public partial class IceriCariAktar : DevExpress.XtraEditors.XtraUserControl
    {


        #region Genel Değişkenler 

        /// <summary>
        /// Backing field for Aktiflik; null until the first read of that property.
        /// </summary>
        private static IceriCariAktar _aktiflik;
        /// <summary>
        /// Creates one instance on the first read and returns that same instance on every later
        /// read.
        /// </summary>
        public static IceriCariAktar Aktiflik
        {
            get
            {
                if (_aktiflik == null)
                    _aktiflik = new IceriCariAktar();
                return _aktiflik;
            }
        }

        /// <summary>
        /// Mapping rows edited in the right-hand grid, where Alan is a target field name and
        /// ExcelAlan is an Excel column caption.
        /// </summary>
        public List<VeriModel> Veri = new List<VeriModel>();

        /// <summary>
        /// Records built by the preview and written by the transfer.
        /// </summary>
        public List<Cari_Kart> Cariler = new List<Cari_Kart>();

        #endregion

        #region Kodlar

        public IceriCariAktar()
        {
            InitializeComponent();
            // The grids hold these list objects, so later code only clears and adds to them. A
            // List<T> raises no change events, which is why every change is followed by
            // RefreshData.
            gControlSecim.DataSource = Veri;
            gControl.DataSource = Cariler;
        }

        private void IceriCariAktar_Load(object sender, EventArgs e)
        {
            // Fills the company lookup. Its selection drives the period lookup through
            // tFirma_EditValueChanged.
            tFirma.Properties.DataSource = Program.Ceki.Get_Firma("");
        }

        private void tDosya_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            using OpenFileDialog acDos = new OpenFileDialog();
            acDos.Filter = "Excel Dosyası|*.xls;*.xlsx;*.xlsm|Tüm Dosyalar|*.*";

            // Reads the folder stored from the last pick. The value "Masaüstü" is turned into the
            // user's desktop path.
            var mDizin = Program.Ceki.RegKullanici("SonDosyaDizini", "Masaüstü", false, "Metin_Ayarlari");
            acDos.InitialDirectory = mDizin == "Masaüstü" ? Environment.GetFolderPath(Environment.SpecialFolder.Desktop) : mDizin;

            var sonuc = acDos.ShowDialog();

            if (sonuc == DialogResult.OK)
            {
                // Stores the chosen file's folder so the next dialog opens there.
                Program.Ceki.RegKullanici("SonDosyaDizini", Path.GetDirectoryName(acDos.FileName), true, "Metin_Ayarlari");

                tDosya.Text = acDos.FileName;
                // Rebuilds the sheet list for the new file and leaves no sheet selected. The user
                // must pick a sheet before AlanVerileriniOlustur fills the column choices.
                tSayfa.Properties.Items.Clear();
                List<string> sayfaIsimleri = Program.Ceki.ExcelSayfaListesi(tDosya.Text);
                foreach (string item in sayfaIsimleri)
                    tSayfa.Properties.Items.Add(item);
                tSayfa.SelectedIndex = -1;
                tSayfa.Text = "";

            }
        }

        private void AlanVerileriniOlustur()
        {
            // Existing mapping rows are dropped even when no sheet is chosen, so loading fields
            // always starts from an empty mapping.
            Veri.Clear();

            if (tSayfa.Text.Length > 0)
            {
                // Only the column captions of this table are used here. The preview reads the
                // sheet again.
                DataTable ozelTablo = Program.Ceki.ExcelVerileriGetir(tDosya.Text, tSayfa.Text);

                // Target field names offered for mapping. "Unvani" is read into Firma_Unvani, and
                // "Vn" also feeds TcKimlik in the preview.
                string[] AsAlan = { "Kodu", "Adi", "Unvani", "Adresi", "Ok1", "Ok2", "Ok3", "Yetkili", "Telefon", "Fax", "Mobil", "Vd", "Vn", "Bakiye", "Il", "Ilce" };
                // One entry per Excel column, taken from its caption. The preview looks up row
                // cells by this caption.
                string[] ExAlan = new string[ozelTablo.Columns.Count];
                for (int i = 0; i < ozelTablo.Columns.Count; i++)
                    ExAlan[i] = ozelTablo.Columns[i].Caption;

                gAsistanAlan.Items.Clear();
                gAsistanAlan.Items.AddRange(AsAlan);
                gExcelAlan.Items.Clear();
                gExcelAlan.Items.AddRange(ExAlan);
            }

            gViewSecim.RefreshData();
        }

        private void bAlanlariGetir_Click(object sender, EventArgs e)
        {
            AlanVerileriniOlustur();
        }

        private void bAlanEkle_Click(object sender, EventArgs e)
        {
            // Adds an empty mapping row and focuses it so the user can pick both of its values.
            Veri.Add(new VeriModel());
            gViewSecim.RefreshData();
            gViewSecim.MoveLast();
        }

        private void bSil_Click(object sender, EventArgs e)
        {
            // Index into the Veri list behind the focused row, which RemoveAt can use directly. It
            // is negative when no row is focused, so nothing is removed then.
            int id = gViewSecim.GetFocusedDataSourceRowIndex();
            if (id >= 0)
            {
                Veri.RemoveAt(id);
                gViewSecim.RefreshData();
            }
        }

        private void bOnizleme_Click(object sender, EventArgs e)
        {
            // Checks the unfiltered list. If every row is incomplete, each record still gets
            // built, with only defaults and generated codes.
            if (Veri.Count > 0)
            {
                Cariler.Clear();

                DataTable ozelTablo = Program.Ceki.ExcelVerileriGetir(tDosya.Text, tSayfa.Text);
                // A mapping row whose field or Excel column is not chosen yet is left out, as an
                // empty one is.
                List<VeriModel> Veri = this.Veri.Where(s => !string.IsNullOrEmpty(s.Alan) && !string.IsNullOrEmpty(s.ExcelAlan)).ToList();
                // Last Kodu in the selected company's F{id}_Cari_Kart table among rows with Id
                // above 2. It seeds the generated codes when Kodu is not mapped.
                string mSonCariKodu = Program.Ceki.Son_Kod($"F{tFirma.EditValue?.ToString()}_Cari_Kart where Id > 2", "Kodu", "");
                // Builds one record per Excel row. If Kodu is unmapped, the first record takes
                // Get_Yeni_SeriNo of the table's last code, or "CH.000001" when there is none.
                // Each later record takes Get_Yeni_SeriNo of the record before it, so for an empty
                // table the codes start "CH.000001", then Get_Yeni_SeriNo("CH.000001").
                for (int i = 0; i < ozelTablo.Rows.Count; i++)
                {
                    // Each mapped field reads the cell under the column of the first mapping row
                    // for that field, and unmapped fields get "" or 0. The Vn column feeds two
                    // fields: a 10-character value goes to Vn and an 11-character value goes to
                    // TcKimlik. For example, "12345678901" gives Vn "" and TcKimlik "12345678901".
                    Cariler.Add(new Cari_Kart
                    {
                        Id = -1,
                        Adi = Veri.FirstOrDefault(s => s.Alan.Equals("Adi")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Adi")).ExcelAlan].ObjectToString() : "",
                        Kodu = Veri.FirstOrDefault(s => s.Alan.Equals("Kodu")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Kodu")).ExcelAlan].ObjectToString() : Cariler.Count > 0 ? Uzantilar.Get_Yeni_SeriNo(Cariler.Last().Kodu) : mSonCariKodu.Length > 0 ? Uzantilar.Get_Yeni_SeriNo(mSonCariKodu) : "CH.000001",
                        Adresi = Veri.FirstOrDefault(s => s.Alan.Equals("Adresi")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Adresi")).ExcelAlan].ObjectToString() : "",
                        Para_Birimi = 1,
                        Satis_Sekli = 0,
                        EFatura = false,
                        Bakiye = Veri.FirstOrDefault(s => s.Alan.Equals("Bakiye")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Bakiye")).ExcelAlan].ObjectToDouble() : 0,
                        Firma_Unvani = Veri.FirstOrDefault(s => s.Alan.Equals("Unvani")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Unvani")).ExcelAlan].ObjectToString() : "",
                        Mobil = Veri.FirstOrDefault(s => s.Alan.Equals("Mobil")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Mobil")).ExcelAlan].ObjectToString() : "",
                        Iskonto = 0,
                        Il = Veri.FirstOrDefault(s => s.Alan.Equals("Il")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Il")).ExcelAlan].ObjectToString() : "",
                        Ilce = Veri.FirstOrDefault(s => s.Alan.Equals("Ilce")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Ilce")).ExcelAlan].ObjectToString() : "",
                        Vd = Veri.FirstOrDefault(s => s.Alan.Equals("Vd")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Vd")).ExcelAlan].ObjectToString() : "",
                        Vn = Veri.FirstOrDefault(s => s.Alan.Equals("Vn")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Vn")).ExcelAlan].ObjectToString().Length == 10 ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Vn")).ExcelAlan].ObjectToString() : "" : "",
                        TcKimlik = Veri.FirstOrDefault(s => s.Alan.Equals("Vn")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Vn")).ExcelAlan].ObjectToString().Length == 11 ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Vn")).ExcelAlan].ObjectToString() : "" : "",
                        Resim = null,
                        Limit = 0,
                        Yetkili = Veri.FirstOrDefault(s => s.Alan.Equals("Yetkili")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Yetkili")).ExcelAlan].ObjectToString() : "",
                        Fax = Veri.FirstOrDefault(s => s.Alan.Equals("Fax")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Fax")).ExcelAlan].ObjectToString() : "",
                        Ok1 = Veri.FirstOrDefault(s => s.Alan.Equals("Ok1")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Ok1")).ExcelAlan].ObjectToString() : "",
                        Ok2 = Veri.FirstOrDefault(s => s.Alan.Equals("Ok2")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Ok2")).ExcelAlan].ObjectToString() : "",
                        Ok3 = Veri.FirstOrDefault(s => s.Alan.Equals("Ok3")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Ok3")).ExcelAlan].ObjectToString() : "",
                        Turu = "Alıcı + Satıcı",
                        Vade = 0,
                        KayitTarihi = DateTime.Now,
                        Telefon = Veri.FirstOrDefault(s => s.Alan.Equals("Telefon")) != null ? ozelTablo.Rows[i][Veri.FirstOrDefault(s => s.Alan.Equals("Telefon")).ExcelAlan].ObjectToString() : "",
                        Durum = true,
                    });
                }
                // Shows the rebuilt Cariler list.
                gView.RefreshData();
            }

        }

        private void tFirma_EditValueChanged(object sender, EventArgs e)
        {
            // Only positive ids load periods. A cleared or unset selection converts to -1 and is
            // ignored.
            if (tFirma.EditValue.ObjectToInt(-1) > 0)
            {
                tDonem.Properties.DataSource = Program.Ceki.Get_Donem(tFirma.EditValue.ObjectToInt(-1));
                // Looks the company up again to preselect its AktifDonem in the period lookup.
                Sys_Firma firma = Program.Ceki.Get_Firma("").FirstOrDefault(s => s.Id == tFirma.EditValue.ObjectToInt(-1));
                tDonem.EditValue = firma.AktifDonem;
                // A preview made for no or another company is made again, so its generated codes
                // continue from this company's last code.
                if (Cariler.Count > 0) bOnizleme_Click(sender, e);
            }
        }

        private void bAktarimiBaslat_Click(object sender, EventArgs e)
        {
            if (Cariler.Count > 0)
            {
                // Both lookups must hold a positive id before anything is written.
                if (tFirma.EditValue.ObjectToInt(-1) > 0 && tDonem.EditValue.ObjectToInt(-1) > 0)
                {
                    int firma = tFirma.EditValue.ObjectToInt(-1);
                    // The period's display text is used, not its Id, because it forms part of the
                    // period table names below.
                    string donem = tDonem.Text;
                    foreach (Cari_Kart item in Cariler)
                    {
                        if (item.Adi != "" && item.Kodu != "" && item.Firma_Unvani != "")
                        {
                            int cariId = Program.Ceki.Sql_Run(item, "I", firma, donem);
                            // The returned value is used as the new account's id, and only a
                            // positive one goes on to the balance step. Zero balances create no
                            // documents.
                            if (cariId > 0 && item.Bakiye != 0)
                            {
                                // Numbering continues from the last "Devir Giriş" header in this
                                // company and period, or starts at "DG.000001". It is read again
                                // for every account, so each new header follows the one just
                                // written.
                                string sonBelgeNo = Program.Ceki.Son_Kod($"F{firma}_{donem}_Cari_Hareket_Baslik Where Izahat = 'Devir Giriş'", "Belge_No", "");
                                Tab_Cari_Hareket_Baslik kbaslik = new Tab_Cari_Hareket_Baslik
                                {
                                    Id = -1,
                                    BelgeNo = sonBelgeNo.Length > 0 ? Uzantilar.Get_Yeni_SeriNo(sonBelgeNo) : "DG.000001",
                                    CariId = cariId,
                                    Izahat = "Devir Giriş",
                                    GC_Kodu = item.Bakiye < 0 ? "C" : "G",
                                    Para_Birimi = item.Para_Birimi,
                                    Belge_Tarihi = DateTime.Now,
                                    Belge_Duzenleme_Tarihi = DateTime.Now,
                                    KullaniciId = 1,
                                    Belge_OK1 = "Eski Bakiye",
                                    Belge_OK2 = "",
                                    Belge_OK3 = "",
                                    BelgeToplam = Math.Abs(item.Bakiye),
                                    Doviz_Kuru = 1

                                };
                                // The sign of Bakiye sets GC_Kodu and its absolute value is
                                // stored, so -250 gives "C" with 250 and 250 gives "G" with 250.
                                int bid = Program.Ceki.Sql_Run(kbaslik, "I", firma, donem);
                                if (bid > 0)
                                {
                                    Tab_Cari_Hareket kHareket = new Tab_Cari_Hareket
                                    {
                                        Id = -1,
                                        Aciklama = "",
                                        BankaId = -1,
                                        KasaId = -1,
                                        BelgeId = bid,
                                        Tutar = Math.Abs(item.Bakiye),
                                        Islem = "Devir Giriş",
                                        Vade_Tarihi = DateTime.Now
                                    };
                                    // The line carries the same absolute amount as its header and
                                    // is linked to it through BelgeId.
                                    Program.Ceki.Sql_Run(kHareket, "I", firma, donem);
                                }
                            }
                        }
                    }
                    // Shown once the loop ends, whatever number of rows were skipped or inserted.
                    Program.Ceki.Ekran_Hata_Mesaji("Cariler başarı ile içeri aktarıldı..", "İşlem Başarılı", DialogResult.OK, null);
                }
                else
                    Program.Ceki.Ekran_Hata_Mesaji("Firma veya Dönem bilgisi seçilmedi!", "Eksik İşlem!", DialogResult.OK, null);
            }
            else
                Program.Ceki.Ekran_Hata_Mesaji("Aktarılacak cari bilgisi yok!", "Veri Yok!", DialogResult.OK, null);
        }

        #endregion
    }
}
