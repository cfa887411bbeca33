// Part of the SQL Server stand-in: T-SQL tokens and the rules that rewrite one statement's
// expressions to SQLite. Rules work on a token tree (parentheses are groups), innermost level first.
using System.Text;
using System.Text.RegularExpressions;

enum TK { Word, Id, Str, Num, Var, Op, Grp }

class T
{
    public TK K; public string V; public int P; public List<T> Kids;
    public T(TK k, string v, int p = -1) { K = k; V = v; P = p; }
    public bool Is(string w) => K == TK.Word && V.Equals(w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => K == TK.Op && V == o;
    public bool IsName => K == TK.Word || K == TK.Id;
    public bool Named(string n) => IsName && V.Equals(n, StringComparison.OrdinalIgnoreCase);
    public override string ToString() => K switch
    {
        TK.Id => "\"" + V.Replace("\"", "\"\"") + "\"",
        TK.Str => "'" + V.Replace("'", "''") + "'",
        TK.Grp => "(" + TSql.Join(Kids) + ")",
        _ => V
    };
}

// What a rewrite needs from the session, and what it reports back.
class Ctx
{
    public Func<string, string> Database;            // another database's name as its attached schema; null for the current one
    public Dictionary<string, string> TableVars;      // @t -> temp table
    public Func<string, Col> VarType;
    public Dictionary<string, Col> Hints = new(StringComparer.OrdinalIgnoreCase); // column alias -> type from CAST/CONVERT/variables
    public HashSet<string> Used = new(StringComparer.OrdinalIgnoreCase);         // variables the statement reads
}

static class TSql
{
    public static string Join(IEnumerable<T> l) => string.Join(" ", l);

