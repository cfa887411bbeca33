// Stand-in for the DevExpress WinForms suite: shared helpers, appearance/option holders (kept, not drawn),
// enums, SvgImage, and the IList extension the repo calls. Only members this repo uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress
{
    internal static class Dx
    {
        public static IList Liste(object ds)
        {
            if (ds is IListSource ls) ds = ls.GetList();
            if (ds is IList l) return l;
            if (ds is IEnumerable e) return e.Cast<object>().ToList();
            return null;
        }
        public static PropertyDescriptorCollection Alanlar(IList l)
        {
            if (l == null) return null;
            if (l is ITypedList) return ListBindingHelper.GetListItemProperties(l);
            if (l.Count > 0 && l[0] != null) return TypeDescriptor.GetProperties(l[0]);
            return ListBindingHelper.GetListItemProperties(l);
        }
        public static object Oku(object row, string alan)
        {
            if (row == null || string.IsNullOrEmpty(alan)) return null;
            if (row is DataRowView drv) row = drv.Row;
            if (row is DataRow dr)
                return dr.RowState != DataRowState.Deleted && dr.Table.Columns.Contains(alan) ? dr[alan] : null;
            return TypeDescriptor.GetProperties(row).Find(alan, true)?.GetValue(row);
        }
        public static bool Yaz(object row, string alan, object deger)
        {
            if (row == null || string.IsNullOrEmpty(alan)) return false;
            if (row is DataRowView drv) row = drv.Row;
            if (row is DataRow dr)
            {
                if (!dr.Table.Columns.Contains(alan)) return false;
                dr[alan] = Cevir(deger, dr.Table.Columns[alan].DataType) ?? DBNull.Value;
                return true;
            }
            var pd = TypeDescriptor.GetProperties(row).Find(alan, true);
            if (pd == null || pd.IsReadOnly) return false;
            pd.SetValue(row, Cevir(deger, pd.PropertyType));
            return true;
        }
        public static object Cevir(object v, Type t)
        {
            if (v == DBNull.Value) v = null;
            var u = Nullable.GetUnderlyingType(t);
            if (v == null || (v is string s0 && s0.Length == 0 && t != typeof(string)))
                return t.IsValueType && u == null ? Activator.CreateInstance(t) : null;
            t = u ?? t;
            if (t.IsInstanceOfType(v)) return v;
            if (t.IsEnum) return Enum.Parse(t, v.ToString());
            return Convert.ChangeType(v, t, CultureInfo.CurrentCulture);
        }
        public static bool Esit(object a, object b)
        {
            if (a == DBNull.Value) a = null;
            if (b == DBNull.Value) b = null;
            if (a == null || b == null) return a == null && b == null;
            if (a.Equals(b)) return true;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); } catch { }
            return a.ToString() == b.ToString();
        }
        public static void Ui(Control c, Action a)
        {
            if (!c.InvokeRequired || !c.IsHandleCreated) { a(); return; }
            try { c.Invoke(a); } catch (ObjectDisposedException) { }
        }
    }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum EditorShowMode { Default, MouseDown, MouseUp, Click, MouseDownFocused }
    public enum ToolTipAnchor { Default, Object, Cursor }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";
    }
    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }
    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color ForeColor { get; set; }
        public Color BorderColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
    public class SerializableAppearanceObject : AppearanceObject { }
    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }
    public class ImageOptions
    {
        public Image Image { get; set; }
        public Image LargeImage { get; set; }
        public Svg.SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
        public Icon Icon { get; set; }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>
    /// An empty class that holds no SVG data and draws nothing, whereas the DevExpress SvgImage
    /// keeps a parsed SVG document and renders it.
    /// </summary>
    [Serializable]
    public class SvgImage { }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.Data.Extensions
{
    public static class IListExtensions
    {
        public static int FindIndex<T>(this IList<T> list, Predicate<T> match)
        {
            for (int i = 0; i < list.Count; i++) if (match(list[i])) return i;
            return -1;
        }
    }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; } = "";
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }
    public static class DXSkinColors
    {
        public static class FillColors
        {
            /// <summary>
            /// This is a fixed red here, while DevExpress takes this colour from the active skin's
            /// palette, so there it changes with the skin.
            /// </summary>
            public static Color Danger => Color.FromArgb(214, 57, 57);
        }
    }
}
