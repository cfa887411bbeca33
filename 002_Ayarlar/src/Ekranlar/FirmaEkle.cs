/*
 * Edits one company record and its e-document settings. On load, an Id above zero pulls the
 * company, its series rows and its per-company settings. Otherwise a blank record with Id -1 is
 * created. Edits to the text boxes are copied into Veri as they happen, and series rows are added
 * or removed in the in-memory list Veri_Seri. Deleted row ids wait in Sil_Seri until save.
 * bKaydet_Click validates, writes the company, then applies the pending deletes and the series
 * rows.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using Ayarlar;
using DevExpress.XtraGrid.Columns;




namespace Ayarlar.Ekranlar
{
    public partial class FirmaEkle : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Working copy of the company; Otomatik_Kayit writes into it on every change, so it must
        /// exist before any text box value is set.
        /// </summary>
        public Model.Sys_Firma Veri;
        /// <summary>
        /// Set by the caller before the form loads; -1 means a new company, and only a value above
        /// zero loads existing data.
        /// </summary>
        public int Id = -1;
        /// <summary>
        /// The grid is bound to this exact list instance, so it is only cleared and refilled in
        /// place and never reassigned.
        /// </summary>
        public List<Model.Sys_EFaturaSeri> Veri_Seri = new List<Model.Sys_EFaturaSeri>();
        /// <summary>
        /// Ids of stored series rows the user removed; they are deleted in the database only when
        /// the save succeeds.
        /// </summary>
        private List<int> Sil_Seri = new List<int>();
        public  DevExpress.XtraEditors.SimpleButton bKaydet;
        public  DevExpress.XtraEditors.SimpleButton bKapat;

        public FirmaEkle()
        {
            InitializeComponent();
            // A plain List raises no change events, so each method that changes Veri_Seri calls
            // RefreshData afterwards.
            gControlSeri.DataSource = Veri_Seri;
        }

        private void FirmaEkle_Load(object sender, EventArgs e)
        {
            if (Id > 0)
            {
                // Settings keys below are built by appending the company id, for example
                // "Entegrator_" + 5 gives "Entegrator_5". The second argument is the default used
                // when the key is absent.
                Veri = Program.Ceki.Get_Firma("").FirstOrDefault(s => s.Id == Id);
                Get_Seri(Id);
                tEfinans_Kullanici.Text = Program.Ceki.RegKullanici("EFinansKullanici_" + Id.ToString(), "", false, "Ayarlar");
                tEntegrator.SelectedItem = Program.Ceki.RegKullanici("Entegrator_" + Id.ToString(), "Efinans", false, "Ayarlar");
                // Checkbox states are stored as bool.ToString() text, so only the exact string
                // "True" counts as checked here; Kurumsal instead uses "1" in a separate config
                // section.
                tKurumsal.Checked = Program.Cfg.Oku(Veri.Id + "_Kurumsal", "UyumSoft") == "1";
                tFaturaNo.Checked = Program.Ceki.RegKullanici("FaturaNoUret_" + Id.ToString(), "False", false, "Ayarlar") == "True";
                tEtiket.Checked = Program.Ceki.RegKullanici("EtiketSor" + Id.ToString(), "False", false, "Ayarlar") == "True";
                tMedikal.Checked = Program.Ceki.RegKullanici("Medikal" + Id.ToString(), "False", false, "Ayarlar") == "True";
                // The password is stored in encoded form; it is decoded here and encoded again
                // with Uzantilar.Sifrele on save.
                tEfinans_Sifre.Text = Uzantilar.Coz(Uzantilar.SqlStringFormat(Program.Ceki.RegKullanici("EFinansSifre_" + Id.ToString(), "", false, "Ayarlar")));
                bEf.Text = Program.Ceki.RegKullanici("EFDizany" + Id.ToString(), "", false, "Ayarlar");
                bEar.Text = Program.Ceki.RegKullanici("EARDizany" + Id.ToString(), "", false, "Ayarlar");
                bEmus.Text = Program.Ceki.RegKullanici("EMUSDizany" + Id.ToString(), "", false, "Ayarlar");
                tGidenFirmaEtiket.Text = Program.Ceki.RegKullanici("GidenFirmaEtiket" + Id.ToString(), "", false, "Ayarlar");

            }
            else
            {
                Veri = new Model.Sys_Firma { Id = -1, AktifDonem = -1, Firma_Kodu = "", Firma_Adi = "" };
            }

            
                // Setting these texts raises EditValueChanged, which runs Otomatik_Kayit and
                // writes the same values back into Veri.
                tKodu.Text = Veri.Firma_Kodu;
            tUnvani.Text  = Veri.Firma_Adi;
            tVergiDairesi.Text = Veri.Vergi_Dairesi;
            tVergiNo.Text = Veri.Vergi_No;
            tAdres.Text = Veri.Adresi;
            tTelefon.Text = Veri.Telefon;
            tFaks.Text = Veri.Faks;
            tPostKodu.Text = Veri.PostaKodu;
            tNo.Text = Veri.BinaNo;
            tWeb.Text = Veri.Web;
            tEposta.Text = Veri.Eposta;
            tIl.Text = Veri.Il;
            tIlce.Text = Veri.Ilce;
            tAdi.Text = Veri.Adi;
            tSoyadi.Text = Veri.Soyadi;
            



        }

        /// <summary>
        /// Reads the rows for Veri.Id no matter what argument is passed, so Veri must already be
        /// loaded.
        /// </summary>
        private void Get_Seri(int FirmaId = -1)
        {
            Veri_Seri.Clear();
            Veri_Seri.AddRange(Program.Ceki.Get_EfaturaSeri(Veri.Id, ""));
            gViewSeri.RefreshData();
        }

        /// <summary>
        /// Picks the Veri property by comparing the sender's control Name with each field's Name,
        /// so renaming a control breaks its mapping.
        /// </summary>
        private void Otomatik_Kayit(object sender, EventArgs e)
        {
            if (sender is TextEdit)
            {
                TextEdit kutu = sender as TextEdit;

                if (kutu.Name.Equals(tKodu.Name)) Veri.Firma_Kodu = kutu.Text;
                if (kutu.Name.Equals(tTelefon.Name)) Veri.Telefon = kutu.Text;
                if (kutu.Name.Equals(tVergiDairesi.Name)) Veri.Vergi_Dairesi = kutu.Text;
                if (kutu.Name.Equals(tVergiNo.Name)) Veri.Vergi_No = kutu.Text;
                if (kutu.Name.Equals(tFaks.Name)) Veri.Faks = kutu.Text;
                if (kutu.Name.Equals(tPostKodu.Name)) Veri.PostaKodu = kutu.Text;
                if (kutu.Name.Equals(tNo.Name)) Veri.BinaNo = kutu.Text;
                if (kutu.Name.Equals(tWeb.Name)) Veri.Web = kutu.Text;
                if (kutu.Name.Equals(tEposta.Name)) Veri.Eposta = kutu.Text;
                if (kutu.Name.Equals(tIl.Name)) Veri.Il = kutu.Text;
                if (kutu.Name.Equals(tIlce.Name)) Veri.Ilce = kutu.Text;
                if (kutu.Name.Equals(tAdi.Name)) Veri.Adi = kutu.Text;
                if (kutu.Name.Equals(tSoyadi.Name)) Veri.Soyadi = kutu.Text;



            }

            if (sender is MemoEdit)
            {
                MemoEdit kutu = sender as MemoEdit;
                if (kutu.Name.Equals(tUnvani.Name)) Veri.Firma_Adi = kutu.Text;
                if (kutu.Name.Equals(tAdres.Name)) Veri.Adresi = kutu.Text;

            }



        }

        /// <summary>
        /// Builds all validation messages first and saves only if none were found.
        /// </summary>
        private void bKaydet_Click(object sender, EventArgs e)
        {
            string Mesaj = "";
            // A code needs at least four characters ("ABCD" passes, "ABC" fails), and it must not
            // match another company's code.
            if (Veri.Firma_Kodu.Length > 3)
            {
                var Kod = Program.Ceki.Get_Firma("").FirstOrDefault(s => s.Id != Veri.Id && s.Firma_Kodu == Veri.Firma_Kodu);
                if (Kod != null) Mesaj = $"Bu firma kodu daha önce kullanılmış!";
            }
            else Mesaj = $"Firma kodu üç (3) harften küçük olamaz!";

            // A second failure is appended on a new line so that both messages show together.
            if (Veri.Firma_Adi.Length <= 3) Mesaj += (Mesaj.Length > 0 ? Environment.NewLine : "") + "Firma adı üç (3) harften küçük olamaz!";
 
            if (Mesaj == "")
            {
                // Mode "U" updates an existing record and "I" inserts a new one; the returned id
                // replaces Veri.Id so that new rows get the real key.
                Veri.Id = Program.Ceki.Sql_Run(Veri, Veri.Id > 0 ? "U" : "I");
                // Tests the Id the form was opened with, not the new Veri.Id, so the per-company
                // settings in the else branch are written only when editing an existing company.
                if (Id == -1)
                {
                    Program.Sql.Olustur_Tablo(Program.Sql.Set_Firma_Tablosu(Veri.Id));
                    Program.Sql.Set_Varsayilan_Data(Veri.Id);
                }
                else
                {
                    Program.Ceki.RegKullanici("EFinansKullanici_" + Id.ToString(), tEfinans_Kullanici.Text, true, "Ayarlar");
                    Program.Ceki.RegKullanici("EFinansSifre_" + Id.ToString(), Uzantilar.Sifrele(tEfinans_Sifre.Text), true, "Ayarlar");
                    Program.Ceki.RegKullanici("Entegrator_" + Id.ToString(), tEntegrator.Text, true, "Ayarlar");
                    Program.Ceki.RegKullanici("FaturaNoUret_" + Id.ToString(), tFaturaNo.Checked.ToString(), true, "Ayarlar");
                    Program.Ceki.RegKullanici("EtiketSor" + Id.ToString(), tEtiket.Checked.ToString(), true, "Ayarlar");
                    Program.Ceki.RegKullanici("Medikal" + Id.ToString(), tMedikal.Checked.ToString(), true, "Ayarlar");
                    Program.Ceki.RegKullanici("EFDizany" + Id.ToString(), bEf.Text, true, "Ayarlar");
                    Program.Ceki.RegKullanici("EARDizany" + Id.ToString(), bEar.Text, true, "Ayarlar");
                    Program.Ceki.RegKullanici("EMUSDizany" + Id.ToString(), bEmus.Text, true, "Ayarlar");
                    Program.Ceki.RegKullanici("GidenFirmaEtiket" + Id.ToString(), tGidenFirmaEtiket.Text, true, "Ayarlar");
                    Program.Cfg.Yaz(Veri.Id + "_Kurumsal", tKurumsal.Checked ? "1" : "0", "UyumSoft");


                }


                // Deletes run before the upserts, so a removed row cannot be written again.
                foreach (var id in Sil_Seri)
                    Program.Ceki.Sql_Run(new Model.Sys_EFaturaSeri { Id = id }, "D");


                Sil_Seri.Clear();
                foreach (var item in Veri_Seri)
                {
                    item.FirmaId = Veri.Id;
                    // Rows whose Seri is not exactly three characters are skipped. They keep Id
                    // -1, and they stay in the list.
                    if (item.Seri.Length == 3) item.Id = Program.Ceki.Sql_Run(item, "");
                    // Clearing the edited flag of a written row lets the default series action run
                    // after a successful save; an unwritten one stays edited.
                    if (item.Seri.Length == 3) item.Duzenlendi = false;
                }









                DialogResult = DialogResult.OK;
            }
        else Program.Ceki.Ekran_Hata_Mesaji(Mesaj, "Eksik Veri", DialogResult.OK);
 }

        /// <summary>
        /// New rows get Id -1, which bVarsayilan treats as unsaved, and the company's current id,
        /// which the save step overwrites in any case.
        /// </summary>
        private void bEkle_ItemClick(object sender, ItemClickEventArgs e)
        {
            Veri_Seri.Add(new Model.Sys_EFaturaSeri
            {
                Id = -1,
                FirmaId = Veri.Id,
                Aciklama = "",
                Seri = "",
                BelgeTuru = "EFATURA"
            });
            gViewSeri.RefreshData();
            gViewSeri.MoveLast();
        }

        private void bSatirSil_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The row is read by its data-source index so that the list entry matches even when
            // the grid is sorted.
            int Index = gViewSeri.GetFocusedDataSourceRowIndex();
            if (Index >= 0)
            {
                // Only rows already stored (Id above zero) need a database delete; unsaved rows
                // just leave the list.
                if (Veri_Seri[Index].Id > 0) Sil_Seri.Add(Veri_Seri[Index].Id);
                gViewSeri.DeleteRow(gViewSeri.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Refuses to mark a default while any row is unsaved (Id -1) or edited, because it stores
        /// a database id that must already exist.
        /// </summary>
        private void bVarsayilan_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool Deg = false;
            if (Veri_Seri.FirstOrDefault(s => s.Id == -1) != null) Deg = true;
            if (Veri_Seri.FirstOrDefault(s => s.Duzenlendi) != null) Deg = true;
            if (!Deg)
            {
                int Index = gViewSeri.GetFocusedDataSourceRowIndex();
                if (Index >= 0)
                {
                    // Key is the document type plus company id, for example "EFATURA_7", and the
                    // value is the chosen row's Id; the list is reloaded afterwards.
                    Program.Ceki.RegKullanici(Veri_Seri[Index].BelgeTuru + "_" + Veri_Seri[Index].FirmaId.ToString(), Veri_Seri[Index].Id.ToString(), true, "HalOtomasyon");
                    Get_Seri(-1);
                }
            }
            else
            {
                Program.Ceki.Ekran_Hata_Mesaji("Önce yapılan değişiklikleri kaydetmelisiniz!", "Bilgi", DialogResult.OK);
            }
        }

        private void gViewSeri_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Opens the Ekle/Sil/Varsayılan popup at the cursor's screen position.
                pSagMenu.ShowPopup(Control.MousePosition);
            }
        }

        private void gViewSeri_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            int Index = gViewSeri.GetFocusedDataSourceRowIndex();
            if (Index >= 0)
            {
                // Any cell edit marks the focused row, which blocks bVarsayilan until the changes
                // are saved.
                Veri_Seri[Index].Duzenlendi = true;
            }
        }

        private void tEfinans_Kullanici_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F1 in the user field copies the password box text to the clipboard.
            if (e.Alt && e.KeyCode == Keys.F1)
                Clipboard.SetText(tEfinans_Sifre.Text);
        }

        private void FaturaSecimi(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // Requires a stored company (Id above zero) before a template path can be chosen.
            if (Veri != null && Veri.Id > 0)
            {
                ButtonEdit b = sender as ButtonEdit;

                using OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Xslt Şablon Dosyası (*.xslt)|*.xslt";

                if (ofd.ShowDialog() == DialogResult.OK)

                {
                    // The three editors share this handler, and the sender's Name decides which
                    // one gets the selected path; the path is persisted only on save.
                    if (b.Name == bEf.Name) bEf.Text = ofd.FileName;
                    if (b.Name == bEar.Name) bEar.Text = ofd.FileName;
                    if (b.Name == bEmus.Name) bEmus.Text = ofd.FileName;

                }
            }
            else Program.Ceki.Ekran_Hata_Mesaji("Önce firmayı kaydetmelisiniz!", "Bilgi", DialogResult.OK);
        }

        private void tKurumsal_CheckedChanged(object sender, EventArgs e)
        {

        }
    }
}
