namespace Ayarlar.Ekranlar
{
    partial class FirmaEkle
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject5 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject6 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject7 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject8 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject9 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject10 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject11 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject12 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FirmaEkle));
            this.tTelefon = new DevExpress.XtraEditors.TextEdit();
            this.tVergiNo = new DevExpress.XtraEditors.TextEdit();
            this.tVergiDairesi = new DevExpress.XtraEditors.TextEdit();
            this.tKodu = new DevExpress.XtraEditors.TextEdit();
            this.tUnvani = new DevExpress.XtraEditors.MemoEdit();
            this.tAdres = new DevExpress.XtraEditors.MemoEdit();
            this.tFaks = new DevExpress.XtraEditors.TextEdit();
            this.tIlce = new DevExpress.XtraEditors.TextEdit();
            this.tIl = new DevExpress.XtraEditors.TextEdit();
            this.tPostKodu = new DevExpress.XtraEditors.TextEdit();
            this.tNo = new DevExpress.XtraEditors.TextEdit();
            this.tWeb = new DevExpress.XtraEditors.TextEdit();
            this.tEposta = new DevExpress.XtraEditors.TextEdit();
            this.tSoyadi = new DevExpress.XtraEditors.TextEdit();
            this.tAdi = new DevExpress.XtraEditors.TextEdit();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tMedikal = new DevExpress.XtraEditors.CheckEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.bEkle = new DevExpress.XtraBars.BarButtonItem();
            this.bSatirSil = new DevExpress.XtraBars.BarButtonItem();
            this.bVarsayilan = new DevExpress.XtraBars.BarButtonItem();
            this.tEtiket = new DevExpress.XtraEditors.CheckEdit();
            this.tFaturaNo = new DevExpress.XtraEditors.CheckEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.bEmus = new DevExpress.XtraEditors.ButtonEdit();
            this.bEar = new DevExpress.XtraEditors.ButtonEdit();
            this.bEf = new DevExpress.XtraEditors.ButtonEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.gControlSeri = new DevExpress.XtraGrid.GridControl();
            this.gViewSeri = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeri = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colAciklama = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colBelgeTuru = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tBelgeTuru = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.colVarsSeri = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.tVarsSeri = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tEfinans_Kullanici = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.tEfinans_Sifre = new DevExpress.XtraEditors.TextEdit();
            this.pSagMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.bKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.bKapat = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.tKurumsal = new DevExpress.XtraEditors.CheckEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.tGidenFirmaEtiket = new DevExpress.XtraEditors.ButtonEdit();
            this.tEntegrator = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(this.tTelefon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVergiNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVergiDairesi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKodu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tUnvani.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAdres.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFaks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIlce.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPostKodu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tWeb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEposta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSoyadi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAdi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tMedikal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEtiket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFaturaNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEmus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEf.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControlSeri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gViewSeri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBelgeTuru)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVarsSeri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEfinans_Kullanici.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEfinans_Sifre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pSagMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tKurumsal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tGidenFirmaEtiket.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEntegrator.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tTelefon
            // 
            this.tTelefon.Location = new System.Drawing.Point(146, 277);
            this.tTelefon.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tTelefon.Name = "tTelefon";
            this.tTelefon.Properties.AllowMouseWheel = false;
            this.tTelefon.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tTelefon.Properties.Appearance.Options.UseBackColor = true;
            this.tTelefon.Properties.AutoHeight = false;
            this.tTelefon.Properties.LookAndFeel.SkinName = "VS2010";
            this.tTelefon.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tTelefon.Size = new System.Drawing.Size(163, 27);
            this.tTelefon.TabIndex = 19;
            this.tTelefon.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tVergiNo
            // 
            this.tVergiNo.Location = new System.Drawing.Point(316, 124);
            this.tVergiNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tVergiNo.Name = "tVergiNo";
            this.tVergiNo.Properties.AllowMouseWheel = false;
            this.tVergiNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tVergiNo.Properties.Appearance.Options.UseBackColor = true;
            this.tVergiNo.Properties.AutoHeight = false;
            this.tVergiNo.Properties.LookAndFeel.SkinName = "VS2010";
            this.tVergiNo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tVergiNo.Size = new System.Drawing.Size(163, 27);
            this.tVergiNo.TabIndex = 9;
            this.tVergiNo.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tVergiDairesi
            // 
            this.tVergiDairesi.Location = new System.Drawing.Point(146, 124);
            this.tVergiDairesi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tVergiDairesi.Name = "tVergiDairesi";
            this.tVergiDairesi.Properties.AllowMouseWheel = false;
            this.tVergiDairesi.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tVergiDairesi.Properties.Appearance.Options.UseBackColor = true;
            this.tVergiDairesi.Properties.AutoHeight = false;
            this.tVergiDairesi.Properties.LookAndFeel.SkinName = "VS2010";
            this.tVergiDairesi.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tVergiDairesi.Size = new System.Drawing.Size(163, 27);
            this.tVergiDairesi.TabIndex = 8;
            this.tVergiDairesi.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tKodu
            // 
            this.tKodu.EditValue = "";
            this.tKodu.Location = new System.Drawing.Point(146, 6);
            this.tKodu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tKodu.Name = "tKodu";
            this.tKodu.Properties.AllowMouseWheel = false;
            this.tKodu.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tKodu.Properties.Appearance.Options.UseBackColor = true;
            this.tKodu.Properties.AutoHeight = false;
            this.tKodu.Properties.LookAndFeel.SkinName = "VS2010";
            this.tKodu.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tKodu.Properties.MaxLength = 20;
            this.tKodu.Size = new System.Drawing.Size(163, 27);
            this.tKodu.TabIndex = 1;
            this.tKodu.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tUnvani
            // 
            this.tUnvani.Location = new System.Drawing.Point(146, 41);
            this.tUnvani.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tUnvani.Name = "tUnvani";
            this.tUnvani.Properties.AllowMouseWheel = false;
            this.tUnvani.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tUnvani.Properties.Appearance.Options.UseBackColor = true;
            this.tUnvani.Properties.LookAndFeel.SkinName = "VS2010";
            this.tUnvani.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tUnvani.Properties.MaxLength = 100;
            this.tUnvani.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tUnvani.Size = new System.Drawing.Size(334, 42);
            this.tUnvani.TabIndex = 3;
            this.tUnvani.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tAdres
            // 
            this.tAdres.Location = new System.Drawing.Point(146, 159);
            this.tAdres.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tAdres.Name = "tAdres";
            this.tAdres.Properties.AllowMouseWheel = false;
            this.tAdres.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tAdres.Properties.Appearance.Options.UseBackColor = true;
            this.tAdres.Properties.LookAndFeel.SkinName = "VS2010";
            this.tAdres.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tAdres.Properties.MaxLength = 100;
            this.tAdres.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tAdres.Size = new System.Drawing.Size(334, 42);
            this.tAdres.TabIndex = 11;
            this.tAdres.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tFaks
            // 
            this.tFaks.Location = new System.Drawing.Point(316, 277);
            this.tFaks.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tFaks.Name = "tFaks";
            this.tFaks.Properties.AllowMouseWheel = false;
            this.tFaks.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tFaks.Properties.Appearance.Options.UseBackColor = true;
            this.tFaks.Properties.AutoHeight = false;
            this.tFaks.Properties.LookAndFeel.SkinName = "VS2010";
            this.tFaks.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tFaks.Size = new System.Drawing.Size(163, 27);
            this.tFaks.TabIndex = 20;
            this.tFaks.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tIlce
            // 
            this.tIlce.Location = new System.Drawing.Point(316, 242);
            this.tIlce.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tIlce.Name = "tIlce";
            this.tIlce.Properties.AllowMouseWheel = false;
            this.tIlce.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tIlce.Properties.Appearance.Options.UseBackColor = true;
            this.tIlce.Properties.AutoHeight = false;
            this.tIlce.Properties.LookAndFeel.SkinName = "VS2010";
            this.tIlce.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tIlce.Size = new System.Drawing.Size(163, 27);
            this.tIlce.TabIndex = 17;
            this.tIlce.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tIl
            // 
            this.tIl.Location = new System.Drawing.Point(146, 242);
            this.tIl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tIl.Name = "tIl";
            this.tIl.Properties.AllowMouseWheel = false;
            this.tIl.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tIl.Properties.Appearance.Options.UseBackColor = true;
            this.tIl.Properties.AutoHeight = false;
            this.tIl.Properties.LookAndFeel.SkinName = "VS2010";
            this.tIl.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tIl.Size = new System.Drawing.Size(163, 27);
            this.tIl.TabIndex = 16;
            this.tIl.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tPostKodu
            // 
            this.tPostKodu.EditValue = "";
            this.tPostKodu.Location = new System.Drawing.Point(146, 208);
            this.tPostKodu.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tPostKodu.Name = "tPostKodu";
            this.tPostKodu.Properties.AllowMouseWheel = false;
            this.tPostKodu.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tPostKodu.Properties.Appearance.Options.UseBackColor = true;
            this.tPostKodu.Properties.AutoHeight = false;
            this.tPostKodu.Properties.LookAndFeel.SkinName = "VS2010";
            this.tPostKodu.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tPostKodu.Size = new System.Drawing.Size(83, 27);
            this.tPostKodu.TabIndex = 13;
            this.tPostKodu.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tNo
            // 
            this.tNo.EditValue = "";
            this.tNo.Location = new System.Drawing.Point(236, 208);
            this.tNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tNo.Name = "tNo";
            this.tNo.Properties.AllowMouseWheel = false;
            this.tNo.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tNo.Properties.Appearance.Options.UseBackColor = true;
            this.tNo.Properties.AutoHeight = false;
            this.tNo.Properties.LookAndFeel.SkinName = "VS2010";
            this.tNo.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tNo.Size = new System.Drawing.Size(74, 27);
            this.tNo.TabIndex = 14;
            this.tNo.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tWeb
            // 
            this.tWeb.Location = new System.Drawing.Point(146, 311);
            this.tWeb.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tWeb.Name = "tWeb";
            this.tWeb.Properties.AllowMouseWheel = false;
            this.tWeb.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tWeb.Properties.Appearance.Options.UseBackColor = true;
            this.tWeb.Properties.AutoHeight = false;
            this.tWeb.Properties.LookAndFeel.SkinName = "VS2010";
            this.tWeb.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tWeb.Size = new System.Drawing.Size(334, 27);
            this.tWeb.TabIndex = 22;
            this.tWeb.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tEposta
            // 
            this.tEposta.Location = new System.Drawing.Point(146, 346);
            this.tEposta.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tEposta.Name = "tEposta";
            this.tEposta.Properties.AllowMouseWheel = false;
            this.tEposta.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tEposta.Properties.Appearance.Options.UseBackColor = true;
            this.tEposta.Properties.AutoHeight = false;
            this.tEposta.Properties.LookAndFeel.SkinName = "VS2010";
            this.tEposta.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tEposta.Size = new System.Drawing.Size(334, 27);
            this.tEposta.TabIndex = 24;
            this.tEposta.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tSoyadi
            // 
            this.tSoyadi.Location = new System.Drawing.Point(316, 90);
            this.tSoyadi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tSoyadi.Name = "tSoyadi";
            this.tSoyadi.Properties.AllowMouseWheel = false;
            this.tSoyadi.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tSoyadi.Properties.Appearance.Options.UseBackColor = true;
            this.tSoyadi.Properties.AutoHeight = false;
            this.tSoyadi.Properties.LookAndFeel.SkinName = "VS2010";
            this.tSoyadi.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tSoyadi.Size = new System.Drawing.Size(163, 27);
            this.tSoyadi.TabIndex = 6;
            this.tSoyadi.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // tAdi
            // 
            this.tAdi.Location = new System.Drawing.Point(146, 90);
            this.tAdi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tAdi.Name = "tAdi";
            this.tAdi.Properties.AllowMouseWheel = false;
            this.tAdi.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.tAdi.Properties.Appearance.Options.UseBackColor = true;
            this.tAdi.Properties.AutoHeight = false;
            this.tAdi.Properties.LookAndFeel.SkinName = "VS2010";
            this.tAdi.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.tAdi.Size = new System.Drawing.Size(163, 27);
            this.tAdi.TabIndex = 5;
            this.tAdi.EditValueChanged += new System.EventHandler(this.Otomatik_Kayit);
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Location = new System.Drawing.Point(4, 346);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(135, 27);
            this.label12.TabIndex = 34;
            this.label12.Text = "E-Posta";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label11.Location = new System.Drawing.Point(4, 311);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 27);
            this.label11.TabIndex = 33;
            this.label11.Text = "Web";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label10.Location = new System.Drawing.Point(4, 277);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(135, 27);
            this.label10.TabIndex = 32;
            this.label10.Text = "Telefon / Faks";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label9.Location = new System.Drawing.Point(4, 242);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 27);
            this.label9.TabIndex = 31;
            this.label9.Text = "İl / İlçe";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label8.Location = new System.Drawing.Point(4, 208);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(135, 27);
            this.label8.TabIndex = 30;
            this.label8.Text = "P.K. / Kapı No.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label7.Location = new System.Drawing.Point(4, 160);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(135, 41);
            this.label7.TabIndex = 29;
            this.label7.Text = "Adres";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label6.Location = new System.Drawing.Point(4, 124);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(135, 27);
            this.label6.TabIndex = 28;
            this.label6.Text = "Vergi D. / No.";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label5.Location = new System.Drawing.Point(4, 90);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 27);
            this.label5.TabIndex = 27;
            this.label5.Text = "Adı, Soyadı";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Location = new System.Drawing.Point(4, 42);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(135, 41);
            this.label3.TabIndex = 26;
            this.label3.Text = "Ünvanı";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 27);
            this.label1.TabIndex = 35;
            this.label1.Text = "Kodu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.tMedikal);
            this.panelControl2.Controls.Add(this.tEtiket);
            this.panelControl2.Controls.Add(this.tFaturaNo);
            this.panelControl2.Location = new System.Drawing.Point(4, 203);
            this.panelControl2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(601, 27);
            this.panelControl2.TabIndex = 64;
            // 
            // tMedikal
            // 
            this.tMedikal.Location = new System.Drawing.Point(243, 2);
            this.tMedikal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tMedikal.MenuManager = this.barManager1;
            this.tMedikal.Name = "tMedikal";
            this.tMedikal.Properties.Caption = "Medikal";
            this.tMedikal.Size = new System.Drawing.Size(77, 20);
            this.tMedikal.TabIndex = 64;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem1,
            this.barButtonItem2,
            this.barButtonItem3,
            this.bEkle,
            this.bSatirSil,
            this.bVarsayilan});
            this.barManager1.MaxItemId = 6;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.barDockControlTop.Size = new System.Drawing.Size(638, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 601);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.barDockControlBottom.Size = new System.Drawing.Size(638, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 601);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(638, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 601);
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Ekle";
            this.barButtonItem1.Id = 0;
            this.barButtonItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem1.ImageOptions.SvgImage")));
            this.barButtonItem1.Name = "barButtonItem1";
            this.barButtonItem1.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bEkle_ItemClick);
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "Sil";
            this.barButtonItem2.Id = 1;
            this.barButtonItem2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem2.ImageOptions.SvgImage")));
            this.barButtonItem2.Name = "barButtonItem2";
            this.barButtonItem2.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bSatirSil_ItemClick);
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Varsayılan";
            this.barButtonItem3.Id = 2;
            this.barButtonItem3.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem3.ImageOptions.SvgImage")));
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bVarsayilan_ItemClick);
            // 
            // bEkle
            // 
            this.bEkle.Caption = "Ekle";
            this.bEkle.Id = 3;
            this.bEkle.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bEkle.ImageOptions.Image")));
            this.bEkle.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bEkle.ImageOptions.LargeImage")));
            this.bEkle.Name = "bEkle";
            this.bEkle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bEkle_ItemClick);
            // 
            // bSatirSil
            // 
            this.bSatirSil.Caption = "Sil";
            this.bSatirSil.Id = 4;
            this.bSatirSil.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bSatirSil.ImageOptions.Image")));
            this.bSatirSil.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bSatirSil.ImageOptions.LargeImage")));
            this.bSatirSil.Name = "bSatirSil";
            this.bSatirSil.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bSatirSil_ItemClick);
            // 
            // bVarsayilan
            // 
            this.bVarsayilan.Caption = "Varsayilan";
            this.bVarsayilan.Id = 5;
            this.bVarsayilan.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("bVarsayilan.ImageOptions.Image")));
            this.bVarsayilan.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject("bVarsayilan.ImageOptions.LargeImage")));
            this.bVarsayilan.Name = "bVarsayilan";
            this.bVarsayilan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.bVarsayilan_ItemClick);
            // 
            // tEtiket
            // 
            this.tEtiket.Location = new System.Drawing.Point(136, 2);
            this.tEtiket.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tEtiket.MenuManager = this.barManager1;
            this.tEtiket.Name = "tEtiket";
            this.tEtiket.Properties.Caption = "Etiket Sor?";
            this.tEtiket.Size = new System.Drawing.Size(88, 20);
            this.tEtiket.TabIndex = 63;
            // 
            // tFaturaNo
            // 
            this.tFaturaNo.Location = new System.Drawing.Point(4, 2);
            this.tFaturaNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tFaturaNo.MenuManager = this.barManager1;
            this.tFaturaNo.Name = "tFaturaNo";
            this.tFaturaNo.Properties.Caption = "Fatura No Sor?";
            this.tFaturaNo.Size = new System.Drawing.Size(114, 20);
            this.tFaturaNo.TabIndex = 61;
            // 
            // label15
            // 
            this.label15.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label15.Location = new System.Drawing.Point(4, 69);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(135, 27);
            this.label15.TabIndex = 60;
            this.label15.Text = "eFatura Dizayn";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label14.Location = new System.Drawing.Point(4, 101);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(135, 27);
            this.label14.TabIndex = 59;
            this.label14.Text = "eArşiv Dizayn";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label13.Location = new System.Drawing.Point(4, 134);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(135, 27);
            this.label13.TabIndex = 58;
            this.label13.Text = "eMüstahsil Dizayn";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bEmus
            // 
            this.bEmus.Location = new System.Drawing.Point(146, 134);
            this.bEmus.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bEmus.Name = "bEmus";
            this.bEmus.Properties.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.bEmus.Properties.Appearance.Options.UseForeColor = true;
            this.bEmus.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.bEmus.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bEmus.Properties.AutoHeight = false;
            this.bEmus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bEmus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bEmus.Size = new System.Drawing.Size(335, 27);
            this.bEmus.TabIndex = 57;
            this.bEmus.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FaturaSecimi);
            // 
            // bEar
            // 
            this.bEar.Location = new System.Drawing.Point(146, 102);
            this.bEar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bEar.Name = "bEar";
            this.bEar.Properties.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.bEar.Properties.Appearance.Options.UseForeColor = true;
            this.bEar.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.bEar.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bEar.Properties.AutoHeight = false;
            this.bEar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject5, serializableAppearanceObject6, serializableAppearanceObject7, serializableAppearanceObject8, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bEar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bEar.Size = new System.Drawing.Size(335, 27);
            this.bEar.TabIndex = 56;
            this.bEar.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FaturaSecimi);
            // 
            // bEf
            // 
            this.bEf.Location = new System.Drawing.Point(146, 70);
            this.bEf.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bEf.Name = "bEf";
            this.bEf.Properties.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.bEf.Properties.Appearance.Options.UseForeColor = true;
            this.bEf.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.bEf.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.bEf.Properties.AutoHeight = false;
            this.bEf.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", -1, true, true, false, editorButtonImageOptions3, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.F4), serializableAppearanceObject9, serializableAppearanceObject10, serializableAppearanceObject11, serializableAppearanceObject12, "", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
            this.bEf.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.bEf.Size = new System.Drawing.Size(335, 27);
            this.bEf.TabIndex = 55;
            this.bEf.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FaturaSecimi);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(4, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(135, 27);
            this.label2.TabIndex = 51;
            this.label2.Text = "Kullanıcı Kodu";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gControlSeri
            // 
            this.gControlSeri.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gControlSeri.Location = new System.Drawing.Point(4, 238);
            this.gControlSeri.MainView = this.gViewSeri;
            this.gControlSeri.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gControlSeri.Name = "gControlSeri";
            this.gControlSeri.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.tBelgeTuru,
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.tVarsSeri,
            this.repositoryItemPictureEdit1});
            this.gControlSeri.Size = new System.Drawing.Size(601, 251);
            this.gControlSeri.TabIndex = 54;
            this.gControlSeri.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gViewSeri});
            // 
            // gViewSeri
            // 
            this.gViewSeri.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 9F);
            this.gViewSeri.Appearance.HeaderPanel.Options.UseFont = true;
            this.gViewSeri.ColumnPanelRowHeight = 30;
            this.gViewSeri.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colId,
            this.colSeri,
            this.colAciklama,
            this.colBelgeTuru,
            this.colVarsSeri});
            this.gViewSeri.DetailHeight = 431;
            this.gViewSeri.GridControl = this.gControlSeri;
            this.gViewSeri.Name = "gViewSeri";
            this.gViewSeri.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.MouseDownFocused;
            this.gViewSeri.OptionsEditForm.PopupEditFormWidth = 933;
            this.gViewSeri.OptionsView.ColumnAutoWidth = false;
            this.gViewSeri.OptionsView.ShowGroupPanel = false;
            this.gViewSeri.OptionsView.ShowIndicator = false;
            this.gViewSeri.RowHeight = 27;
            this.gViewSeri.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gViewSeri_CellValueChanged);
            this.gViewSeri.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gViewSeri_MouseDown);
            // 
            // colId
            // 
            this.colId.Caption = "Id";
            this.colId.FieldName = "Id";
            this.colId.MinWidth = 23;
            this.colId.Name = "colId";
            this.colId.Width = 87;
            // 
            // colSeri
            // 
            this.colSeri.Caption = "Seri";
            this.colSeri.ColumnEdit = this.repositoryItemTextEdit1;
            this.colSeri.FieldName = "Seri";
            this.colSeri.MinWidth = 23;
            this.colSeri.Name = "colSeri";
            this.colSeri.Visible = true;
            this.colSeri.VisibleIndex = 0;
            this.colSeri.Width = 80;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.MaxLength = 3;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // colAciklama
            // 
            this.colAciklama.Caption = "Açıklama";
            this.colAciklama.ColumnEdit = this.repositoryItemTextEdit2;
            this.colAciklama.FieldName = "Aciklama";
            this.colAciklama.MinWidth = 23;
            this.colAciklama.Name = "colAciklama";
            this.colAciklama.Visible = true;
            this.colAciklama.VisibleIndex = 2;
            this.colAciklama.Width = 187;
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.MaxLength = 100;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // colBelgeTuru
            // 
            this.colBelgeTuru.Caption = "Belge Türü";
            this.colBelgeTuru.ColumnEdit = this.tBelgeTuru;
            this.colBelgeTuru.FieldName = "BelgeTuru";
            this.colBelgeTuru.MinWidth = 23;
            this.colBelgeTuru.Name = "colBelgeTuru";
            this.colBelgeTuru.Visible = true;
            this.colBelgeTuru.VisibleIndex = 1;
            this.colBelgeTuru.Width = 105;
            // 
            // tBelgeTuru
            // 
            this.tBelgeTuru.AutoHeight = false;
            this.tBelgeTuru.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tBelgeTuru.Items.AddRange(new object[] {
            "eFatura",
            "eArşiv",
            "eMüstahsil"});
            this.tBelgeTuru.Name = "tBelgeTuru";
            this.tBelgeTuru.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // colVarsSeri
            // 
            this.colVarsSeri.Caption = "...";
            this.colVarsSeri.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colVarsSeri.FieldName = "VarsSeri";
            this.colVarsSeri.MaxWidth = 35;
            this.colVarsSeri.MinWidth = 35;
            this.colVarsSeri.Name = "colVarsSeri";
            this.colVarsSeri.OptionsColumn.AllowEdit = false;
            this.colVarsSeri.Visible = true;
            this.colVarsSeri.VisibleIndex = 3;
            this.colVarsSeri.Width = 35;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // tVarsSeri
            // 
            this.tVarsSeri.AutoHeight = false;
            this.tVarsSeri.Name = "tVarsSeri";
            // 
            // tEfinans_Kullanici
            // 
            this.tEfinans_Kullanici.Location = new System.Drawing.Point(146, 6);
            this.tEfinans_Kullanici.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tEfinans_Kullanici.Name = "tEfinans_Kullanici";
            this.tEfinans_Kullanici.Properties.AutoHeight = false;
            this.tEfinans_Kullanici.Size = new System.Drawing.Size(169, 27);
            this.tEfinans_Kullanici.TabIndex = 50;
            this.tEfinans_Kullanici.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tEfinans_Kullanici_KeyDown);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(4, 38);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(135, 27);
            this.label4.TabIndex = 53;
            this.label4.Text = "Şifre";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tEfinans_Sifre
            // 
            this.tEfinans_Sifre.Location = new System.Drawing.Point(146, 38);
            this.tEfinans_Sifre.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tEfinans_Sifre.Name = "tEfinans_Sifre";
            this.tEfinans_Sifre.Properties.AutoHeight = false;
            this.tEfinans_Sifre.Properties.UseSystemPasswordChar = true;
            this.tEfinans_Sifre.Size = new System.Drawing.Size(169, 27);
            this.tEfinans_Sifre.TabIndex = 52;
            // 
            // pSagMenu
            // 
            this.pSagMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem3, true)});
            this.pSagMenu.Manager = this.barManager1;
            this.pSagMenu.Name = "pSagMenu";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.tableLayoutPanel1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 549);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(638, 52);
            this.panelControl1.TabIndex = 61;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.bKaydet, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.bKapat, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(626, 36);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // bKaydet
            // 
            this.bKaydet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bKaydet.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bKaydet.ImageOptions.ImageToTextIndent = 5;
            this.bKaydet.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bKaydet.ImageOptions.SvgImage")));
            this.bKaydet.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.bKaydet.Location = new System.Drawing.Point(200, 4);
            this.bKaydet.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bKaydet.Name = "bKaydet";
            this.bKaydet.Size = new System.Drawing.Size(109, 28);
            this.bKaydet.TabIndex = 0;
            this.bKaydet.Text = "Kaydet [F2] ";
            this.bKaydet.Click += new System.EventHandler(this.bKaydet_Click);
            // 
            // bKapat
            // 
            this.bKapat.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bKapat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bKapat.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.bKapat.ImageOptions.ImageToTextIndent = 5;
            this.bKapat.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("bKapat.ImageOptions.SvgImage")));
            this.bKapat.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.bKapat.Location = new System.Drawing.Point(317, 4);
            this.bKapat.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bKapat.Name = "bKapat";
            this.bKapat.Size = new System.Drawing.Size(109, 28);
            this.bKapat.TabIndex = 1;
            this.bKapat.Text = "Kapat [Esc]";
            // 
            // xtraTabControl1
            // 
            this.xtraTabControl1.Location = new System.Drawing.Point(14, 15);
            this.xtraTabControl1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(610, 527);
            this.xtraTabControl1.TabIndex = 62;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.label1);
            this.xtraTabPage1.Controls.Add(this.tAdres);
            this.xtraTabPage1.Controls.Add(this.tUnvani);
            this.xtraTabPage1.Controls.Add(this.tKodu);
            this.xtraTabPage1.Controls.Add(this.label12);
            this.xtraTabPage1.Controls.Add(this.tVergiDairesi);
            this.xtraTabPage1.Controls.Add(this.label11);
            this.xtraTabPage1.Controls.Add(this.tVergiNo);
            this.xtraTabPage1.Controls.Add(this.label10);
            this.xtraTabPage1.Controls.Add(this.tTelefon);
            this.xtraTabPage1.Controls.Add(this.label9);
            this.xtraTabPage1.Controls.Add(this.tFaks);
            this.xtraTabPage1.Controls.Add(this.label8);
            this.xtraTabPage1.Controls.Add(this.tIl);
            this.xtraTabPage1.Controls.Add(this.label7);
            this.xtraTabPage1.Controls.Add(this.tIlce);
            this.xtraTabPage1.Controls.Add(this.label6);
            this.xtraTabPage1.Controls.Add(this.tPostKodu);
            this.xtraTabPage1.Controls.Add(this.label5);
            this.xtraTabPage1.Controls.Add(this.tNo);
            this.xtraTabPage1.Controls.Add(this.label3);
            this.xtraTabPage1.Controls.Add(this.tWeb);
            this.xtraTabPage1.Controls.Add(this.tSoyadi);
            this.xtraTabPage1.Controls.Add(this.tEposta);
            this.xtraTabPage1.Controls.Add(this.tAdi);
            this.xtraTabPage1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage1.ImageOptions.SvgImage")));
            this.xtraTabPage1.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(608, 493);
            this.xtraTabPage1.Text = "Firma Bilgileri";
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.tKurumsal);
            this.xtraTabPage2.Controls.Add(this.label16);
            this.xtraTabPage2.Controls.Add(this.tGidenFirmaEtiket);
            this.xtraTabPage2.Controls.Add(this.panelControl2);
            this.xtraTabPage2.Controls.Add(this.label2);
            this.xtraTabPage2.Controls.Add(this.label15);
            this.xtraTabPage2.Controls.Add(this.tEfinans_Sifre);
            this.xtraTabPage2.Controls.Add(this.label14);
            this.xtraTabPage2.Controls.Add(this.label4);
            this.xtraTabPage2.Controls.Add(this.label13);
            this.xtraTabPage2.Controls.Add(this.tEfinans_Kullanici);
            this.xtraTabPage2.Controls.Add(this.bEmus);
            this.xtraTabPage2.Controls.Add(this.gControlSeri);
            this.xtraTabPage2.Controls.Add(this.bEar);
            this.xtraTabPage2.Controls.Add(this.bEf);
            this.xtraTabPage2.Controls.Add(this.tEntegrator);
            this.xtraTabPage2.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage2.ImageOptions.SvgImage")));
            this.xtraTabPage2.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(608, 493);
            this.xtraTabPage2.Text = "E-Belge Ayarları";
            // 
            // tKurumsal
            // 
            this.tKurumsal.Location = new System.Drawing.Point(488, 7);
            this.tKurumsal.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tKurumsal.MenuManager = this.barManager1;
            this.tKurumsal.Name = "tKurumsal";
            this.tKurumsal.Properties.Caption = "Kurumsal";
            this.tKurumsal.Size = new System.Drawing.Size(88, 20);
            this.tKurumsal.TabIndex = 68;
            this.tKurumsal.CheckedChanged += new System.EventHandler(this.tKurumsal_CheckedChanged);
            // 
            // label16
            // 
            this.label16.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label16.Location = new System.Drawing.Point(4, 169);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(135, 27);
            this.label16.TabIndex = 67;
            this.label16.Text = "Firma Etiketi (eFatura)";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tGidenFirmaEtiket
            // 
            this.tGidenFirmaEtiket.Location = new System.Drawing.Point(146, 169);
            this.tGidenFirmaEtiket.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tGidenFirmaEtiket.Name = "tGidenFirmaEtiket";
            this.tGidenFirmaEtiket.Properties.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.tGidenFirmaEtiket.Properties.Appearance.Options.UseForeColor = true;
            this.tGidenFirmaEtiket.Properties.AppearanceDisabled.BackColor = System.Drawing.Color.White;
            this.tGidenFirmaEtiket.Properties.AppearanceDisabled.Options.UseBackColor = true;
            this.tGidenFirmaEtiket.Properties.AutoHeight = false;
            this.tGidenFirmaEtiket.Size = new System.Drawing.Size(335, 27);
            this.tGidenFirmaEtiket.TabIndex = 66;
            // 
            // tEntegrator
            // 
            this.tEntegrator.Location = new System.Drawing.Point(322, 6);
            this.tEntegrator.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tEntegrator.Name = "tEntegrator";
            this.tEntegrator.Properties.AutoHeight = false;
            this.tEntegrator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.tEntegrator.Properties.Items.AddRange(new object[] {
            "Efinans",
            "Uyumsoft",
            "Hızlı Bilişim",
            "Exrom"});
            this.tEntegrator.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.tEntegrator.Size = new System.Drawing.Size(159, 27);
            this.tEntegrator.TabIndex = 65;
            // 
            // FirmaEkle
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 601);
            this.Controls.Add(this.xtraTabControl1);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FirmaEkle.IconOptions.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmaEkle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firma";
            this.Load += new System.EventHandler(this.FirmaEkle_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tTelefon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVergiNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVergiDairesi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tKodu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tUnvani.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAdres.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFaks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIlce.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tIl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tPostKodu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tWeb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEposta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSoyadi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tAdi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tMedikal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEtiket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tFaturaNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEmus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bEf.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gControlSeri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gViewSeri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tBelgeTuru)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tVarsSeri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEfinans_Kullanici.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEfinans_Sifre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pSagMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tKurumsal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tGidenFirmaEtiket.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tEntegrator.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.TextEdit tTelefon;
        private DevExpress.XtraEditors.TextEdit tVergiNo;
        private DevExpress.XtraEditors.TextEdit tVergiDairesi;
        private DevExpress.XtraEditors.TextEdit tKodu;
        private DevExpress.XtraEditors.MemoEdit tUnvani;
        private DevExpress.XtraEditors.MemoEdit tAdres;
        private DevExpress.XtraEditors.TextEdit tFaks;
        private DevExpress.XtraEditors.TextEdit tIlce;
        private DevExpress.XtraEditors.TextEdit tIl;
        private DevExpress.XtraEditors.TextEdit tPostKodu;
        private DevExpress.XtraEditors.TextEdit tNo;
        private DevExpress.XtraEditors.TextEdit tWeb;
        private DevExpress.XtraEditors.TextEdit tEposta;
        private DevExpress.XtraEditors.TextEdit tSoyadi;
        private DevExpress.XtraEditors.TextEdit tAdi;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraGrid.GridControl gControlSeri;
        private DevExpress.XtraGrid.Views.Grid.GridView gViewSeri;
        private DevExpress.XtraGrid.Columns.GridColumn colId;
        private DevExpress.XtraGrid.Columns.GridColumn colSeri;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colAciklama;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraGrid.Columns.GridColumn colBelgeTuru;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox tBelgeTuru;
        private DevExpress.XtraGrid.Columns.GridColumn colVarsSeri;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit tVarsSeri;
        private DevExpress.XtraEditors.TextEdit tEfinans_Kullanici;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.TextEdit tEfinans_Sifre;
        private DevExpress.XtraBars.PopupMenu pSagMenu;
        private DevExpress.XtraBars.BarButtonItem bEkle;
        private DevExpress.XtraBars.BarButtonItem bSatirSil;
        private DevExpress.XtraBars.BarButtonItem bVarsayilan;
        private DevExpress.XtraBars.BarManager barManager1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private DevExpress.XtraEditors.ButtonEdit bEmus;
        private DevExpress.XtraEditors.ButtonEdit bEar;
        private DevExpress.XtraEditors.ButtonEdit bEf;
        private DevExpress.XtraEditors.CheckEdit tFaturaNo;
        private DevExpress.XtraEditors.CheckEdit tEtiket;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.CheckEdit tMedikal;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraEditors.ComboBoxEdit tEntegrator;
        private System.Windows.Forms.Label label16;
        private DevExpress.XtraEditors.ButtonEdit tGidenFirmaEtiket;
        private DevExpress.XtraEditors.CheckEdit tKurumsal;
    }
}
