/*
 * A print dialog that lists printers and FastReport template files from a folder and lets the user
 * preview, print, create or edit a template against the DataSet in Veri. On load it fills both
 * combos, registers Veri with the shared Report, and restores the last printer and template
 * choices from the current user's registry through RegKullanici. Islem_Sonu serves both the print
 * and preview buttons. A successful print writes the choices back and closes the form with OK.
 * Callers set Veri and SablonDosyasıYolu before showing the form, because Load reads them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FastReport;
using Microsoft.Win32;
using Model;
using static CekirdekLib.CekirdekLib;

namespace CekirdekLib.Ekranlar
{
	public class Yazici_Ekrani : DevExpress.XtraEditors.XtraForm
	{
		private TableLayoutPanel tableLayoutPanel2;

		private DevExpress.XtraEditors.ComboBoxEdit tSablon;

		private DevExpress.XtraEditors.SpinEdit tBiter;

		private DevExpress.XtraEditors.SpinEdit tBaslar;

		private DevExpress.XtraEditors.ComboBoxEdit tSayfalar;

		private DevExpress.XtraEditors.CheckEdit tSirala;

		private DevExpress.XtraEditors.SpinEdit tKopya;

		private DevExpress.XtraEditors.ComboBoxEdit tYazici;

		private DevExpress.XtraEditors.LabelControl labelControl1;

		private DevExpress.XtraEditors.SimpleButton bYazdir;

		private DevExpress.XtraEditors.SimpleButton bKapat;

		private DevExpress.XtraEditors.SimpleButton bYeniSablon;

		private DevExpress.XtraEditors.SimpleButton bSablonDuzenle;

		private DevExpress.XtraEditors.SimpleButton bOnizleme;

		private DevExpress.XtraEditors.GroupControl groupControl1;

		private DevExpress.XtraEditors.GroupControl groupControl2;

		private DevExpress.XtraEditors.PanelControl panelControl4;

		private DevExpress.XtraEditors.LabelControl labelControl4;

		private DevExpress.XtraEditors.PanelControl panelControl3;

		private DevExpress.XtraEditors.LabelControl labelControl3;

		private DevExpress.XtraEditors.PanelControl panelControl2;

		private DevExpress.XtraEditors.LabelControl labelControl2;

		private DevExpress.XtraEditors.PanelControl panelControl1;

		private HelpProvider helpProvider1;

		private PanelControl panelControl5;

		/// <summary>
		/// A relative folder path. It also prefixes the registry value names, so "Raporlar" yields
		/// "Raporlar_yazici" and "Raporlar_sablon".
		/// </summary>
		public string SablonDosyasıYolu = "Raporlar";

		public DataSet Veri = new DataSet();

		private string SonyaziciSecimi = "";

		private string SonSablonSecimi = "";

		/// <summary>
		/// Shared by preview, print and edit. bDizaynEkle_Click replaces it with a new instance.
		/// </summary>
		private Report Report = new Report();

		private System.ComponentModel.IContainer components = null;

		public Yazici_Ekrani()
		{
			InitializeComponent();
		}

		private void Yazici_Ekrani_Load(object sender, EventArgs e)
		{
			List<Yazicilar> yazici = Cek.Get_Yazici();
			foreach (Yazicilar item in yazici)
			{
				tYazici.Properties.Items.Add(item.Yazici);
			}
			if (yazici.Count > 0)
			{
				// Preselects the Varsayilan value of the first list entry. A non-empty saved
				// printer below overrides it.
				tYazici.SelectedItem = yazici.First().Varsayilan;
			}
			if (!Directory.Exists(SablonDosyasıYolu))
			{
				Directory.CreateDirectory(SablonDosyasıYolu);
			}
			Dizin_Icerigini_Listele();
			// Data is registered once here. A replacement Report must register Veri again, as
			// bDizaynEkle_Click does.
			Report.RegisterData(Veri);
			string kayitliYazici = RegKullanici(SablonDosyasıYolu + "_yazici", "", Update_Data: false, "Yazici_Secimi");
			string kayitliSablon = RegKullanici(SablonDosyasıYolu + "_sablon", "", Update_Data: false, "Yazici_Secimi");
			if (kayitliYazici != null && kayitliYazici != "")
			{
				tYazici.SelectedItem = kayitliYazici;
			}
			if (kayitliSablon != null && kayitliSablon != "")
			{
				tSablon.SelectedItem = kayitliSablon;
			}
		}

		private void Dizin_Icerigini_Listele()
		{
			tSablon.Properties.Items.Clear();
			List<string> list = Cek.Dizin_Icerigini_Listele(SablonDosyasıYolu);
			if (list.Count > 0)
			{
				tSablon.Properties.Items.AddRange(list);
			}
			tSablon.SelectedIndex = 0;
		}

		public void Islem_Sonu(object sender, EventArgs e)
		{
			try
			{
				SimpleButton sb = sender as SimpleButton;
				if (tSablon.Properties.Items.Count <= 0)
				{
					return;
				}
				Report.Load(SablonDosyasıYolu + "\\" + tSablon.Text);
				// Preview and print are told apart by button text, so the two buttons must keep
				// different captions. Preview returns without saving choices or closing.
				if (sb.Text.Equals(bOnizleme.Text))
				{
					Report.Show(true, this);
					return;
				}
				Report.PrintSettings.Printer = tYazici.Text;
				Report.PrintSettings.Collate = tSirala.Checked;
				Report.PrintSettings.Copies = tKopya.EditValue.ObjectToInt(-1);
				Report.PrintSettings.ShowDialog = false;
				// Index 1 is "Sayfa Aralığı". The loop lists every page, so start 2 and end 5 give
				// "2,3,4,5", and a start above the end gives an empty string.
				if (tSayfalar.SelectedIndex == 1)
				{
					int sayfa = tBaslar.EditValue.ObjectToInt(-1);
					int sonSayfa = tBiter.EditValue.ObjectToInt(-1);
					string sayfalar = "";
					while (sayfa <= sonSayfa)
					{
						if (sayfalar.Length > 0)
						{
							sayfalar += ",";
						}
						sayfalar += sayfa;
						sayfa++;
					}
					Report.PrintSettings.PageNumbers = sayfalar;
				}
				Report.Print();
				// Reached only when Print did not throw. A failure shows the error and leaves the
				// dialog open with the old saved choices.
				RegKullanici(SablonDosyasıYolu + "_yazici", tYazici.Text, Update_Data: true, "Yazici_Secimi");
				RegKullanici(SablonDosyasıYolu + "_sablon", tSablon.Text, Update_Data: true, "Yazici_Secimi");
				base.DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				Cek.Ekran_Hata_Mesaji(ex.Message, "Şablon Hatası");
			}
		}

		private void bDizaynEkle_Click(object sender, EventArgs e)
		{
			// The fresh Report discards any loaded template. After the modal designer closes, the
			// folder is listed again so a newly saved template appears.
			Report = new Report();
			Report.RegisterData(Veri);
			Report.Design(true);
			Dizin_Icerigini_Listele();
		}

		private void bDuzenle_Click(object sender, EventArgs e)
		{
			if (tSablon.SelectedIndex >= 0)
			{
				Report.Load(SablonDosyasıYolu + "\\" + tSablon.Text);
				Report.Design(true);
			}
		}

		private void tSayfalar_SelectedIndexChanged_1(object sender, EventArgs e)
		{
			// The range editors are enabled for every index except 0 ("Tüm Sayfalar").
			tBaslar.Enabled = tSayfalar.SelectedIndex != 0;
			tBiter.Enabled = tSayfalar.SelectedIndex != 0;
		}

		private void Yazici_Ekrani_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
			// These keys reach the form because KeyPreview is true. Return acts exactly like
			// clicking bYazdir.
			if (e.KeyCode == Keys.Return)
			{
				bYazdir.PerformClick();
			}
		}

		/// <summary>
		/// Reads the value Key under HKCU\Software\Dornedex\{Dizin}. If that parent key is absent,
		/// the read is skipped and "" is returned unless Update_Data is set.
		/// </summary>
		public string RegKullanici(string Key, string Default_Data, bool Update_Data, string Dizin = "Yazici_Secimi")
		{
			RegistryKey anaAnahtar = Registry.CurrentUser.OpenSubKey("Software\\Dornedex", writable: true);
			string result = "";
			if (anaAnahtar != null)
			{
				try
				{
					using (RegistryKey anahtar = anaAnahtar.CreateSubKey(Dizin))
					{
						// A missing value makes GetValue return null, so ToString throws. The
						// catch then stores Default_Data and returns it.
						result = anahtar.GetValue(Key).ToString();
						anaAnahtar.Flush();
						anahtar.Flush();
					}
				}
				catch
				{
					using (RegistryKey dornedex = Registry.CurrentUser.CreateSubKey("Software\\Dornedex"))
					using (RegistryKey anahtar = dornedex.CreateSubKey(Dizin))
					{
						anahtar.SetValue(Key, Default_Data);
					}
					result = Default_Data;
				}
				anaAnahtar.Close();
			}
			// In update mode the value written and returned is Default_Data, whatever was read.
			if (Update_Data)
			{
				using (RegistryKey dornedex = Registry.CurrentUser.CreateSubKey("Software\\Dornedex"))
				using (RegistryKey anahtar = dornedex.CreateSubKey(Dizin))
				{
					anahtar.SetValue(Key, Default_Data);
				}
				result = Default_Data;
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Yazici_Ekrani));
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.bYazdir = new DevExpress.XtraEditors.SimpleButton();
			this.bKapat = new DevExpress.XtraEditors.SimpleButton();
			this.tSablon = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tBiter = new DevExpress.XtraEditors.SpinEdit();
			this.tBaslar = new DevExpress.XtraEditors.SpinEdit();
			this.tSayfalar = new DevExpress.XtraEditors.ComboBoxEdit();
			this.tSirala = new DevExpress.XtraEditors.CheckEdit();
			this.tKopya = new DevExpress.XtraEditors.SpinEdit();
			this.tYazici = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.bYeniSablon = new DevExpress.XtraEditors.SimpleButton();
			this.bSablonDuzenle = new DevExpress.XtraEditors.SimpleButton();
			this.bOnizleme = new DevExpress.XtraEditors.SimpleButton();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panelControl5 = new DevExpress.XtraEditors.PanelControl();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tSablon.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBiter.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tBaslar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tSayfalar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tSirala.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tKopya.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tYazici.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).BeginInit();
			this.panelControl5.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel2.ColumnCount = 4;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.bYazdir, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.bKapat, 2, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 8);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(369, 30);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// bYazdir
			// 
			this.bYazdir.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bYazdir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.bYazdir.ImageOptions.ImageToTextIndent = 5;
			this.bYazdir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bYazdir.ImageOptions.SvgImage")));
			this.bYazdir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.bYazdir.Location = new System.Drawing.Point(87, 3);
			this.bYazdir.Name = "bYazdir";
			this.bYazdir.Size = new System.Drawing.Size(94, 24);
			this.bYazdir.TabIndex = 26;
			this.bYazdir.Text = "Yazdır";
			this.bYazdir.Click += new System.EventHandler(this.Islem_Sonu);
			// 
			// bKapat
			// 
			this.bKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bKapat.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bKapat.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.bKapat.ImageOptions.ImageToTextIndent = 5;
			this.bKapat.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bKapat.ImageOptions.SvgImage")));
			this.bKapat.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.bKapat.Location = new System.Drawing.Point(187, 3);
			this.bKapat.Name = "bKapat";
			this.bKapat.Size = new System.Drawing.Size(94, 24);
			this.bKapat.TabIndex = 25;
			this.bKapat.Text = "Kapat [Esc]";
			// 
			// tSablon
			// 
			this.tSablon.EditValue = "";
			this.tSablon.Location = new System.Drawing.Point(92, 26);
			this.tSablon.Name = "tSablon";
			this.tSablon.Properties.AutoHeight = false;
			this.tSablon.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tSablon.Properties.NullValuePrompt = "Şablon Seçimi Yapınız..";
			this.tSablon.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.tSablon.Size = new System.Drawing.Size(258, 22);
			this.tSablon.TabIndex = 6;
			// 
			// tBiter
			// 
			this.tBiter.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.tBiter.Enabled = false;
			this.tBiter.Location = new System.Drawing.Point(287, 54);
			this.tBiter.Name = "tBiter";
			this.tBiter.Properties.AllowMouseWheel = false;
			this.tBiter.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.tBiter.Properties.Appearance.Options.UseFont = true;
			this.tBiter.Properties.Appearance.Options.UseTextOptions = true;
			this.tBiter.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tBiter.Properties.AutoHeight = false;
			this.tBiter.Properties.DisplayFormat.FormatString = "n0";
			this.tBiter.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tBiter.Properties.EditFormat.FormatString = "n0";
			this.tBiter.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tBiter.Properties.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tBiter.Properties.MaxLength = 3;
			this.tBiter.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.tBiter.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.tBiter.Size = new System.Drawing.Size(63, 22);
			this.tBiter.TabIndex = 5;
			// 
			// tBaslar
			// 
			this.tBaslar.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.tBaslar.Enabled = false;
			this.tBaslar.Location = new System.Drawing.Point(218, 54);
			this.tBaslar.Name = "tBaslar";
			this.tBaslar.Properties.AllowMouseWheel = false;
			this.tBaslar.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.tBaslar.Properties.Appearance.Options.UseFont = true;
			this.tBaslar.Properties.Appearance.Options.UseTextOptions = true;
			this.tBaslar.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tBaslar.Properties.AutoHeight = false;
			this.tBaslar.Properties.DisplayFormat.FormatString = "n0";
			this.tBaslar.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tBaslar.Properties.EditFormat.FormatString = "n0";
			this.tBaslar.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tBaslar.Properties.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tBaslar.Properties.MaxLength = 3;
			this.tBaslar.Properties.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
			this.tBaslar.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.tBaslar.Size = new System.Drawing.Size(63, 22);
			this.tBaslar.TabIndex = 4;
			// 
			// tSayfalar
			// 
			this.tSayfalar.EditValue = "Tüm Sayfalar";
			this.tSayfalar.Location = new System.Drawing.Point(92, 54);
			this.tSayfalar.Name = "tSayfalar";
			this.tSayfalar.Properties.AutoHeight = false;
			this.tSayfalar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tSayfalar.Properties.Items.AddRange(new object[] {
            "Tüm Sayfalar",
            "Sayfa Aralığı"});
			this.tSayfalar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.tSayfalar.Size = new System.Drawing.Size(120, 22);
			this.tSayfalar.TabIndex = 3;
			this.tSayfalar.SelectedIndexChanged += new System.EventHandler(this.tSayfalar_SelectedIndexChanged_1);
			// 
			// tSirala
			// 
			this.tSirala.Location = new System.Drawing.Point(159, 26);
			this.tSirala.Name = "tSirala";
			this.tSirala.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.tSirala.Properties.Appearance.Options.UseFont = true;
			this.tSirala.Properties.AutoHeight = false;
			this.tSirala.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
			this.tSirala.Properties.Caption = "Sırala";
			this.tSirala.Properties.LookAndFeel.SkinName = "Office 2013";
			this.tSirala.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this.tSirala.Size = new System.Drawing.Size(53, 22);
			this.tSirala.TabIndex = 2;
			// 
			// tKopya
			// 
			this.tKopya.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.tKopya.Location = new System.Drawing.Point(92, 26);
			this.tKopya.Name = "tKopya";
			this.tKopya.Properties.AllowMouseWheel = false;
			this.tKopya.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
			this.tKopya.Properties.Appearance.Options.UseFont = true;
			this.tKopya.Properties.Appearance.Options.UseTextOptions = true;
			this.tKopya.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.tKopya.Properties.AutoHeight = false;
			this.tKopya.Properties.BeepOnError = false;
			this.tKopya.Properties.DisplayFormat.FormatString = "n0";
			this.tKopya.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tKopya.Properties.EditFormat.FormatString = "n0";
			this.tKopya.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.tKopya.Properties.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tKopya.Properties.MaskSettings.Set("mask", "N0");
			this.tKopya.Properties.MaxLength = 5;
			this.tKopya.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
			this.tKopya.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.tKopya.Size = new System.Drawing.Size(61, 22);
			this.tKopya.TabIndex = 1;
			// 
			// tYazici
			// 
			this.tYazici.EditValue = "";
			this.tYazici.Location = new System.Drawing.Point(103, 12);
			this.tYazici.Name = "tYazici";
			this.tYazici.Properties.AutoHeight = false;
			this.tYazici.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.tYazici.Properties.NullValuePrompt = "Yazıcı Seçimi Yapınız..";
			this.tYazici.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.tYazici.Size = new System.Drawing.Size(263, 22);
			this.tYazici.TabIndex = 0;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Options.UseTextOptions = true;
			this.labelControl1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl1.Location = new System.Drawing.Point(2, 2);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.labelControl1.Size = new System.Drawing.Size(82, 18);
			this.labelControl1.TabIndex = 18;
			this.labelControl1.Text = "Yazıcı";
			// 
			// bYeniSablon
			// 
			this.bYeniSablon.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.bYeniSablon.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bYeniSablon.ImageOptions.SvgImage")));
			this.bYeniSablon.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.bYeniSablon.Location = new System.Drawing.Point(5, 54);
			this.bYeniSablon.Name = "bYeniSablon";
			this.bYeniSablon.Size = new System.Drawing.Size(111, 22);
			this.bYeniSablon.TabIndex = 22;
			this.bYeniSablon.Text = "Yeni Şablon";
			this.bYeniSablon.Click += new System.EventHandler(this.bDizaynEkle_Click);
			// 
			// bSablonDuzenle
			// 
			this.bSablonDuzenle.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.bSablonDuzenle.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bSablonDuzenle.ImageOptions.SvgImage")));
			this.bSablonDuzenle.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.bSablonDuzenle.Location = new System.Drawing.Point(122, 54);
			this.bSablonDuzenle.Name = "bSablonDuzenle";
			this.bSablonDuzenle.Size = new System.Drawing.Size(111, 22);
			this.bSablonDuzenle.TabIndex = 23;
			this.bSablonDuzenle.Text = "Şablon Düzenle";
			this.bSablonDuzenle.Click += new System.EventHandler(this.bDuzenle_Click);
			// 
			// bOnizleme
			// 
			this.bOnizleme.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this.bOnizleme.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bOnizleme.ImageOptions.SvgImage")));
			this.bOnizleme.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
			this.bOnizleme.Location = new System.Drawing.Point(239, 54);
			this.bOnizleme.Name = "bOnizleme";
			this.bOnizleme.Size = new System.Drawing.Size(111, 22);
			this.bOnizleme.TabIndex = 24;
			this.bOnizleme.Text = "Önizleme";
			this.bOnizleme.Click += new System.EventHandler(this.Islem_Sonu);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.panelControl4);
			this.groupControl1.Controls.Add(this.tSablon);
			this.groupControl1.Controls.Add(this.bOnizleme);
			this.groupControl1.Controls.Add(this.bYeniSablon);
			this.groupControl1.Controls.Add(this.bSablonDuzenle);
			this.groupControl1.Location = new System.Drawing.Point(11, 127);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(355, 81);
			this.groupControl1.TabIndex = 25;
			this.groupControl1.Text = "Tasarım Seçenekleri";
			// 
			// panelControl4
			// 
			this.panelControl4.Controls.Add(this.labelControl4);
			this.panelControl4.Location = new System.Drawing.Point(5, 26);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(81, 22);
			this.panelControl4.TabIndex = 30;
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Options.UseTextOptions = true;
			this.labelControl4.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl4.Location = new System.Drawing.Point(2, 2);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.labelControl4.Size = new System.Drawing.Size(77, 18);
			this.labelControl4.TabIndex = 18;
			this.labelControl4.Text = "Şablon";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.panelControl3);
			this.groupControl2.Controls.Add(this.panelControl2);
			this.groupControl2.Controls.Add(this.tKopya);
			this.groupControl2.Controls.Add(this.tSirala);
			this.groupControl2.Controls.Add(this.tSayfalar);
			this.groupControl2.Controls.Add(this.tBiter);
			this.groupControl2.Controls.Add(this.tBaslar);
			this.groupControl2.Location = new System.Drawing.Point(11, 40);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(355, 81);
			this.groupControl2.TabIndex = 26;
			this.groupControl2.Text = "Yazdırma Seçenekleri";
			// 
			// panelControl3
			// 
			this.panelControl3.Controls.Add(this.labelControl3);
			this.panelControl3.Location = new System.Drawing.Point(5, 54);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(81, 22);
			this.panelControl3.TabIndex = 30;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Options.UseTextOptions = true;
			this.labelControl3.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl3.Location = new System.Drawing.Point(2, 2);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.labelControl3.Size = new System.Drawing.Size(77, 18);
			this.labelControl3.TabIndex = 18;
			this.labelControl3.Text = "Sayfa";
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.labelControl2);
			this.panelControl2.Location = new System.Drawing.Point(5, 26);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(81, 22);
			this.panelControl2.TabIndex = 29;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Options.UseTextOptions = true;
			this.labelControl2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelControl2.Location = new System.Drawing.Point(2, 2);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.labelControl2.Size = new System.Drawing.Size(77, 18);
			this.labelControl2.TabIndex = 18;
			this.labelControl2.Text = "Kopya Sayısı";
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.labelControl1);
			this.panelControl1.Location = new System.Drawing.Point(11, 12);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(86, 22);
			this.panelControl1.TabIndex = 28;
			// 
			// helpProvider1
			// 
			this.helpProvider1.HelpNamespace = "Yazıcı ve Tasarım ekranı tasarım seçeneklerine sınırsız yazıcı şablonları ekleyeb" +
    "ilir ihtiyacınıza göre çıktı alabilirsiniz..";
			// 
			// panelControl5
			// 
			this.panelControl5.Controls.Add(this.tableLayoutPanel2);
			this.panelControl5.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelControl5.Location = new System.Drawing.Point(0, 219);
			this.panelControl5.Name = "panelControl5";
			this.panelControl5.Size = new System.Drawing.Size(379, 47);
			this.panelControl5.TabIndex = 29;
			// 
			// Yazici_Ekrani
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(379, 266);
			this.Controls.Add(this.panelControl5);
			this.Controls.Add(this.panelControl1);
			this.Controls.Add(this.groupControl2);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.tYazici);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.helpProvider1.SetHelpString(this, "Yazıcı ve Tasarım ekranı tasarım seçeneklerine sınırsız yazıcı şablonları ekleyeb" +
        "ilir ihtiyacınıza göre çıktı alabilirsiniz..");
			this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("Yazici_Ekrani.IconOptions.Icon")));
			this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("Yazici_Ekrani.IconOptions.SvgImage")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Yazici_Ekrani";
			this.helpProvider1.SetShowHelp(this, true);
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Yazdırma Ekranı";
			this.Load += new System.EventHandler(this.Yazici_Ekrani_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Yazici_Ekrani_KeyDown);
			this.tableLayoutPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tSablon.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBiter.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tBaslar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tSayfalar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tSirala.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tKopya.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tYazici.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelControl5)).EndInit();
			this.panelControl5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
