/*
 * Lists the current firm's depots in an editable grid and lets the user add, save and delete them.
 * The list held in Depo is shared by every handler: it is the grid's data source, Insert appends
 * to it, delete removes from it, and save walks it. Depo is filled on Load and is not fetched
 * again afterwards. With KeyPreview on, the form's key handler receives Insert, F2 and Escape even
 * while the grid has focus.
 */
using CekirdekLib;
using CekirdekLib.Model;
using DevExpress.Data;
using DevExpress.Utils;
using System;
using Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
namespace CekirdekLib.Ekranlar
{
    public class Depolar : DevExpress.XtraEditors.XtraForm
    {
        private DevExpress.XtraGrid.GridControl gControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gView;
        private DevExpress.XtraGrid.Columns.GridColumn colId_Depo;
        private DevExpress.XtraGrid.Columns.GridColumn colDepoAdi;
        private DevExpress.XtraGrid.Columns.GridColumn colDepoKodu;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton bKaydet;
        private DevExpress.XtraEditors.SimpleButton bKapat;
        private DevExpress.XtraEditors.LabelControl labelControl14;

        /// <summary>
        /// Bound directly to the grid, so cell edits change these objects; a row with Id -1 has not
        /// been saved yet.
        /// </summary>
        List<Tab_Depo> Depo = new List<Tab_Depo>();

        private IContainer components = null;

        public Depolar()
        {
            InitializeComponent();
        }

        private void Depolar_Load(object sender, EventArgs e)
        {
            Depolari_Getir();
        }

        private void Depolari_Getir()
        {
            // The field is reassigned, so the grid must be pointed at the new list.
            Depo = CekirdekLib.Cek.Get_Depo(CekirdekLib.FirmaId, "");
            gControl.DataSource = Depo;
        }

        private void bKaydet_Click(object sender, EventArgs e)
        {
            // Every row is processed on each save. Rows with a positive Id are passed with "U"
            // whether or not they changed. Any other Id, including 0, goes to the insert branch,
            // which needs both DepoAdi and DepoAdresi non-empty and shows one message per row.
            foreach (Tab_Depo b in Depo)
            {
                if (b.Id > 0)
                    CekirdekLib.Cek.Sql_Run(b, "U", CekirdekLib.FirmaId, "");
                else
                {
                    if (b.DepoAdi != "" && b.DepoAdresi != "")
                    {
                        try
                        {
                            // Storing the returned Id makes the next save update this row instead
                            // of inserting it again. If the insert fails, Id stays -1 and the row
                            // is inserted on the next save.
                            b.Id = CekirdekLib.Cek.Sql_Run(b, "I", CekirdekLib.FirmaId, "");
                            // A returned -1 is routed through the catch so it shows the same
                            // failure message as an exception.
                            if (b.Id == -1) throw new Exception();
                            CekirdekLib.Cek.Ekran_Hata_Mesaji("Kayıt İşlemi Başarılı", "Başarılı", DialogResult.OK, null);
                        }
                        catch
                        {
                            CekirdekLib.Cek.Ekran_Hata_Mesaji("Kayıt İşlemi Başarısız", "Kayıt Başarısız", DialogResult.OK, null);
                        }
                    }
                    else
                        CekirdekLib.Cek.Ekran_Hata_Mesaji("Depo Kodu ya da Depo Adı girilmedi", "Kayıt Başarısız", DialogResult.OK, null);
                }
            }
        }

