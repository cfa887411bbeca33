// Stand-in for the DevExpress WinForms editors: forms, labels, buttons, panels and the value editors,
// each built on the plain WinForms control that Mono runs (TextBox, ComboBox, DateTimePicker, NumericUpDown,
// CheckBox, ProgressBar). EditValue is the value; Properties holds the settings; only members this repo uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Mimics the DevExpress editors on plain WinForms controls. Each value editor's BaseEdit
    /// constructor builds its settings object through AyarOlustur and its inner control through
    /// IcOlustur, then calls Uygula. Uygula copies the Properties settings onto the inner control,
    /// and it runs again whenever those settings raise Degisti. Goster pushes the stored value into
    /// the inner control inside Sessiz, so the inner control's change handlers do not echo it back.
    /// A user edit goes through Ata(v, true), which stores the value and raises EditValueChanged
    /// only when the value differs.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightCenter, TopCenter, BottomCenter }

    /// <summary>
    /// IconOptions, LookAndFeel and Appearance are only stored and nothing reads them, whereas
    /// DevExpress applies the icon, skin and appearance to the form.
    /// </summary>
    public class XtraForm : Form
    {
        public ImageOptions IconOptions { get; } = new ImageOptions();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }
    public class XtraUserControl : UserControl { }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode mod; BorderStyles kenar;
        public LabelControl() { AutoSize = true; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Vertical turns AutoSize off here and only adds word-wrapping when painting, so the
        /// height stays fixed; in DevExpress, Vertical mode grows the label's height to fit the
        /// wrapped text.
        /// </summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => mod;
            set { mod = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }
        public new BorderStyles BorderStyle
        {
            get => kenar;
            set { kenar = value; base.BorderStyle = value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public override string Text { get => base.Text; set => Dx.Ui(this, () => base.Text = value); }
        // Mono sizes a line at the font's height but draws an underscore just below it: leave room for it.
        public override Size GetPreferredSize(Size proposedSize) { var s = base.GetPreferredSize(proposedSize); return new Size(s.Width, s.Height + 2); }
        protected override void OnPaint(PaintEventArgs e)
        {
            var t = Appearance.TextOptions;
            var f = TextFormatFlags.NoPrefix | (AutoSizeMode == LabelAutoSizeMode.Vertical || t.WordWrap == WordWrap.Wrap ? TextFormatFlags.WordBreak : 0)
                | (t.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : t.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : 0)
                | (t.VAlignment == VertAlignment.Center ? TextFormatFlags.VerticalCenter : t.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : 0);
            var r = new Rectangle(Padding.Left, 0, ClientSize.Width - Padding.Horizontal, ClientSize.Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, f);
        }
    }

    public class SimpleButtonImageOptions : ImageOptions
    {
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
    }
    /// <summary>
    /// ImageOptions (including ImageToTextAlignment and ImageToTextIndent) and Appearance are
    /// stored but never applied to the Button; DevExpress uses them to place the image and style
    /// the button.
    /// </summary>
    public class SimpleButton : Button
    {
        public SimpleButtonImageOptions ImageOptions { get; } = new SimpleButtonImageOptions();
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    // Base of the value editors: hosts one inner WinForms control and forwards its keyboard and mouse events.
    public class BaseEdit : Control
    {
        protected readonly Control ic;
        readonly RepositoryItem ayar;
        protected object deger;
        protected bool yukleniyor;
        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, false);
            ayar = AyarOlustur();
            ayar.Degisti += () => Dx.Ui(this, Uygula);
            ic = IcOlustur();
            ic.Dock = DockStyle.Fill;
            Controls.Add(ic);
            ic.KeyDown += (s, e) => OnKeyDown(e);
            ic.KeyUp += (s, e) => OnKeyUp(e);
            ic.KeyPress += (s, e) => OnKeyPress(e);
            ic.MouseDown += (s, e) => OnMouseDown(e);
            ic.Click += (s, e) => OnClick(e);
            ic.DoubleClick += (s, e) => OnDoubleClick(e);
            ic.TextChanged += (s, e) => OnTextChanged(e);
            Size = new Size(100, 20);
            Uygula();
        }
        protected virtual RepositoryItem AyarOlustur() => new RepositoryItem();
        protected virtual Control IcOlustur() => new TextBox();
        protected virtual void Uygula() { }
        protected virtual void Goster() { }
        protected virtual string MetinAl() => ic.Text;
        protected virtual void MetinYaz(string v) => EditValue = v;

        public RepositoryItem Properties => ayar;
        public object MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        public virtual object EditValue { get => deger; set => Dx.Ui(this, () => Ata(value, false)); }
        protected void Ata(object v, bool kullanici)
        {
            bool farkli = !Equals(v, deger);
            deger = v;
            if (!kullanici) Goster();
            if (farkli) OnEditValueChanged();
        }
        protected virtual void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);
        public override string Text
        {
            get => ic == null ? base.Text : MetinAl();
            set { if (ic == null) base.Text = value; else Dx.Ui(this, () => MetinYaz(value)); }
        }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); ic.Focus(); }
        // Mono shrinks a TextBox to one line when its handle is made: lay the docked inner control out again (MemoEdit).
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }
        protected void Sessiz(Action a) { yukleniyor = true; try { a(); } finally { yukleniyor = false; } }
    }

    public class TextEdit : BaseEdit
    {
        protected override RepositoryItem AyarOlustur() => new RepositoryItemTextEdit();
        protected override Control IcOlustur()
        {
            var t = new TextBox { AutoSize = false };
            t.TextChanged += (s, e) => { if (!yukleniyor) Ata(t.Text, true); };
            return t;
        }
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;
        protected override void Uygula()
        {
            if (!(ic is TextBox t)) return;
            t.ReadOnly = Properties.ReadOnly || Properties.TextEditStyle != TextEditStyles.Standard;
            // A MaxLength of 0 falls back to 32767, the WinForms TextBox default, whereas in
            // DevExpress 0 means no length limit.
            t.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
            t.UseSystemPasswordChar = Properties.UseSystemPasswordChar;
        }
        protected override void Goster()
        {
            if (ic is TextBox t) Sessiz(() => t.Text = deger == null || deger == DBNull.Value ? "" : Convert.ToString(deger, CultureInfo.CurrentCulture));
        }
        public int SelectionStart { get => (ic as TextBox)?.SelectionStart ?? 0; set { if (ic is TextBox t) t.SelectionStart = value; } }
        public void Select(int start, int length) => (ic as TextBox)?.Select(start, length);
    }

    public class MemoEdit : TextEdit
    {
        protected override RepositoryItem AyarOlustur() => new RepositoryItemMemoEdit();
        protected override Control IcOlustur()
        {
            var t = (TextBox)base.IcOlustur();
            t.Multiline = true; t.AcceptsReturn = true;
            return t;
        }
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override void Uygula()
        {
            base.Uygula();
            if (ic is TextBox t) t.ScrollBars = Properties.ScrollBars;
        }
    }

    public class ButtonEdit : TextEdit
    {
        readonly List<Button> dugmeler = new List<Button>();
        protected override RepositoryItem AyarOlustur() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        protected virtual bool DugmeGoster => true;
        protected override void Uygula()
        {
            base.Uygula();
            if (!DugmeGoster) return;
            foreach (var b in dugmeler) { Controls.Remove(b); b.Dispose(); }
            dugmeler.Clear();
            foreach (var eb in Properties.Buttons.Where(x => x.Visible))
            {
                var b = new Button
                {
                    Text = eb.Kind == ButtonPredefines.Ellipsis ? "..." : eb.Kind == ButtonPredefines.Combo || eb.Kind == ButtonPredefines.DropDown ? "▼" : eb.Caption,
                    Width = eb.Width > 0 ? eb.Width : 24, Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right, Enabled = eb.Enabled, TabStop = false,
                    Image = eb.ImageOptions.Image
                };
                b.Click += (s, e) => OnButtonClick(new ButtonPressedEventArgs(eb));
                dugmeler.Add(b);
                Controls.Add(b);
            }
        }
        protected virtual void OnButtonClick(ButtonPressedEventArgs e) => ButtonClick?.Invoke(this, e);
    }

    public class ComboBoxEdit : ButtonEdit
    {
        int sonIndex = -1;
        /// <summary>
        /// Properties.Buttons is not shown for this editor, nor for the look-up, date and spin
        /// editors, which also return false here; the inner control's own arrow or spinner takes
        /// the place of the drop-down button DevExpress draws from that collection.
        /// </summary>
        protected override bool DugmeGoster => false;
        protected override RepositoryItem AyarOlustur() => new RepositoryItemComboBox();
        protected override Control IcOlustur()
        {
            var c = new ComboBox();
            c.SelectedIndexChanged += (s, e) =>
            {
                if (yukleniyor) return;
                if (c.SelectedIndex >= 0 && c.SelectedIndex < Properties.Items.Count) Ata(Properties.Items[c.SelectedIndex], true);
                IndexBildir();
            };
            c.TextUpdate += (s, e) => { if (!yukleniyor) { Ata(c.Text, true); IndexBildir(); } };
            return c;
        }
        ComboBox Kutu => (ComboBox)ic;
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedIndexChanged;
        protected override void Uygula()
        {
            if (!(ic is ComboBox c)) return;
            Sessiz(() =>
            {
                c.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
                // ReadOnly disables the whole ComboBox here, and the look-up editor does the same;
                // in DevExpress a read-only editor stays enabled, so it can still take focus and
                // its text can be selected.
                c.Enabled = !Properties.ReadOnly;
                c.BeginUpdate(); c.Items.Clear();
                foreach (var i in Properties.Items) c.Items.Add(i ?? "");
                c.EndUpdate();
            });
            Goster();
        }
        protected override void Goster()
        {
            if (!(ic is ComboBox c)) return;
            int i = IndexBul(deger);
            Sessiz(() =>
            {
                c.SelectedIndex = i < c.Items.Count ? i : -1;
                if (i < 0 && c.DropDownStyle == ComboBoxStyle.DropDown) c.Text = deger?.ToString() ?? "";
            });
            IndexBildir();
        }
        void IndexBildir()
        {
            int i = SelectedIndex;
            if (i == sonIndex) return;
            sonIndex = i;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }
        int IndexBul(object v)
        {
            for (int i = 0; i < Properties.Items.Count; i++) if (Dx.Esit(Properties.Items[i], v)) return i;
            return -1;
        }
        public int SelectedIndex
        {
            get => IndexBul(deger);
            set { if (value >= -1 && value < Properties.Items.Count) EditValue = value < 0 ? null : Properties.Items[value]; }
        }
        public object SelectedItem
        {
            get { int i = SelectedIndex; return i >= 0 ? Properties.Items[i] : deger; }
            set => EditValue = value;
        }
        protected override string MetinAl() => deger == null ? "" : deger.ToString();
        protected override void MetinYaz(string v)
        {
            int i = IndexBul(v);
            EditValue = i >= 0 ? Properties.Items[i] : string.IsNullOrEmpty(v) ? null : v;
        }
    }

    // Shows the rows of Properties.DataSource by DisplayMember; EditValue is the ValueMember of the chosen row.
    public class LookUpEdit : ButtonEdit
    {
        List<object> satirlar = new List<object>();
        protected override bool DugmeGoster => false;
        protected override RepositoryItem AyarOlustur() => new RepositoryItemLookUpEdit();
        protected override Control IcOlustur()
        {
            var c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.SelectedIndexChanged += (s, e) =>
            {
                if (!yukleniyor && c.SelectedIndex >= 0 && c.SelectedIndex < satirlar.Count) Ata(Deger(satirlar[c.SelectedIndex]), true);
            };
            return c;
        }
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
        object Deger(object r) => Properties.ValueMember.Length > 0 ? Dx.Oku(r, Properties.ValueMember) : r;
        string Gorunen(object r)
        {
            object v = Properties.DisplayMember.Length > 0 ? Dx.Oku(r, Properties.DisplayMember) : Deger(r);
            return v == null || v == DBNull.Value ? "" : Convert.ToString(v, CultureInfo.CurrentCulture);
        }
        protected override void Uygula()
        {
            if (!(ic is ComboBox c)) return;
            satirlar = Dx.Liste(Properties.DataSource)?.Cast<object>().ToList() ?? new List<object>();
            Sessiz(() =>
            {
                c.Enabled = !Properties.ReadOnly;
                c.BeginUpdate(); c.Items.Clear();
                foreach (var r in satirlar) c.Items.Add(Gorunen(r));
                c.EndUpdate();
            });
            Goster();
        }
        protected override void Goster()
        {
            if (ic is ComboBox c) { int i = SatirIndex(); Sessiz(() => c.SelectedIndex = i < c.Items.Count ? i : -1); }
        }
        int SatirIndex() => deger == null ? -1 : satirlar.FindIndex(r => Dx.Esit(Deger(r), deger));
        public object GetSelectedDataRow() { int i = SatirIndex(); return i >= 0 ? satirlar[i] : null; }
        public object GetColumnValue(string fieldName) => Dx.Oku(GetSelectedDataRow(), fieldName);
        protected override string MetinAl() { var r = GetSelectedDataRow(); return r == null ? "" : Gorunen(r); }
        protected override void MetinYaz(string v)
        {
            var r = satirlar.FirstOrDefault(x => Gorunen(x) == v);
            EditValue = r == null ? null : Deger(r);
        }
    }

    public class DateEdit : ButtonEdit
    {
        protected override bool DugmeGoster => false;
        protected override RepositoryItem AyarOlustur() => new RepositoryItemDateEdit();
        // A text box (Mono's DateTimePicker takes no typing): the date is read when Enter is pressed or the box is left.
        protected override Control IcOlustur()
        {
            var t = new TextBox { AutoSize = false };
            void Oku()
            {
                if (yukleniyor) return;
                if (DateTime.TryParseExact(t.Text, Bicim, CultureInfo.CurrentCulture, DateTimeStyles.None, out var v) || DateTime.TryParse(t.Text, out v))
                    Ata(Saatli ? v : v.Date, true);
                Goster();
            }
            t.Validated += (s, e) => Oku();
            t.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Oku(); };
            return t;
        }
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;
        string Bicim
        {
            get
            {
                string f = Properties.DisplayFormat.FormatString;
                var dtf = CultureInfo.CurrentCulture.DateTimeFormat;
                return string.IsNullOrEmpty(f) || f == "d" ? dtf.ShortDatePattern : f == "g" ? dtf.ShortDatePattern + " " + dtf.ShortTimePattern : f;
            }
        }
        bool Saatli => Bicim.IndexOfAny(new[] { 'H', 'h', 'm' }) >= 0;
        protected override void Uygula()
        {
            if (ic is TextBox t) t.ReadOnly = Properties.ReadOnly;
            Goster();
        }
        protected override void Goster()
        {
            if (ic is TextBox t) Sessiz(() => t.Text = MetinAl());
        }
        public DateTime DateTime { get => deger is DateTime t ? t : DateTime.MinValue; set => EditValue = value; }
        protected override string MetinAl() => deger is DateTime t ? t.ToString(Bicim) : "";
        protected override void MetinYaz(string v) => EditValue = DateTime.TryParse(v, out var t) ? (object)t : null;
    }

    public class SpinEdit : ButtonEdit
    {
        protected override bool DugmeGoster => false;
        protected override RepositoryItem AyarOlustur() => new RepositoryItemSpinEdit();
        protected override Control IcOlustur()
        {
            var n = new NumericUpDown();
            n.ValueChanged += (s, e) => { if (!yukleniyor) Ata(n.Value, true); };
            return n;
        }
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        protected override void Uygula()
        {
            if (!(ic is NumericUpDown n)) return;
            var p = Properties;
            // DevExpress treats MinValue and MaxValue both 0 as no limit, but here the
            // NumericUpDown range becomes -1,000,000,000 to 1,000,000,000, and a Goster value
            // outside it is clamped: 5e9 shows as 1,000,000,000.
            bool sinirsiz = p.MinValue == 0 && p.MaxValue == 0;
            var m = Regex.Match(p.DisplayFormat.FormatString ?? "", @"^[nNfF](\d+)$");
            Sessiz(() =>
            {
                n.Minimum = sinirsiz ? -1000000000m : p.MinValue;
                n.Maximum = sinirsiz ? 1000000000m : p.MaxValue;
                n.Increment = p.Increment;
                n.DecimalPlaces = m.Success ? int.Parse(m.Groups[1].Value) : p.IsFloatValue ? 2 : 0;
                n.ReadOnly = p.ReadOnly;
            });
            Goster();
        }
        protected override void Goster()
        {
            if (ic is NumericUpDown n) { decimal v = Value; Sessiz(() => n.Value = Math.Min(Math.Max(v, n.Minimum), n.Maximum)); }
        }
        public decimal Value
        {
            get { try { return deger == null || deger == DBNull.Value ? 0 : Convert.ToDecimal(deger, CultureInfo.CurrentCulture); } catch { return 0; } }
            set => EditValue = value;
        }
        protected override string MetinAl() => ic.Text;
        protected override void MetinYaz(string v) => EditValue = decimal.TryParse(v, out var d) ? d : 0m;
    }

    public class CheckEdit : BaseEdit
    {
        protected override RepositoryItem AyarOlustur() => new RepositoryItemCheckEdit();
        protected override Control IcOlustur()
        {
            var c = new CheckBox();
            c.CheckedChanged += (s, e) => { if (!yukleniyor) Ata(c.Checked, true); };
            return c;
        }
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged;
        protected override void Uygula()
        {
            if (!(ic is CheckBox c)) return;
            c.Text = Properties.Caption; c.AutoCheck = !Properties.ReadOnly;
            Goster();
        }
        protected override void Goster() { if (ic is CheckBox c) Sessiz(() => c.Checked = Checked); }
        public override object EditValue { get => deger ?? false; set => base.EditValue = value; }
        public bool Checked { get => deger is bool b && b; set => EditValue = value; }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); CheckedChanged?.Invoke(this, EventArgs.Empty); }
        protected override string MetinAl() => Properties.Caption;
        protected override void MetinYaz(string v) => Properties.Caption = v;
    }

    public class ToggleSwitch : BaseEdit
    {
        protected override RepositoryItem AyarOlustur() => new RepositoryItemToggleSwitch();
        protected override Control IcOlustur()
        {
            var c = new CheckBox();
            c.CheckedChanged += (s, e) => { if (!yukleniyor) { Ata(c.Checked, true); Uygula(); } };
            return c;
        }
        public new RepositoryItemToggleSwitch Properties => (RepositoryItemToggleSwitch)base.Properties;
        public event EventHandler Toggled;
        /// <summary>
        /// Drawn as a CheckBox whose caption switches between OnText and OffText, rather than the
        /// sliding switch DevExpress paints.
        /// </summary>
        protected override void Uygula() { if (ic is CheckBox c) { c.Text = IsOn ? Properties.OnText : Properties.OffText; c.AutoCheck = !Properties.ReadOnly; Goster(); } }
        protected override void Goster() { if (ic is CheckBox c) Sessiz(() => { c.Checked = IsOn; c.Text = IsOn ? Properties.OnText : Properties.OffText; }); }
        public override object EditValue { get => deger ?? false; set => base.EditValue = value; }
        public bool IsOn { get => deger is bool b && b; set => EditValue = value; }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); Toggled?.Invoke(this, EventArgs.Empty); }
    }

    public class ProgressBarControl : BaseEdit
    {
        protected override RepositoryItem AyarOlustur() => new RepositoryItemProgressBar();
        protected override Control IcOlustur() => new ProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        protected override void Uygula()
        {
            if (!(ic is ProgressBar p)) return;
            p.Minimum = 0; p.Maximum = Math.Max(Properties.Maximum, 0); p.Minimum = Math.Min(Math.Max(Properties.Minimum, 0), p.Maximum);
            Goster();
        }
        protected override void Goster() { if (ic is ProgressBar p) p.Value = Math.Min(Math.Max(Position, p.Minimum), p.Maximum); }
        public int Position
        {
            get { try { return deger == null ? 0 : Convert.ToInt32(deger); } catch { return 0; } }
            set => EditValue = value;
        }
        public void PerformStep() => Dx.Ui(this, () => Position = Math.Min(Position + Properties.Step, Properties.Maximum));
    }
}