    public static List<T> Lex(string s)
    {
        var r = new List<T>(); int i = 0, n = s.Length;
        char At(int k) => k < n ? s[k] : '\0';
        bool IdChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';
        while (i < n)
        {
            char c = s[i]; int st = i;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(i + 1) == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && At(i + 1) == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? n : e + 2; continue; }
            if (c == '\'' || (c == 'N' || c == 'n') && At(i + 1) == '\'')
            {
                i += c == '\'' ? 1 : 2; var sb = new StringBuilder();
                while (i < n) { if (s[i] == '\'') { if (At(i + 1) == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new T(TK.Str, sb.ToString(), st));
            }
            else if (c == '[' || c == '"')
            {
                // A bracketed name ends at the first ]. SQL Server reads ]] inside brackets as one
                // ] and goes on.
                int e = s.IndexOf(c == '[' ? ']' : '"', i + 1); if (e < 0) e = n;
                r.Add(new T(TK.Id, s.Substring(i + 1, e - i - 1), st)); i = e + 1;
            }
            else if (c == '@') { i++; while (i < n && IdChar(s[i])) i++; r.Add(new T(TK.Var, s.Substring(st, i - st), st)); }
            else if (char.IsDigit(c) || c == '.' && char.IsDigit(At(i + 1)))
            {
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if ((At(i) == 'e' || At(i) == 'E') && (char.IsDigit(At(i + 1)) || (At(i + 1) == '+' || At(i + 1) == '-') && char.IsDigit(At(i + 2)))) { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new T(TK.Num, s.Substring(st, i - st), st));
            }
            else if (char.IsLetter(c) || c == '_' || c == '#') { while (i < n && IdChar(s[i])) i++; r.Add(new T(TK.Word, s.Substring(st, i - st), st)); }
            else
            {
                var two = s.Substring(i, Math.Min(2, n - i));
                var op = two is "<>" or "!=" or "<=" or ">=" or "!<" or "!>" or "||" ? two : c.ToString();
                i += op.Length; r.Add(new T(TK.Op, op, st));
            }
        }
        return r;
    }

    public static List<T> Tree(List<T> flat)
    {
        var stack = new Stack<List<T>>(); var cur = new List<T>();
        foreach (var t in flat)
        {
            if (t.IsOp("(")) { stack.Push(cur); var g = new T(TK.Grp, "", t.P) { Kids = new List<T>() }; cur.Add(g); cur = g.Kids; }
            else if (t.IsOp(")") && stack.Count > 0) cur = stack.Pop();
            else cur.Add(Clone(t));
        }
        while (stack.Count > 0) cur = stack.Pop();
        return cur;
    }

    static T Clone(T t) => new T(t.K, t.V, t.P) { Kids = t.Kids?.Select(Clone).ToList() };

    public static List<List<T>> Split(List<T> l, string sep = ",")
    {
        var r = new List<List<T>> { new List<T>() };
        foreach (var t in l) if (t.IsOp(sep)) r.Add(new List<T>()); else r[^1].Add(t);
        return r;
    }

    public static T W(string s) => new T(TK.Word, s);
    public static T O(string s) => new T(TK.Op, s);
    public static T G(IEnumerable<T> kids) => new T(TK.Grp, "") { Kids = kids.ToList() };
    public static T G(params T[] kids) => G((IEnumerable<T>)kids);
    public static List<T> L(params object[] parts)
    {
        var r = new List<T>();
        foreach (var p in parts) if (p is T t) r.Add(t); else if (p is IEnumerable<T> e) r.AddRange(e); else if (p is string s) r.Add(W(s));
        return r;
    }

    static readonly HashSet<string> ClauseEnd = new(StringComparer.OrdinalIgnoreCase)
        { "FROM", "INTO", "WHERE", "GROUP", "HAVING", "ORDER", "UNION", "EXCEPT", "INTERSECT", "FOR", "OPTION", "LIMIT" };
    static readonly HashSet<string> Compound = new(StringComparer.OrdinalIgnoreCase) { "UNION", "EXCEPT", "INTERSECT" };
    static readonly HashSet<string> OperandBreak = new(StringComparer.OrdinalIgnoreCase)
        { "SELECT", "WHERE", "AND", "OR", "NOT", "WHEN", "THEN", "ELSE", "CASE", "ON", "BY", "IN", "IS", "LIKE", "SET", "VALUES",
          "RETURN", "DISTINCT", "TOP", "HAVING", "BETWEEN", "EXISTS", "AS", "FROM", "PRINT", "IF", "WHILE", "ALL" };

    // One level of a statement's token tree rewritten to SQLite, inner groups first; top: the
    // statement's own SELECT, whose unnamed columns get hidden names so the client sees them unnamed.
    public static List<T> Level(List<T> l, Ctx c, bool top)
    {
        foreach (var t in l) if (t.K == TK.Grp) t.Kids = Level(t.Kids, c, false);
        l = Names(l, c);
        l = ForXml(l, c);
        Columns(l, c, top);
        l = Funcs(l, c);
        l = Plus(l);
        return Top(l);
    }

    // db.dbo.table, dbo.table, INFORMATION_SCHEMA views, table variables.
    static List<T> Names(List<T> l, Ctx c)
    {
        var r = new List<T>();
        for (int i = 0; i < l.Count; i++)
        {
            var t = l[i];
            bool free = i == 0 || !l[i - 1].IsOp(".");
            if (free && t.IsName && i + 3 < l.Count && l[i + 1].IsOp(".") && (l[i + 2].Named("dbo") && l[i + 3].IsOp(".") || l[i + 2].IsOp(".")))
            {
                int skip = l[i + 2].IsOp(".") ? 2 : 3;
                var schema = c.Database(t.V);
                if (schema != null) { r.Add(new T(TK.Id, schema)); r.Add(O(".")); }
                i += skip; continue;
            }
            if (free && t.Named("dbo") && i + 1 < l.Count && l[i + 1].IsOp(".")) { i++; continue; }
            if (free && t.Named("INFORMATION_SCHEMA") && i + 2 < l.Count && l[i + 1].IsOp(".")) { r.Add(new T(TK.Id, "INFORMATION_SCHEMA." + l[i + 2].V.ToUpperInvariant())); i += 2; continue; }
            if (t.K == TK.Var)
            {
                if (c.TableVars.TryGetValue(t.V, out var tv)) { r.Add(new T(TK.Id, tv)); continue; }
                c.Used.Add(t.V);
            }
            r.Add(t);
        }
        return r;
    }

    // (SELECT x FROM ... FOR XML PATH('')) -> (SELECT group_concat(x, '') FROM ...)
    static List<T> ForXml(List<T> l, Ctx c)
    {
        int f = l.FindIndex(t => t.Is("FOR"));
        if (f < 0 || f + 2 >= l.Count || !l[f + 1].Is("XML")) return l;
        int s = l.FindIndex(t => t.Is("SELECT")), e = l.FindIndex(t => t.Is("FROM"));
        if (s < 0 || e < s) return l;
        var item = l.GetRange(s + 1, e - s - 1);
        if (item.Count > 2 && item[^2].Is("AS")) item = item.GetRange(0, item.Count - 2);
        return L(l.GetRange(0, s + 1), "group_concat", G(L(Plus(Funcs(item, c)), O(","), new T(TK.Str, ""))), l.GetRange(e, f - e));
    }

    // Select lists: "alias = expr" columns, types of CAST/CONVERT/variable columns, hidden names for unnamed ones.
    static void Columns(List<T> l, Ctx c, bool top)
    {
        bool first = true;
        for (int i = 0; i < l.Count; i++)
        {
            if (!l[i].Is("SELECT")) continue;
            int s = i + 1;
            while (s < l.Count && (l[s].Is("DISTINCT") || l[s].Is("ALL"))) s++;
            if (s < l.Count && l[s].Is("TOP")) { s += 2; if (s < l.Count && l[s].Is("PERCENT")) s++; }
            int e = s;
            while (e < l.Count && !(l[e].K == TK.Word && ClauseEnd.Contains(l[e].V)) && !l[e].IsOp(";")) e++;
            var items = Split(l.GetRange(s, e - s));
            var outl = new List<T>();
            for (int k = 0; k < items.Count; k++)
            {
                var it = items[k];
                if (it.Count > 2 && it[0].IsName && it[1].IsOp("=")) it = L(it.GetRange(2, it.Count - 2), "AS", it[0]);
                T alias = null; var ex = it;
                if (it.Count >= 2 && it[^1].IsName && !it[^1].Is("END") && !it[^1].Is("NULL") && !it[^2].IsOp("."))
                {
                    alias = it[^1]; ex = it.GetRange(0, it.Count - (it.Count > 2 && it[^2].Is("AS") ? 2 : 1));
                    if (ex.Count > 0 && ex[^1].K == TK.Op && !ex[^1].IsOp(")")) { alias = null; ex = it; }
                }
                var hint = HintOf(ex, c);
                bool plain = ex.Count == 0 || ex[^1].IsOp("*") || ex.Count == 1 && ex[0].IsName || ex.Count >= 3 && ex[^2].IsOp(".") && ex[^1].IsName;
                if (alias == null && top && first && !plain && !(ex.Count > 0 && ex[0].K == TK.Var && ex.Count > 1 && ex[1].IsOp("=")))
                {
                    alias = new T(TK.Id, "$" + k); it = L(ex, "AS", alias);
                }
                if (alias != null && hint != null) c.Hints[alias.V] = hint;
                if (k > 0) outl.Add(O(","));
                outl.AddRange(it);
            }
            l.RemoveRange(s, e - s); l.InsertRange(s, outl);
            i = s + outl.Count - 1; first = false;
        }
    }

    static Col HintOf(List<T> ex, Ctx c)
    {
        if (ex.Count == 1 && ex[0].K == TK.Var) return c.VarType(ex[0].V);
        if (ex.Count != 2 || ex[0].K != TK.Word || ex[1].K != TK.Grp) return null;
        var f = ex[0].V.ToUpperInvariant(); var a = ex[1].Kids;
        if (f is "SCOPE_IDENTITY" or "LAST_INSERT_ROWID") return new Col(K.Dec, 0, 38, 0);
        if (f == "GETDATE" || f == "DATEADD") return new Col(K.Date);
        if (f == "CONVERT" && a.Count > 0) return Col.FromDecl(Join(Split(a)[0]));
        int @as = a.FindLastIndex(t => t.Is("AS"));
        return f == "CAST" && @as >= 0 ? Col.FromDecl(Join(a.Skip(@as + 1))) : null;
    }

    static readonly Regex UsDate = new(@"^\d{1,2}/\d{1,2}/\d{4}( \d{1,2}:\d{2}(:\d{2})?( ?[AP]M)?)?$|^\d{4}-\d{2}-\d{2}([ T]\d{2}:\d{2}(:\d{2}(\.\d+)?)?)?$");

    static List<T> Funcs(List<T> l, Ctx c)
    {
        var r = new List<T>();
        for (int i = 0; i < l.Count; i++)
        {
            var t = l[i]; var g = i + 1 < l.Count && l[i + 1].K == TK.Grp ? l[i + 1] : null;
            // Below, every 'True' or 'False' literal becomes 1 or 0, even where it is compared
            // with text, unlike SQL Server. Only collations containing _CI are kept, as NOCASE;
            // the others are dropped, so comparison falls back to SQLite's default.
            string f = t.K == TK.Word ? t.V.ToUpperInvariant() : "";
            if (g != null && f is "ISNULL" or "LEFT" or "RIGHT" or "SCOPE_IDENTITY")
                r.Add(W(f == "ISNULL" ? "ifnull" : f == "SCOPE_IDENTITY" ? "last_insert_rowid" : "sql_" + f.ToLowerInvariant()));
            else if (g != null && f is "DATEADD" or "DATEDIFF" && g.Kids.Count > 0 && g.Kids[0].K == TK.Word)
            { g.Kids[0] = new T(TK.Str, g.Kids[0].V); r.Add(t); }
            else if (g != null && f == "CONVERT")
            {
                var a = Split(g.Kids);
                r.AddRange(Conv(a[0], a.Count > 1 ? a[1] : new List<T>(), a.Count > 2 ? a[2] : null)); i++;
            }
            else if (g != null && f == "CAST" && g.Kids.FindLastIndex(k => k.Is("AS")) is int @as && @as > 0)
            { r.AddRange(Conv(g.Kids.Skip(@as + 1).ToList(), g.Kids.Take(@as).ToList(), null)); i++; }
            else if (g != null && f == "AYRAC" && i > 0 && (l[i - 1].Is("FROM") || l[i - 1].Is("JOIN")))
            { r.Add(G(L("SELECT", "value", "AS", "Metin", "FROM", "json_each", G(L("ayrac", g))))); i++; }
            else if (g != null && f == "WITH" && g.Kids.Count > 0 && g.Kids[0].K == TK.Word && g.Kids[0].V.ToUpperInvariant() is "NOLOCK" or "READUNCOMMITTED" or "ROWLOCK" or "UPDLOCK" or "HOLDLOCK")
                i++;
            else if (f == "COLLATE" && i + 1 < l.Count)
            { if (l[i + 1].V.Contains("_CI")) { r.Add(t); r.Add(W("NOCASE")); } i++; }
            else if (t.K == TK.Str && (t.V == "True" || t.V == "False")) r.Add(new T(TK.Num, t.V == "True" ? "1" : "0"));
            else if (t.K == TK.Str && UsDate.IsMatch(t.V) && global::Conv.ToDate(t.V) is DateTime d) r.Add(new T(TK.Str, global::Conv.Canon(d)));
            else r.Add(t);
        }
        return r;
    }

    // CONVERT(type, x[, style]) and CAST(x AS type) as SQLite expressions.
    static List<T> Conv(List<T> type, List<T> x, List<T> style)
    {
        var name = type.Count > 0 ? type[0].V.ToLowerInvariant() : "";
        var args = type.Count > 1 && type[1].K == TK.Grp ? Split(type[1].Kids) : new List<List<T>>();
        string A(int k) => args.Count > k && args[k].Count > 0 ? args[k][0].V : null;
        switch (name)
        {
            // The CONVERT style is not passed on for date types, so a style such as 103 does not
            // change how text is read, unlike SQL Server.
            case "date": case "datetime": case "datetime2": case "smalldatetime":
                return L("sql_dt", G(L(x, O(","), new T(TK.Str, name == "date" ? "date" : "datetime"))));
            case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text":
                var n = A(0) is string v ? (v.Equals("max", StringComparison.OrdinalIgnoreCase) ? "-1" : v) : "30";
                return L("sql_text", G(L(x, O(","), style ?? L("NULL"), O(","), new T(TK.Num, n))));
            case "int": case "bigint": case "smallint": case "tinyint": case "bit":
                return L("CAST", G(L(x, "AS", "INTEGER")));
            case "decimal": case "numeric": case "money":
                return L("round", G(L("CAST", G(L(x, "AS", "REAL")), O(","), new T(TK.Num, A(1) ?? (name == "money" ? "4" : "0")))));
            case "float": case "real":
                return L("CAST", G(L(x, "AS", "REAL")));
        }
        return L(G(x));
    }

    // a + b -> sql_add(a, b): numbers add, text joins, as T-SQL decides by the values' types.
    static List<T> Plus(List<T> l)
    {
        for (int i = 1; i < l.Count - 1; i++)
        {
            if (!l[i].IsOp("+")) continue;
            var p = l[i - 1];
            if (p.K == TK.Op || p.K == TK.Word && OperandBreak.Contains(p.V)) { l.RemoveAt(i); i--; continue; }
            int s = TermStart(l, i - 1);
            while (s >= 2 && l[s - 1].K == TK.Op && l[s - 1].V is "*" or "/" or "%" or "-") s = TermStart(l, s - 2);
            int e = TermEnd(l, i + 1);
            while (e + 2 < l.Count && l[e + 1].K == TK.Op && l[e + 1].V is "*" or "/" or "%") e = TermEnd(l, e + 2);
            var call = L("sql_add", G(L(l.GetRange(s, i - s), O(","), l.GetRange(i + 1, e - i))));
            l.RemoveRange(s, e - s + 1); l.InsertRange(s, call);
            i = s;
        }
        return l;
    }

    static int TermStart(List<T> l, int j)
    {
        int k = j;
        if (l[k].Is("END"))
            for (int depth = 0; k >= 0; k--) { if (l[k].Is("END")) depth++; else if (l[k].Is("CASE") && --depth == 0) break; }
        else if (l[k].K == TK.Grp)
        {
            if (k >= 2 && l[k - 1].Is("OVER") && l[k - 2].K == TK.Grp) k -= 2;
            if (k >= 1 && l[k - 1].K == TK.Word && !OperandBreak.Contains(l[k - 1].V)) k--;
        }
        else while (k >= 2 && l[k - 1].IsOp(".") && l[k - 2].IsName) k -= 2;
        k = Math.Max(k, 0);
        while (k >= 1 && l[k - 1].K == TK.Op && l[k - 1].V is "-" or "~" && (k < 2 || l[k - 2].K == TK.Op || l[k - 2].K == TK.Word && OperandBreak.Contains(l[k - 2].V))) k--;
        return k;
    }

    static int TermEnd(List<T> l, int j)
    {
        while (j < l.Count - 1 && l[j].K == TK.Op && l[j].V is "-" or "+" or "~") j++;
        if (l[j].Is("CASE"))
        {
            for (int depth = 0; j < l.Count; j++) { if (l[j].Is("CASE")) depth++; else if (l[j].Is("END") && --depth == 0) break; }
            return Math.Min(j, l.Count - 1);
        }
        while (j + 2 < l.Count && l[j + 1].IsOp(".") && l[j + 2].IsName) j += 2;
        if (j + 1 < l.Count && l[j].K == TK.Word && l[j + 1].K == TK.Grp) j++;
        if (j + 2 < l.Count && l[j + 1].Is("OVER") && l[j + 2].K == TK.Grp) j += 2;
        return j;
    }

    // SELECT TOP n ... -> SELECT ... LIMIT n; a member of UNION/EXCEPT becomes SELECT * FROM (... LIMIT n).
    static List<T> Top(List<T> l)
    {
        for (int i = 0; i < l.Count; i++)
        {
            if (!l[i].Is("SELECT")) continue;
            int t = i + 1;
            while (t < l.Count && (l[t].Is("DISTINCT") || l[t].Is("ALL"))) t++;
            if (t + 1 >= l.Count || !l[t].Is("TOP")) continue;
            var n = l[t + 1].K == TK.Grp ? l[t + 1].Kids : L(l[t + 1]);
            // PERCENT is dropped, so TOP 10 PERCENT keeps 10 rows, where SQL Server keeps that
            // share of the rows.
            int cut = 2 + (t + 2 < l.Count && l[t + 2].Is("PERCENT") ? 1 : 0);
            l.RemoveRange(t, cut);
            int e = i + 1;
            while (e < l.Count && !(l[e].K == TK.Word && Compound.Contains(l[e].V)) && !l[e].IsOp(";")) e++;
            bool member = e < l.Count && !l[e].IsOp(";") || i > 0 && (l[i - 1].Is("ALL") || Compound.Contains(l[i - 1].V));
            l.InsertRange(e, L("LIMIT", n));
            if (member)
            {
                var span = l.GetRange(i, e + 1 + n.Count - i);
                l.RemoveRange(i, span.Count); l.InsertRange(i, L("SELECT", O("*"), "FROM", G(span)));
                i += 3;
            }
        }
        return l;
    }
}