        private void Depolar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Insert)
            {
                // Looks for an existing unsaved row so that Insert never adds a second one; if
                // several rows have Id -1, the last index wins.
                bool yeniSatirYok = true;
                int yeniSatir = -1;
                int i = 0;
                foreach (Tab_Depo s in Depo)
                {
                    if (s.Id == -1)
                    {
                        yeniSatirYok = false;
                        yeniSatir = i;
                    }
                    i++;
                }
                if (yeniSatirYok)
                {
                    Depo.Add(new Tab_Depo() { Id = -1, DepoAdi = "", DepoAdresi = "" });
                }
                // A plain List does not notify the grid when it changes, so the view is refreshed
                // by hand after Add.
                gView.RefreshData();
                // If the unsaved row is at index 2, focus moves to its row handle. If there was
                // none, the appended row is last, so MoveLast reaches it; an unsaved row at index
                // 0 also falls through to MoveLast.
                if (yeniSatir > 0)
                    gView.FocusedRowHandle = gView.GetRowHandle(yeniSatir);
                else
                    gView.MoveLast();
            }
            if (e.KeyCode == Keys.F2) bKaydet.PerformClick();
            if (e.KeyCode == Keys.Escape) bKapat.PerformClick();
        }

        private void gControl_KeyDown(object sender, KeyEventArgs e)
        {
            // This is an index into Depo, not a view row handle, so it matches the list even when
            // the grid is sorted.
            int a = gView.GetFocusedDataSourceRowIndex();
            if (e.Control && e.KeyCode == Keys.Delete)
            {
                if (Depo.Count > 0)
                {
                    string mesaj = "";
                    try
                    {
                        bool r = false;
                        string depoId = Depo[a].Id.ToString();
                        // Each check runs only if the previous one found nothing: count headers,
                        // then stock movements, then transfer headers as source or target. The
                        // table names are built per firm and period, e.g. FirmaId 3 and Donem 1
                        // give "F3_1_Stok_Hareket". Any hit blocks the delete.
                        r = CekirdekLib.Cek.Kontrol_Sql_Veri(string.Format("F{0}_{1}_Sayim_Baslik", CekirdekLib.FirmaId, CekirdekLib.Donem), "TOP 1 DepoId", "WHERE DepoId =" + depoId);
                        if (!r) r = CekirdekLib.Cek.Kontrol_Sql_Veri(string.Format("F{0}_{1}_Stok_Hareket", CekirdekLib.FirmaId, CekirdekLib.Donem), "TOP 1 DepoId", "WHERE DepoId =" + depoId);
                        if (!r) r = CekirdekLib.Cek.Kontrol_Sql_Veri(string.Format("F{0}_{1}_Depo_Hareket_Baslik", CekirdekLib.FirmaId, CekirdekLib.Donem), "TOP 1 KaynakDepoId", "WHERE HedefDepoId = " + depoId + " or KaynakDepoId =" + depoId);
                        if (!r)
                        {
                            CekirdekLib.Cek.Sql_Run(Depo[a], "D", CekirdekLib.FirmaId, "");
                            mesaj = "Silme İşlemi Başarılı";
                            // Removed only after the database call returns, so a throwing delete
                            // leaves the row in the grid.
                            Depo.RemoveAt(a);
                        }
                        else
                            mesaj = "Bu depo silinemez.. \nDepoya ait hareketler mevcut!";
                    }
                    catch
                    {
                        mesaj = "Silme İşlemi Başarısız";
                    }
                    CekirdekLib.Cek.Ekran_Hata_Mesaji(mesaj, "Bilgi", DialogResult.OK, null);
                    gView.RefreshData();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The Id column is not visible. Kapat has DialogResult Cancel, which
        /// closes the form when it is shown with ShowDialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Depolar));
            this.gControl = new DevExpress.XtraGrid.GridControl();
            this.gView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId_Depo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepoAdi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepoKodu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.bKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.bKapat = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            ((ISupportInitialize)(this.gControl)).BeginInit();
            ((ISupportInitialize)(this.gView)).BeginInit();
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gControl
            // 
            this.gControl.Location = new System.Drawing.Point(12, 71);
            this.gControl.MainView = this.gView;
            this.gControl.Name = "gControl";
            this.gControl.Size = new System.Drawing.Size(332, 178);
            this.gControl.TabIndex = 41;
            this.gControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gView});
            this.gControl.KeyDown += new KeyEventHandler(this.gControl_KeyDown);
            // 
            // gView
            // 
            this.gView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId_Depo,
            this.colDepoAdi,
            this.colDepoKodu});
            this.gView.GridControl = this.gControl;
            this.gView.Name = "gView";
            this.gView.OptionsBehavior.EditorShowMode = EditorShowMode.MouseDownFocused;
            this.gView.OptionsMenu.EnableColumnMenu = false;
            this.gView.OptionsView.ShowGroupPanel = false;
            this.gView.OptionsView.ShowIndicator = false;
            // 
            // colId_Depo
            // 
            this.colId_Depo.Caption = "Id";
            this.colId_Depo.FieldName = "Id";
            this.colId_Depo.Name = "colId_Depo";
            this.colId_Depo.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // colDepoAdi
            // 
            this.colDepoAdi.Caption = "Depo Adı";
            this.colDepoAdi.FieldName = "DepoAdresi";
            this.colDepoAdi.Name = "colDepoAdi";
            this.colDepoAdi.Visible = true;
            this.colDepoAdi.VisibleIndex = 1;
            this.colDepoAdi.Width = 182;
            // 
            // colDepoKodu
            // 
            this.colDepoKodu.Caption = "Depo Kodu";
            this.colDepoKodu.FieldName = "DepoAdi";
            this.colDepoKodu.Name = "colDepoKodu";
            this.colDepoKodu.Visible = true;
            this.colDepoKodu.VisibleIndex = 0;
            this.colDepoKodu.Width = 94;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tableLayoutPanel1);
            this.panelControl1.Dock = DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 257);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(356, 42);
            this.panelControl1.TabIndex = 43;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.bKaydet, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.bKapat, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(332, 29);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // bKaydet
            // 
            this.bKaydet.Dock = DockStyle.Fill;
            this.bKaydet.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bKaydet.ImageOptions.ImageToTextIndent = 5;
            this.bKaydet.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bKaydet.ImageOptions.SvgImage")));
            this.bKaydet.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bKaydet.Location = new System.Drawing.Point(69, 3);
            this.bKaydet.Name = "bKaydet";
            this.bKaydet.Size = new System.Drawing.Size(94, 23);
            this.bKaydet.TabIndex = 19;
            this.bKaydet.Text = "Kaydet [ F2 ]";
            this.bKaydet.Click += new EventHandler(this.bKaydet_Click);
            // 
            // bKapat
            // 
            this.bKapat.DialogResult = DialogResult.Cancel;
            this.bKapat.Dock = DockStyle.Fill;
            this.bKapat.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bKapat.ImageOptions.ImageToTextIndent = 5;
            this.bKapat.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bKapat.ImageOptions.SvgImage")));
            this.bKapat.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.bKapat.Location = new System.Drawing.Point(169, 3);
            this.bKapat.Name = "bKapat";
            this.bKapat.Size = new System.Drawing.Size(94, 23);
            this.bKapat.TabIndex = 20;
            this.bKapat.Text = "Kapat [ ESC ]";
            // 
            // labelControl14
            // 
            this.labelControl14.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl14.Appearance.ForeColor = System.Drawing.Color.Black;
            this.labelControl14.Appearance.Options.UseBackColor = true;
            this.labelControl14.Appearance.Options.UseForeColor = true;
            this.labelControl14.Appearance.Options.UseTextOptions = true;
            this.labelControl14.Appearance.TextOptions.VAlignment = VertAlignment.Center;
            this.labelControl14.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl14.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.labelControl14.Dock = DockStyle.Top;
            this.labelControl14.Location = new System.Drawing.Point(0, 0);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Padding = new Padding(3, 0, 0, 0);
            this.labelControl14.Size = new System.Drawing.Size(356, 63);
            this.labelControl14.TabIndex = 44;
            this.labelControl14.Text = " Depo, Şube tanımlamanıza olanak sağlar..\r\n\"İnsert\" tuşu ekler..\r\n\"Delete\" tuşu seçili olan depoyu siler..";
            // 
            // Depolar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 299);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.gControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Depolar.IconOptions.Icon")));
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("Depolar.IconOptions.SvgImage")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Depolar";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Depolar";
            this.Load += new EventHandler(this.Depolar_Load);
            this.KeyDown += new KeyEventHandler(this.Depolar_KeyDown);
            ((ISupportInitialize)(this.gControl)).EndInit();
            ((ISupportInitialize)(this.gView)).EndInit();
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
