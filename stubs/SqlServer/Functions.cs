// Part of the SQL Server stand-in: the T-SQL built-ins the code calls, and the schema's functions
// dbo.Ayrac (table-valued: text split at a separator, one row per piece in column Metin) and
// dbo.Oran (a value as a percentage of a total), as SQLite functions.
using System.Globalization;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

/// <summary>
/// Registers SQLite functions that stand in for the T-SQL built-ins and the schema's functions;
/// each one turns DBNull into null first and passes dates as canonical text through Conv.
/// </summary>
static class Functions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static object N(object v) => v is DBNull ? null : v;

    public static void Register(SqliteConnection c)
    {
        c.CreateFunction("getdate", () => Conv.Canon(DateTime.Now));
        c.CreateFunction("sql_dt", (object v, string kind) => Conv.ToDate(N(v)) is DateTime d ? Conv.Canon(kind == "date" ? d.Date : d) : null);
        c.CreateFunction("sql_text", (object[] a) => Text(N(a[0]), N(a[1]), Convert.ToInt32(a[2])));
        c.CreateFunction("sql_add", (object a, object b) => Add(N(a), N(b)));
        c.CreateFunction("dateadd", (string part, long n, object d) => Conv.ToDate(N(d)) is DateTime t ? Conv.Canon(DateAdd(part, n, t)) : null);
        c.CreateFunction("datediff", (string part, object a, object b) =>
            Conv.ToDate(N(a)) is DateTime x && Conv.ToDate(N(b)) is DateTime y ? DateDiff(part, x, y) : (object)null);
        c.CreateFunction("len", (object v) => N(v) == null ? null : (object)(long)Conv.ToStr(v).TrimEnd(' ').Length);
        c.CreateFunction("sql_left", (object s, long n) => Conv.ToStr(N(s)) is string t ? t.Substring(0, (int)Math.Clamp(n, 0, t.Length)) : null);
        c.CreateFunction("sql_right", (object s, long n) => Conv.ToStr(N(s)) is string t ? t.Substring(t.Length - (int)Math.Clamp(n, 0, t.Length)) : null);
        c.CreateFunction("str", (object[] a) => Str(N(a[0]), a.Length > 1 ? Convert.ToInt32(a[1]) : 10, a.Length > 2 ? Convert.ToInt32(a[2]) : 0));
        c.CreateFunction("patindex", (string p, object s) => Conv.ToStr(N(s)) is string t && p != null ? (object)(long)PatIndex(p, t) : null);
        c.CreateFunction("stuff", (object s, long start, long len, object r) => Stuff(Conv.ToStr(N(s)), (int)start, (int)len, Conv.ToStr(N(r))));
        // Any third argument, such as the culture that SQL Server's FORMAT accepts, is ignored
        // here and the invariant culture is always used, unlike SQL Server, which formats for the
        // given culture or the session language.
        c.CreateFunction("format", (object[] a) => Format(N(a[0]), Conv.ToStr(N(a[1]))));
        c.CreateFunction("ayrac", (object s, string sep) => JsonSerializer.Serialize(Ayrac(Conv.ToStr(N(s)), sep)));
        c.CreateFunction("oran", (object a, object b) => (Conv.ToDouble(N(b)) ?? 0) == 0 ? 0 : (Conv.ToDouble(N(a)) ?? 0) * 100 / Conv.ToDouble(b).Value);
        c.CreateFunction("typeinfo", (string decl, string what) => TypeInfo(decl, what));
    }

    static object Add(object a, object b)
    {
        if (a == null || b == null) return null;
        if (a is string sa && b is string sb) return sa + sb;
        if (a is long x && b is long y) return x + y;
        if (Conv.ToDouble(a) is double p && Conv.ToDouble(b) is double q && !(a is byte[] || b is byte[])) return p + q;
        return Conv.ToStr(a) + Conv.ToStr(b);
    }

    // dbo.Ayrac(@Metin, @Ayrac): each piece before a separator, trimmed, and the rest when it is not blank.
    static IEnumerable<string> Ayrac(string s, string sep)
    {
        if (s == null || string.IsNullOrEmpty(sep)) return new string[0];
        var p = s.Split(sep);
        return p.Take(p.Length - 1).Append(p[^1].TrimEnd().Length > 0 ? p[^1] : null).Where(x => x != null).Select(x => x.Trim());
    }

    static string Text(object v, object style, int n)
    {
        if (v == null) return null;
        string s = v is string t && Conv.IsCanon(t) ? DateText(Conv.ToDate(t).Value, style == null ? 0 : Convert.ToInt32(style)) : Conv.ToStr(v);
        return n > 0 && s.Length > n ? s.Substring(0, n) : s;
    }

    static string DateText(DateTime d, int style) => style switch
    {
        101 => d.ToString("MM/dd/yyyy", Inv),
        103 => d.ToString("dd/MM/yyyy", Inv),
        104 => d.ToString("dd.MM.yyyy", Inv),
        112 => d.ToString("yyyyMMdd", Inv),
        108 => d.ToString("HH:mm:ss", Inv),
        23 => d.ToString("yyyy-MM-dd", Inv),
        20 or 120 => d.ToString("yyyy-MM-dd HH:mm:ss", Inv),
        21 or 121 => Conv.Canon(d),
        126 => d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv),
        _ => $"{d.ToString("MMM", Inv)} {d.Day,2} {d.Year} {(d.Hour + 11) % 12 + 1,2}:{d:mm}{d.ToString("tt", Inv)}"
    };

    /// <summary>
    /// Quarter and any part not listed, unknown names included, add days here, unlike SQL Server,
    /// which adds three months per quarter and rejects unknown parts.
    /// </summary>
    static DateTime DateAdd(string part, long n, DateTime d) => part.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => d.AddYears((int)n),
        "month" or "mm" or "m" => d.AddMonths((int)n),
        "week" or "wk" or "ww" => d.AddDays(7 * n),
        "hour" or "hh" => d.AddHours(n),
        "minute" or "mi" or "n" => d.AddMinutes(n),
        "second" or "ss" or "s" => d.AddSeconds(n),
        "millisecond" or "ms" => d.AddMilliseconds(n),
        _ => d.AddDays(n)
    };

    static long DateDiff(string part, DateTime a, DateTime b)
    {
        DateTime T(DateTime d, long unit) => new DateTime(d.Ticks - d.Ticks % unit);
        // Week, quarter and millisecond all fall to the day count here, unlike SQL Server, which
        // counts week, quarter and millisecond boundaries.
        return part.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => b.Year - a.Year,
            "month" or "mm" or "m" => (b.Year - a.Year) * 12 + b.Month - a.Month,
            "hour" or "hh" => (long)(T(b, TimeSpan.TicksPerHour) - T(a, TimeSpan.TicksPerHour)).TotalHours,
            "minute" or "mi" or "n" => (long)(T(b, TimeSpan.TicksPerMinute) - T(a, TimeSpan.TicksPerMinute)).TotalMinutes,
            "second" or "ss" or "s" => (long)(T(b, TimeSpan.TicksPerSecond) - T(a, TimeSpan.TicksPerSecond)).TotalSeconds,
            _ => (b.Date - a.Date).Days
        };
    }

    static string Str(object v, int len, int dec)
    {
        if (Conv.ToDouble(v) is not double d) return null;
        var s = Math.Round(d, dec, MidpointRounding.AwayFromZero).ToString("F" + dec, Inv);
        return s.Length > len ? new string('*', len) : s.PadLeft(len);
    }

    // T-SQL LIKE pattern (%, _ and [..] classes) as a regular expression search.
    static int PatIndex(string p, string s)
    {
        bool lead = p.StartsWith("%"), trail = p.EndsWith("%") && p.Length > 1;
        var core = p.Substring(lead ? 1 : 0, p.Length - (lead ? 1 : 0) - (trail ? 1 : 0));
        var rx = new StringBuilder(lead ? "" : "^");
        for (int i = 0; i < core.Length; i++)
        {
            char ch = core[i];
            if (ch == '%') rx.Append(".*");
            else if (ch == '_') rx.Append('.');
            else if (ch == '[' && core.IndexOf(']', i) is int e && e > i) { rx.Append('[').Append(core, i + 1, e - i - 1).Append(']'); i = e; }
            else rx.Append(Regex.Escape(ch.ToString()));
        }
        if (!trail) rx.Append('$');
        var m = Regex.Match(s, rx.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline);
        return m.Success ? m.Index + 1 : 0;
    }

    static string Stuff(string s, int start, int len, string r)
    {
        if (s == null || start < 1 || start > s.Length || len < 0) return null;
        return s.Remove(start - 1, Math.Min(len, s.Length - start + 1)).Insert(start - 1, r ?? "");
    }

    static object Format(object v, string fmt)
    {
        if (v == null || fmt == null) return null;
        if (v is string s) return Conv.ToDate(s) is DateTime d ? d.ToString(fmt, Inv) : s;
        return Conv.ToDouble(v) is double x ? x.ToString(fmt, Inv) : Conv.ToStr(v);
    }

    // INFORMATION_SCHEMA.COLUMNS fields from a declared SQLite type name.
    static object TypeInfo(string decl, string what)
    {
        var c = Col.FromDecl(decl);
        var name = (decl ?? "").ToLowerInvariant().Replace("real_", "").Split('(')[0].Trim();
        if (name == "integer") name = "int";
        return what switch
        {
            "type" => name,
            "len" => c?.Kind == K.Str ? (object)(long)c.Size : c?.Kind == K.Bin ? -1L : null,
            "prec" => c?.Kind == K.Dec ? (long)c.Prec : c?.Kind == K.Int ? (c.Size == 8 ? 19L : c.Size == 4 ? 10L : c.Size == 2 ? 5L : 3L) : c?.Kind == K.Float ? 53L : null,
            _ => c?.Kind == K.Dec ? (long)c.Scale : c?.Kind == K.Int ? 0L : null
        };
    }
}
