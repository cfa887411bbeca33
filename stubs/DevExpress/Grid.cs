// Stand-in for the DevExpress WinForms grid: GridControl is a DataGridView in virtual mode; GridView keeps the
// rows of the bound list (DataTable/DataView, List<T>, BindingSource...), shows the columns by FieldName and
// reads/writes the row objects themselves. Row handles are visible row positions. Only members this repo uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Mimics the DevExpress grid on a virtual-mode DataGridView. Setting GridControl.MainView or
    /// BaseView.GridControl links the pair both ways. Tak subscribes to the grid's events, and
    /// Bagla reads the data source, creating columns from its properties if none exist. Kolonlar
    /// then rebuilds the DataGridView columns from the GridColumn list, and Yenile reloads the row
    /// list and keeps the focused row in range. GridColumn setters and collection changes call
    /// KolonDegisti to rebuild the columns, and IBindingList changes call Yenile. The susturma flag
    /// hides the grid events these rebuilds cause from the focus and list handlers. While init is
    /// set by BeginInit, binding waits until EndInit.
    /// </summary>
    public class GridControl : DataGridView
    {
        public const int InvalidRowHandle = int.MinValue;
        object kaynak; BaseView ana;
        public GridControl()
        {
            VirtualMode = true; AutoGenerateColumns = false;
            AllowUserToAddRows = false; AllowUserToDeleteRows = false; AllowUserToResizeRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect; MultiSelect = false;
            BackgroundColor = SystemColors.Window;
        }
        public new object DataSource { get => kaynak; set { kaynak = value; ana?.Bagla(); } }
        public BaseView MainView
        {
            get => ana;
            set { ana = value; if (value != null && value.GridControl != this) value.GridControl = this; else value?.Bagla(); }
        }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
    }
    /// <summary>
    /// Views are only collected; only MainView is bound to the grid, so the detail and level views
    /// DevExpress shows from this collection never appear.
    /// </summary>
    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (var v in views) Add(v); }
    }
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    class KomboHucre : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            => value == null || value == DBNull.Value ? "" : value.ToString();
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }
    public class GridColumn
    {
        internal ColumnView View;
        string caption = "", alan = ""; int sira = -1, genislik = 75; RepositoryItem edit;
        void Degisti() => View?.KolonDegisti();
        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; Degisti(); } }
        public string FieldName { get => alan; set { alan = value ?? ""; Degisti(); } }
        public bool Visible
        {
            get => sira >= 0;
            set { if (value == Visible) return; sira = value ? (View?.Columns.Select(c => c.VisibleIndex).DefaultIfEmpty(-1).Max() + 1 ?? 0) : -1; Degisti(); }
        }
        public int VisibleIndex { get => sira; set { sira = Math.Max(value, -1); Degisti(); } }
        public int Width { get => genislik; set { genislik = value; Degisti(); } }
        public int MinWidth { get; set; }
        /// <summary>
        /// MaxWidth is stored but never applied to the DataGridView column, whereas DevExpress
        /// keeps the column no wider than it.
        /// </summary>
        public int MaxWidth { get; set; }
        public RepositoryItem ColumnEdit { get => edit; set { edit = value; Degisti(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public object Tag { get; set; }
        public override string ToString() => caption;
    }
    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView v) { view = v; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) { c.View = view; Items.Add(c); } view.KolonDegisti(); }
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.KolonDegisti(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.KolonDegisti(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.KolonDegisti(); }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        protected bool init;
        public string Name { get; set; }
        public GridControl GridControl
        {
            get => grid;
            set
            {
                if (grid == value) return;
                if (grid != null) Ayir(grid);
                grid = value;
                if (grid != null) { Tak(grid); if (grid.MainView != this) grid.MainView = this; }
                Bagla();
            }
        }
        internal virtual void Tak(GridControl g)
        {
            g.MouseDown += (s, e) => { if (g == grid) OnMouseDown(e); };
            g.DoubleClick += (s, e) => { if (g == grid) DoubleClick?.Invoke(this, e); };
            g.KeyDown += (s, e) => { if (g == grid) KeyDown?.Invoke(this, e); };
        }
        internal virtual void Ayir(GridControl g) { }
        internal virtual void Bagla() { }
        protected virtual void OnMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseDown;
        public event KeyEventHandler KeyDown;
        public virtual void RefreshData() { }
        public void BeginInit() => init = true;
        public void EndInit() { init = false; Bagla(); }
    }

    public class ColumnView : BaseView
    {
        IList liste; PropertyDescriptorCollection alanlar; IBindingList dinlenen;
        List<object> satirlar = new List<object>();
        int odak = GridControl.InvalidRowHandle;
        bool susturma, otomatik;
        readonly HashSet<RepositoryItem> izlenen = new HashSet<RepositoryItem>();
        static readonly Bitmap BosResim = new Bitmap(1, 1);

        public ColumnView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanged;

        internal override void Tak(GridControl g)
        {
            base.Tak(g);
            g.CellValueNeeded += (s, e) =>
            {
                if (g != GridControl) return;
                var v = Dx.Oku(GetRow(e.RowIndex), Kolon(e.ColumnIndex)?.FieldName);
                e.Value = v == DBNull.Value ? null : v;
                if (e.Value == null && g.Columns[e.ColumnIndex] is DataGridViewImageColumn) e.Value = BosResim;
                // A look-up column shows the DisplayMember of the row whose ValueMember is the value.
                if (e.Value != null && Kolon(e.ColumnIndex)?.ColumnEdit is RepositoryItemLookUpEdit lu)
                    e.Value = Dx.Liste(lu.DataSource)?.Cast<object>().Where(r => Dx.Esit(Dx.Oku(r, lu.ValueMember), v)).Select(r => Dx.Oku(r, lu.DisplayMember)).FirstOrDefault() ?? v;
            };
            g.CellValuePushed += (s, e) => { if (g == GridControl) HucreYaz(e.RowIndex, Kolon(e.ColumnIndex), e.Value); };
            g.CurrentCellChanged += (s, e) => { if (g == GridControl) OdakDegisti(); };
            g.CellBeginEdit += (s, e) => { if (g == GridControl && !Duzenlenir(Kolon(e.ColumnIndex))) e.Cancel = true; };
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (g == GridControl && g.IsCurrentCellDirty && (g.CurrentCell is DataGridViewCheckBoxCell || g.CurrentCell is DataGridViewComboBoxCell))
                    g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.DataError += (s, e) => e.ThrowException = false;
        }
        internal GridColumn Kolon(int i) => GridControl != null && i >= 0 && i < GridControl.Columns.Count ? GridControl.Columns[i].Tag as GridColumn : null;
        internal virtual bool Duzenlenir(GridColumn c) => c != null && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly;

        internal override void Bagla()
        {
            var g = GridControl;
            if (g == null || init) return;
            liste = Dx.Liste(g.DataSource);
            alanlar = Dx.Alanlar(liste);
            if (dinlenen != null) dinlenen.ListChanged -= ListeDegisti;
            dinlenen = liste as IBindingList;
            if (dinlenen != null) dinlenen.ListChanged += ListeDegisti;
            if ((Columns.Count == 0 || otomatik) && alanlar != null)
            {
                init = true;
                Columns.Clear();
                int i = 0;
                foreach (PropertyDescriptor pd in alanlar)
                    if (pd.IsBrowsable) Columns.Add(new GridColumn { FieldName = pd.Name, Caption = pd.DisplayName, VisibleIndex = i++ });
                init = false; otomatik = true;
            }
            Kolonlar();
            Yenile();
        }
        void ListeDegisti(object s, ListChangedEventArgs e) { if (GridControl != null && !susturma) Dx.Ui(GridControl, Yenile); }

        internal void KolonDegisti()
        {
            if (GridControl == null || init) return;
            Dx.Ui(GridControl, () => { Kolonlar(); Yenile(); });
        }
        protected virtual void KolonAyarla(DataGridView g) { }
        void Kolonlar()
        {
            var g = GridControl;
            susturma = true;
            try
            {
                g.Columns.Clear();
                foreach (var c in Columns.Where(k => k.VisibleIndex >= 0).OrderBy(k => k.VisibleIndex))
                {
                    var pd = alanlar?.Find(c.FieldName, true);
                    Type t = pd == null ? typeof(object) : Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType;
                    DataGridViewColumn dc;
                    if (c.ColumnEdit is RepositoryItemComboBox rc)
                    {
                        var k = new DataGridViewComboBoxColumn { CellTemplate = new KomboHucre(), DisplayStyleForCurrentCellOnly = true };
                        k.Items.AddRange(rc.Items.Where(x => x != null).ToArray());
                        dc = k;
                    }
                    else if (c.ColumnEdit is RepositoryItemCheckEdit || t == typeof(bool)) dc = new DataGridViewCheckBoxColumn();
                    else if (typeof(Image).IsAssignableFrom(t)) dc = new DataGridViewImageColumn();
                    else
                    {
                        var tb = new DataGridViewTextBoxColumn();
                        if (c.ColumnEdit is RepositoryItemTextEdit te && te.MaxLength > 0) tb.MaxInputLength = te.MaxLength;
                        dc = tb;
                    }
                    if (c.ColumnEdit != null && izlenen.Add(c.ColumnEdit)) c.ColumnEdit.Degisti += () => Dx.Ui(GridControl, KomboYenile);
                    dc.Tag = c;
                    dc.Name = c.Name ?? c.FieldName;
                    dc.HeaderText = c.Caption.Length > 0 ? c.Caption : c.FieldName;
                    // Programmatic sort mode with no sorting code means a header click does not
                    // sort; DevExpress sorts a grid view on a header click by default.
                    dc.SortMode = DataGridViewColumnSortMode.Programmatic;
                    dc.ReadOnly = pd != null && pd.IsReadOnly && !(liste is DataView);
                    if (c.MinWidth > 2) dc.MinimumWidth = c.MinWidth;
                    dc.Width = Math.Max(c.Width, dc.MinimumWidth);
                    dc.FillWeight = Math.Max(c.Width, 1);
                    if (c.DisplayFormat.FormatType != FormatType.None) dc.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                    var h = c.AppearanceCell.TextOptions.HAlignment;
                    if (h == HorzAlignment.Far) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    else if (h == HorzAlignment.Center) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    g.Columns.Add(dc);
                }
                KolonAyarla(g);
            }
            finally { susturma = false; }
        }
        void KomboYenile()
        {
            foreach (DataGridViewColumn dc in GridControl.Columns)
                if (dc is DataGridViewComboBoxColumn k && (dc.Tag as GridColumn)?.ColumnEdit is RepositoryItemComboBox rc)
                {
                    k.Items.Clear();
                    k.Items.AddRange(rc.Items.Where(x => x != null).ToArray());
                }
        }

        public override void RefreshData() { if (GridControl != null) Dx.Ui(GridControl, Yenile); }
        public void CloseEditor() { var g = GridControl; if (g != null && g.IsCurrentCellInEditMode && !g.EndEdit()) g.CancelEdit(); }
        void Yenile()
        {
            var g = GridControl;
            if (g == null || init) return;
            liste = Dx.Liste(g.DataSource);
            satirlar = liste?.Cast<object>().ToList() ?? new List<object>();
            int once = odak;
            susturma = true;
            try
            {
                if (g.IsCurrentCellInEditMode && !g.EndEdit()) g.CancelEdit();
                if (g.ColumnCount > 0 && g.RowCount != satirlar.Count) g.RowCount = satirlar.Count;
                odak = satirlar.Count == 0 ? GridControl.InvalidRowHandle : Math.Min(Math.Max(once, 0), satirlar.Count - 1);
                OdakGoster();
                g.Invalidate();
            }
            finally { susturma = false; }
            if (once != odak) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(once, odak));
        }
        void OdakGoster()
        {
            var g = GridControl;
            if (g == null || odak < 0 || odak >= g.RowCount || g.ColumnCount == 0) return;
            if (g.CurrentCell != null && g.CurrentCell.RowIndex == odak) return;
            int c = g.CurrentCell?.ColumnIndex ?? 0;
            try { g.CurrentCell = g[c, odak]; } catch { }
        }
        void OdakDegisti()
        {
            if (susturma) return;
            int yeni = GridControl.CurrentCell?.RowIndex ?? GridControl.InvalidRowHandle;
            if (yeni == odak || (yeni < 0 && satirlar.Count > 0)) return;
            int once = odak; odak = yeni;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(once, odak));
        }
        void HucreYaz(int h, GridColumn c, object v)
        {
            var r = GetRow(h);
            if (r == null || c == null) return;
            try
            {
                susturma = true;
                if (!Dx.Yaz(r, c.FieldName, v)) return;
            }
            catch { return; }
            finally { susturma = false; }
            GridControl.InvalidateRow(h);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(h, c, Dx.Oku(r, c.FieldName)));
        }

        bool Gecerli(int h) => h >= 0 && h < satirlar.Count;
        public int RowCount => satirlar.Count;
        public int DataRowCount => satirlar.Count;
        public int FocusedRowHandle
        {
            get => odak;
            set
            {
                if (!Gecerli(value) || value == odak) return;
                int once = odak; odak = value;
                if (GridControl != null) Dx.Ui(GridControl, () => { susturma = true; try { OdakGoster(); } finally { susturma = false; } });
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(once, odak));
            }
        }
        public void MoveLast() => FocusedRowHandle = satirlar.Count - 1;
        public object GetRow(int rowHandle) => Gecerli(rowHandle) ? satirlar[rowHandle] : null;
        // Rows stand in the data source's order, so a data source index is its row handle.
        public int GetRowHandle(int dataSourceIndex) => Gecerli(dataSourceIndex) ? dataSourceIndex : GridControl.InvalidRowHandle;
        public object GetFocusedRow() => GetRow(odak);
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row ?? GetRow(rowHandle) as DataRow;
        public object GetRowCellValue(int rowHandle, string fieldName) => Dx.Oku(GetRow(rowHandle), fieldName);
        public object GetRowCellValue(int rowHandle, GridColumn column) => GetRowCellValue(rowHandle, column?.FieldName);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(odak, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(odak, column);
        public int GetDataSourceRowIndex(int rowHandle) => Gecerli(rowHandle) ? rowHandle : -1;
        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(odak);
        public void DeleteRow(int rowHandle)
        {
            if (!Gecerli(rowHandle) || liste == null || liste.IsFixedSize || liste.IsReadOnly) return;
            susturma = true;
            try { liste.RemoveAt(rowHandle); } finally { susturma = false; }
            RefreshData();
        }
        public void RefreshRow(int rowHandle) { if (GridControl != null && Gecerli(rowHandle)) Dx.Ui(GridControl, () => GridControl.InvalidateRow(rowHandle)); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect }
    public class GridOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
    }
    public class GridOptionsView
    {
        /// <summary>
        /// ShowGroupPanel and ShowFooter are only stored, so no group panel or footer is drawn,
        /// whereas DevExpress shows the group panel unless it is turned off.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
    }
    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
    }
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }
    /// <summary>
    /// No find panel is drawn here whatever these are set to, unlike DevExpress, which shows one
    /// when AllowFindPanel and AlwaysVisible are set.
    /// </summary>
    public class ColumnViewOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
        public bool AlwaysVisible { get; set; }
        public string FindNullPrompt { get; set; }
    }
    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
    }
    public class GridOptionsEditForm
    {
        public int PopupEditFormWidth { get; set; }
    }
    /// <summary>
    /// These appearances are stored but never read, so the header, row, focused, selected and
    /// footer colours stay the DataGridView's own; DevExpress paints those areas with them.
    /// </summary>
    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance) { RowHandle = rowHandle; Appearance = appearance; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class GridView : ColumnView
    {
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public ColumnViewOptionsFind OptionsFind { get; } = new ColumnViewOptionsFind();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public int RowHeight { get; set; } = -1;
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int FooterPanelHeight { get; set; }
        public int DetailHeight { get; set; }
        public event RowStyleEventHandler RowStyle;

        internal override bool Duzenlenir(GridColumn c) => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && base.Duzenlenir(c);
        protected override void KolonAyarla(DataGridView g)
        {
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            g.MultiSelect = OptionsSelection.MultiSelect;
            if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
            if (ColumnPanelRowHeight > 0) { g.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; g.ColumnHeadersHeight = ColumnPanelRowHeight; }
            foreach (DataGridViewColumn dc in g.Columns) if (!Duzenlenir(dc.Tag as GridColumn)) dc.ReadOnly = true;
        }
        internal override void Tak(GridControl g)
        {
            base.Tak(g);
            g.CellFormatting += (s, e) =>
            {
                // RowStyle is raised for every formatted cell, each time with a fresh
                // AppearanceObject, and only BackColor, ForeColor and Font are copied.
                // HighPriority is never read, so DataGridView selection colours still cover a
                // styled row, unlike DevExpress, where HighPriority lets the row style override
                // focused and selected appearance.
                if (g != GridControl || RowStyle == null || e.RowIndex < 0) return;
                var a = new AppearanceObject();
                RowStyle(this, new RowStyleEventArgs(e.RowIndex, a));
                if (!a.BackColor.IsEmpty) e.CellStyle.BackColor = a.BackColor;
                if (!a.ForeColor.IsEmpty) e.CellStyle.ForeColor = a.ForeColor;
                if (a.Font != null) e.CellStyle.Font = a.Font;
            };
            g.CellMouseClick += (s, e) =>
            {
                if (g != GridControl || e.RowIndex < 0) return;
                if (e.Button == MouseButtons.Left && Duzenlenir(Kolon(e.ColumnIndex)) && !g.IsCurrentCellInEditMode) g.BeginEdit(true);
            };
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            var g = GridControl;
            if (e.Button == MouseButtons.Right && !g.IsCurrentCellInEditMode)
            {
                int r = g.HitTest(e.X, e.Y).RowIndex;
                if (r >= 0) FocusedRowHandle = r;
            }
            base.OnMouseDown(e);
        }
    }
}
