// Stand-in for the DevExpress WinForms editors' settings objects (repository items) and their helper types.
// Each item tells its editor (or grid column) to re-apply itself when a setting that matters changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// Imitates the DevExpress editor settings objects as plain properties, and adds an internal
    /// change signal that the library does not have. Setting certain properties raises the item's
    /// Degisti event through Bildir. The button, combo item and lookup column lists derive from
    /// DegisenListe, which raises its own event on every add, insert, replace, remove, clear or
    /// AddRange. The button edit, combo box and lookup edit constructors forward that event to
    /// Bildir, so a list change reaches the item's subscribers too. EndInit also raises the event,
    /// while BeginInit does nothing.
    /// </summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum BorderStyles { NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003, Default }
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, DropDown, Search, Clear, OK, Delete }
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }

    public class EditorButtonImageOptions : ImageOptions { }
    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// The four appearance arguments, superTip and toolTipAnchor are accepted but not stored in
        /// this stub, unlike DevExpress, whose constructor keeps them on the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance, AppearanceObject appearanceHovered,
            AppearanceObject appearancePressed, AppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
        {
            Kind = kind; Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft;
            ImageOptions = imageOptions ?? new EditorButtonImageOptions(); Shortcut = shortcut; ToolTip = toolTip; Tag = tag;
        }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public int Width { get; set; } = -1;
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool IsLeft { get; set; }
        public EditorButtonImageOptions ImageOptions { get; set; } = new EditorButtonImageOptions();
        public KeyShortcut Shortcut { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
    }
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        /// <summary>
        /// The allowSort argument is ignored in this stub, unlike DevExpress, where it sets the
        /// column's AllowSort.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
            HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort) : this(fieldName, caption, width)
        {
            FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public class DegisenListe<T> : Collection<T>
    {
        internal event Action Degisti;
        public void AddRange(IEnumerable<T> items) { foreach (var i in items) Items.Add(i); Degisti?.Invoke(); }
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Degisti?.Invoke(); }
        protected override void SetItem(int index, T item) { base.SetItem(index, item); Degisti?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Degisti?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Degisti?.Invoke(); }
    }
    public class EditorButtonCollection : DegisenListe<EditorButton> { }
    public class LookUpColumnInfoCollection : DegisenListe<LookUpColumnInfo> { }
    public class ComboBoxItemCollection : DegisenListe<object>
    {
        public void AddRange(object[] items) => base.AddRange(items);
        public void AddRange(ICollection items) => base.AddRange(System.Linq.Enumerable.Cast<object>(items));
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event Action Degisti;
        protected void Bildir() => Degisti?.Invoke();
        bool readOnly;
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public bool ReadOnly { get => readOnly; set { readOnly = value; Bildir(); } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        public bool AllowMouseWheel { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() => Bildir();
    }
    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength; bool pwd; TextEditStyles style;
        public int MaxLength { get => maxLength; set { maxLength = value; Bildir(); } }
        public bool UseSystemPasswordChar { get => pwd; set { pwd = value; Bildir(); } }
        public TextEditStyles TextEditStyle { get => style; set { style = value; Bildir(); } }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public string NullText { get; set; } = "";
        public bool BeepOnError { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
    }
    public class MaskSettings
    {
        /// <summary>
        /// Both arguments are ignored and nothing is stored in this stub, unlike DevExpress, where
        /// Set records the named mask setting.
        /// </summary>
        public void Set(string ad, object deger) { }
    }
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scroll = ScrollBars.Vertical;
        public ScrollBars ScrollBars { get => scroll; set { scroll = value; Bildir(); } }
    }
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit() { Buttons.Degisti += Bildir; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public bool PopupSizeable { get; set; } = true;
    }
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox() { Items.Degisti += Bildir; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }
    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        object dataSource; string display = "", value = "";
        public RepositoryItemLookUpEdit() { Columns.Degisti += Bildir; }
        public object DataSource { get => dataSource; set { dataSource = value; Bildir(); } }
        public string DisplayMember { get => display; set { display = value ?? ""; Bildir(); } }
        public string ValueMember { get => value; set { this.value = value ?? ""; Bildir(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public AppearanceObject AppearanceDropDownHeader { get; } = new AppearanceObject();
        public int DropDownItemHeight { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public SearchMode SearchMode { get; set; }
    }
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit() { DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d"; }
        public RepositoryItemButtonEdit CalendarTimeProperties { get; } = new RepositoryItemButtonEdit();
    }
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal min, max, inc = 1; bool isFloat = true;
        public decimal MinValue { get => min; set { min = value; Bildir(); } }
        public decimal MaxValue { get => max; set { max = value; Bildir(); } }
        public decimal Increment { get => inc; set { inc = value; Bildir(); } }
        public bool IsFloatValue { get => isFloat; set { isFloat = value; Bildir(); } }
    }
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        public string Caption { get => caption; set { caption = value; Bildir(); } }
    }
    public class RepositoryItemToggleSwitch : RepositoryItemCheckEdit
    {
        string on = "On", off = "Off";
        public string OnText { get => on; set { on = value; Bildir(); } }
        public string OffText { get => off; set { off = value; Bildir(); } }
    }
    public class RepositoryItemProgressBar : RepositoryItem
    {
        int min, max = 100, step = 10;
        public int Minimum { get => min; set { min = value; Bildir(); } }
        public int Maximum { get => max; set { max = value; Bildir(); } }
        public int Step { get => step; set { step = value; Bildir(); } }
    }
    public class RepositoryItemPictureEdit : RepositoryItem { }
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) { foreach (var i in items) Add(i); }
    }
}
