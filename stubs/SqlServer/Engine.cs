// Part of the SQL Server stand-in: runs T-SQL batches on one SQLite connection: control flow
// (IF/ELSE, BEGIN..END), variables, transactions, DDL, stored procedures; each statement's
// expressions are rewritten by TSql and its results written as TDS tokens.
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using static TSql;

class SqlError : Exception { public int Number; public SqlError(string m, int n = 50000) : base(m) { Number = n; } }
class ReturnSignal : Exception { public int Status; }
class Var { public Col Type; public object Value; }
class Scope
{
    public Dictionary<string, Var> Vars; public bool InProc; public string Src = "";
    public Dictionary<string, string> TableVars = new(StringComparer.OrdinalIgnoreCase);
}
class Stmt { public List<T> Toks, Cond; public List<Stmt> Body; public Stmt Then, Else; }

class Engine : IDisposable
{
    readonly string folder; public string Db, LoginDb; public SqliteConnection Con;
    int tranDepth; W w;
    readonly HashSet<string> attached = new(StringComparer.OrdinalIgnoreCase);
    const int Select = 0xC1, Insert = 0xC3, Delete = 0xC4, Update = 0xC5;

    const string InfoViews = @"CREATE TEMP VIEW ""INFORMATION_SCHEMA.TABLES"" AS SELECT '{db}' TABLE_CATALOG, 'dbo' TABLE_SCHEMA,
  name COLLATE NOCASE TABLE_NAME, CASE type WHEN 'view' THEN 'VIEW' ELSE 'BASE TABLE' END TABLE_TYPE
  FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE 'sqlite%' AND name NOT LIKE '\_\_%' ESCAPE '\';
CREATE TEMP VIEW ""INFORMATION_SCHEMA.COLUMNS"" AS SELECT '{db}' TABLE_CATALOG, 'dbo' TABLE_SCHEMA, m.name COLLATE NOCASE TABLE_NAME,
  p.name COLLATE NOCASE COLUMN_NAME, p.cid + 1 ORDINAL_POSITION, p.dflt_value COLUMN_DEFAULT,
  CASE WHEN p.""notnull"" OR p.pk THEN 'NO' ELSE 'YES' END IS_NULLABLE, typeinfo(p.type, 'type') DATA_TYPE,
  typeinfo(p.type, 'len') CHARACTER_MAXIMUM_LENGTH, typeinfo(p.type, 'prec') NUMERIC_PRECISION, typeinfo(p.type, 'scale') NUMERIC_SCALE
  FROM main.sqlite_master m JOIN pragma_table_info(m.name) p
  WHERE m.type IN ('table','view') AND m.name NOT LIKE 'sqlite%' AND m.name NOT LIKE '\_\_%' ESCAPE '\';";

    public Engine(string folder, string db) { this.folder = folder; LoginDb = db; Open(db); }
    public void Dispose() => Con?.Dispose();

    string FileOf(string db) => Directory.GetFiles(folder, "*.sqlite").FirstOrDefault(f => Path.GetFileNameWithoutExtension(f).Equals(db, StringComparison.OrdinalIgnoreCase))
        ?? Path.Combine(folder, db + ".sqlite");

    public void Open(string db)
    {
        Con?.Dispose(); attached.Clear(); tranDepth = 0; Db = db;
        Con = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = FileOf(db), Pooling = false }.ToString());
        Con.Open();
        Functions.Register(Con);
        Raw("PRAGMA journal_mode=WAL");
        Raw(InfoViews.Replace("{db}", db.Replace("'", "''")));
    }

    public void Reset() { Rollback(); if (!Db.Equals(LoginDb, StringComparison.OrdinalIgnoreCase)) Open(LoginDb); }

    void Raw(string sql, params (string, object)[] ps)
    {
        using var cmd = Con.CreateCommand(); cmd.CommandText = sql;
        foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
        Sql(sql, () => cmd.ExecuteNonQuery());
    }

    // Another database of a three-part name, attached under its own name; null for the current one.
    string Schema(string db)
    {
        if (db.Equals(Db, StringComparison.OrdinalIgnoreCase)) return null;
        if (attached.Add(db)) Raw($"ATTACH DATABASE @f AS \"{db}\"", ("@f", FileOf(db)));
        return db;
    }

    bool InTran => SQLitePCL.raw.sqlite3_get_autocommit(Con.Handle) == 0;
    public void Begin() { if (tranDepth++ == 0 && !InTran) Raw("BEGIN"); }
    public void Commit() { if (tranDepth > 0 && --tranDepth == 0 && InTran) Raw("COMMIT"); }
    public void Rollback() { tranDepth = 0; if (InTran) Raw("ROLLBACK"); }

    // Runs a batch (or a procedure body) and writes its results; an error ends it with an ERROR token.
    public bool Run(string text, Dictionary<string, Var> vars, W output, bool inProc, out int status)
    {
        var prev = w; w = output; status = 0;
        var sc = new Scope { Vars = vars, InProc = inProc };
        try { ExecText(text, sc); return true; }
        catch (ReturnSignal r) { status = r.Status; return true; }
        catch (Exception e) { Report(e, text); return false; }
        finally { foreach (var t in sc.TableVars.Values) Raw($"DROP TABLE IF EXISTS temp.\"{t}\""); w = prev; }
    }

    // An error as the client sees it: SQLite's message, a SQL Server error number where one fits.
    void Report(Exception e, string text)
    {
        var m = Regex.Match(e.Message, @"^SQLite Error \d+: '(.*)'\.$", RegexOptions.Singleline);
        var msg = m.Success ? m.Groups[1].Value : e.Message;
        // Only four SQL Server numbers come from SQLite's message text: 208, 207, 2627 and 102.
        // Every other failure gets 50000 unless it was raised as SqlError. A duplicate in a unique
        // index also gets 2627, where SQL Server reports 2601, and the message keeps SQLite's
        // wording.
        int num = e is SqlError se ? se.Number : msg.Contains("no such table") ? 208 : msg.Contains("no such column") ? 207
            : msg.Contains("UNIQUE constraint") ? 2627 : msg.Contains("syntax error") ? 102 : 50000;
        w.Err(num, msg);
        Console.Error.WriteLine($"[{Db}] {msg}\n  {e.Data["sql"] ?? text}");
    }

    void ExecText(string text, Scope sc)
    {
        // SQL Server itself rejects GO as a syntax error, since only client tools split batches on
        // it. Here a line holding just GO splits the text into parts that still share the same
        // variables and table variables.
        foreach (var part in Regex.Split(text, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
        {
            var src = sc.Src; sc.Src = part;
            var toks = Lex(part); int i = 0;
            while (i < toks.Count) { var s = Parse(toks, ref i); if (s != null) Exec(s, sc); }
            sc.Src = src;
        }
    }

    static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
        { "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "BEGIN", "END", "ELSE", "CREATE", "ALTER", "DROP", "TRUNCATE",
          "EXEC", "EXECUTE", "COMMIT", "ROLLBACK", "PRINT", "RETURN", "USE", "WHILE", "SELECT" };

    static Stmt Parse(List<T> t, ref int i)
    {
        while (i < t.Count && t[i].IsOp(";")) i++;
        if (i >= t.Count) return null;
        var f = t[i];
        if (f.Is("IF"))
        {
            int s = ++i; i = ScanTo(t, i, null);
            var st = new Stmt { Cond = t.GetRange(s, i - s), Then = Parse(t, ref i) };
            int j = i; while (j < t.Count && t[j].IsOp(";")) j++;
            if (j < t.Count && t[j].Is("ELSE")) { i = j + 1; st.Else = Parse(t, ref i); }
            return st;
        }
        if (f.Is("BEGIN") && !(i + 1 < t.Count && (t[i + 1].Is("TRAN") || t[i + 1].Is("TRANSACTION"))))
        {
            var st = new Stmt { Body = new List<Stmt>() }; i++;
            while (true)
            {
                while (i < t.Count && t[i].IsOp(";")) i++;
                if (i >= t.Count || t[i].Is("END")) { i++; return st; }
                var s = Parse(t, ref i); if (s != null) st.Body.Add(s);
            }
        }
        int b = i;
        bool whole = (f.Is("CREATE") || f.Is("ALTER")) && t.Skip(i + 1).Take(3).Any(x => x.Is("VIEW") || x.Is("PROC") || x.Is("PROCEDURE") || x.Is("FUNCTION") || x.Is("TRIGGER"));
        i = whole ? t.Count : ScanTo(t, i + 1, f);
        return new Stmt { Toks = t.GetRange(b, i - b) };
    }

    // End of a statement (or of an IF condition when first is null): the next statement keyword at depth 0.
    static int ScanTo(List<T> t, int i, T first)
    {
        int depth = 0, cas = 0;
        bool ins = first?.Is("INSERT") == true, upd = first?.Is("UPDATE") == true, alter = first?.Is("ALTER") == true;
        for (; i < t.Count; i++)
        {
            var x = t[i];
            if (x.IsOp("(")) depth++; else if (x.IsOp(")")) depth--;
            if (depth > 0 || x.K != TK.Word) { if (depth == 0 && x.IsOp(";")) return i; continue; }
            if (x.Is("CASE")) { cas++; continue; }
            if (cas > 0) { if (x.Is("END")) cas--; continue; }
            if (x.Is("VALUES")) ins = false;
            var prev = t[i - 1];
            if (!Starts.Contains(x.V) || prev.Is("ON") || x.Is("IF") && prev.K == TK.Word && prev.V.ToUpperInvariant() is "TABLE" or "VIEW" or "FUNCTION" or "PROCEDURE" or "PROC" or "INDEX") continue;
            if (x.Is("SELECT") && (ins || prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) { ins = false; continue; }
            if (x.Is("SET") && upd && !(i + 1 < t.Count && t[i + 1].K == TK.Var)) continue;
            if (alter && x.Is("DROP")) continue;
            return i;
        }
        return i;
    }

    void Exec(Stmt s, Scope sc)
    {
        if (s == null) return;
        if (s.Body != null) foreach (var x in s.Body) Exec(x, sc);
        else if (s.Cond != null) Exec(Conv.ToLong(Eval(L("CASE", "WHEN", O("("), s.Cond, O(")"), "THEN", "1", "ELSE", "0", "END"), sc)) == 1 ? s.Then : s.Else, sc);
        else Simple(s.Toks, sc);
    }

    Ctx NewCtx(Scope sc) => new Ctx { Database = Schema, TableVars = sc.TableVars, VarType = n => sc.Vars.TryGetValue(n, out var v) ? v.Type : null };

    SqliteCommand Cmd(string sql, Ctx c, Scope sc)
    {
        var cmd = Con.CreateCommand(); cmd.CommandText = sql;
        foreach (var u in c.Used) if (sc.Vars.TryGetValue(u, out var v)) cmd.Parameters.AddWithValue(u, v.Value ?? DBNull.Value);
        return cmd;
    }

    T1 Sql<T1>(string sql, Func<T1> f)
    {
        try { return f(); } catch (Exception e) { e.Data["sql"] = sql; throw; }
    }

    object Eval(List<T> expr, Scope sc)
    {
        var c = NewCtx(sc); var sql = "SELECT " + Join(Level(Tree(expr), c, false));
        using var cmd = Cmd(sql, c, sc);
        var r = Sql(sql, () => cmd.ExecuteScalar());
        return r is DBNull ? null : r;
    }

    void Simple(List<T> t, Scope sc)
    {
        string f = t[0].V.ToUpperInvariant();
        switch (f)
        {
            case "DECLARE": Declare(t, sc); break;
            case "SET":
                // A SET that does not assign a variable, such as SET NOCOUNT ON or SET XACT_ABORT
                // ON, is skipped with no effect, so row counts are still reported where SQL Server
                // would leave them out.
                if (t.Count > 2 && t[1].K == TK.Var && t[2].IsOp("=")) Assign(sc, t[1].V, Eval(t.GetRange(3, t.Count - 3), sc));
                break;
            case "BEGIN": Begin(); break;
            case "COMMIT": Commit(); break;
            case "ROLLBACK": Rollback(); break;
            // PRINT text never reaches the client here, while SQL Server returns it as an
            // informational message.
            case "PRINT": break;
            case "RETURN": throw new ReturnSignal { Status = t.Count > 1 ? (int)(Conv.ToLong(Eval(t.GetRange(1, t.Count - 1), sc)) ?? 0) : 0 };
            // USE here closes the connection and opens another. That ends any open transaction
            // along with its uncommitted changes, drops temp tables and detaches other databases,
            // whereas SQL Server keeps the session and its transaction across USE.
            case "USE": var old = Db; Open(t[1].V); w.Env(1, Db, old); break;
            case "CREATE": case "ALTER": case "DROP": Ddl(t, sc); break;
            case "TRUNCATE": Truncate(t, sc); break;
            case "DELETE": DeleteStmt(t, sc); break;
            case "EXEC": case "EXECUTE": ExecStmt(t, sc); break;
            // SQL Server runs WHILE loops; here a batch fails when it reaches one, with error
            // number 50000.
            case "WHILE": throw new SqlError("WHILE is not supported by this stand-in");
            case "END": case "ELSE": throw new SqlError($"Incorrect syntax near '{t[0].V}'.", 156);
            case "SELECT":
                var tree = Tree(t); int s = 1;
                if (s < tree.Count && tree[s].Is("TOP")) s += 2;
                if (s + 1 < tree.Count && tree[s].K == TK.Var && tree[s + 1].IsOp("=")) AssignSelect(tree, s, sc);
                else Query(tree, sc, Select, true);
                break;
            default: Query(Tree(t), sc, f == "INSERT" ? Insert : f == "UPDATE" ? Update : 0, false); break;
        }
    }

    void Assign(Scope sc, string name, object v)
    {
        if (!sc.Vars.TryGetValue(name, out var x)) throw new SqlError($"Must declare the scalar variable \"{name}\".", 137);
        x.Value = Conv.Coerce(x.Type, v);
    }

    void Declare(List<T> t, Scope sc)
    {
        var tree = Tree(t);
        foreach (var d in Split(tree.GetRange(1, tree.Count - 1)))
        {
            int i = d.Count > 1 && d[1].Is("AS") ? 2 : 1;
            if (d[i].Is("TABLE"))
            {
                // Table variables become SQLite temp tables, which take part in transactions, so a
                // ROLLBACK also undoes rows written to them. In SQL Server a table variable keeps
                // its rows through a rollback.
                var tn = "tv_" + d[0].V.TrimStart('@');
                Raw($"DROP TABLE IF EXISTS temp.\"{tn}\"");
                CreateTable(L("CREATE", "TABLE", new T(TK.Id, tn), d[i + 1]), sc, true);
                sc.TableVars[d[0].V] = tn;
                continue;
            }
            int eq = d.FindIndex(x => x.IsOp("="));
            var type = Col.FromDecl(Join(d.GetRange(i, (eq < 0 ? d.Count : eq) - i)));
            sc.Vars[d[0].V] = new Var { Type = type, Value = DBNull.Value };
            if (eq > 0) Assign(sc, d[0].V, Eval(d.GetRange(eq + 1, d.Count - eq - 1), sc));
        }
    }

    void AssignSelect(List<T> tree, int s, Scope sc)
    {
        int e = s; var names = new List<string>();
        while (e < tree.Count && !(tree[e].Is("FROM") || tree[e].Is("WHERE") || tree[e].Is("ORDER") || tree[e].IsOp(";"))) e++;
        var items = Split(tree.GetRange(s, e - s)).Select(it => { names.Add(it[0].V); return it.Skip(2).ToList(); }).ToList();
        var q = L(tree.GetRange(0, s), items.SelectMany((it, k) => k == 0 ? it : L(O(","), it)), tree.GetRange(e, tree.Count - e));
        var c = NewCtx(sc); var sql = Join(Level(q, c, false));
        using var cmd = Cmd(sql, c, sc);
        using var r = Sql(sql, () => cmd.ExecuteReader());
        while (r.Read()) for (int k = 0; k < names.Count; k++) Assign(sc, names[k], r.GetValue(k));
    }

    // One statement through the rewriter; rows go to the client as a result set, DML reports its count.
    void Query(List<T> tree, Scope sc, int kind, bool top, bool report = true)
    {
        var c = NewCtx(sc); var sql = Join(Level(Tree(tree), c, top));
        using var cmd = Cmd(sql, c, sc);
        using var r = Sql(sql, () => cmd.ExecuteReader());
        int tok = sc.InProc ? W.DoneInProc : W.DoneTok;
        if (r.FieldCount > 0) { Send(r, c, tok, sql); return; }
        while (r.Read()) { }
        r.Close();
        if (report && kind != 0) w.Done(W.More | W.Count, kind, r.RecordsAffected, tok);
    }

    void Send(SqliteDataReader r, Ctx c, int tok, string sql)
    {
        int n = r.FieldCount; var rows = new List<object[]>();
        var decl = new string[n];
        if (SQLitePCL.raw.sqlite3_prepare_v2(Con.Handle, sql, out var st) == 0)
            using (st) for (int i = 0; i < n && i < SQLitePCL.raw.sqlite3_column_count(st); i++) decl[i] = SQLitePCL.raw.sqlite3_column_decltype(st, i).utf8_to_string();
        while (r.Read()) { var a = new object[n]; r.GetValues(a); rows.Add(a); }
        var cols = new List<Col>();
        for (int i = 0; i < n; i++)
        {
            var name = r.GetName(i);
            var col = Col.FromDecl(decl[i]);
            col ??= c.Hints.GetValueOrDefault(name) ?? Infer(rows, i);
            col = new Col(col.Kind, col.Size, col.Prec, col.Scale) { Name = Regex.IsMatch(name, @"^\$\d+$") ? "" : name };
            if (col.Kind == K.Str && col.Size > 0)
            {
                int max = rows.Select(x => Conv.ToStr(x[i])?.Length ?? 0).DefaultIfEmpty().Max();
                if (max > col.Size) col.Size = max > 4000 ? -1 : max;
            }
            cols.Add(col);
        }
        w.ColMetadata(cols);
        foreach (var row in rows) w.Row(cols, row);
        w.Done(W.More | W.Count, Select, rows.Count, tok);
    }

    static Col Infer(List<object[]> rows, int i)
    {
        bool any = false, lng = true, num = true, date = true, blob = false, small = true;
        foreach (var row in rows)
        {
            var v = row[i];
            if (v is DBNull || v == null) continue;
            any = true;
            if (v is long l) { date = false; if (l < int.MinValue || l > int.MaxValue) small = false; }
            else if (v is double) { lng = false; date = false; }
            else if (v is string s) { lng = num = false; if (!Conv.IsCanon(s)) date = false; }
            else { blob = true; lng = num = date = false; }
        }
        if (!any) return new Col(K.Int, 4);
        return blob ? new Col(K.Bin, -1) : lng ? new Col(K.Int, small ? 4 : 8) : num ? new Col(K.Float) : date ? new Col(K.Date) : new Col(K.Str, -1);
    }

    // DDL: tables, views, indexes, procedures; functions and databases are accepted and ignored.
    void Ddl(List<T> t, Scope sc)
    {
        int k = 1; bool alter = t[0].Is("ALTER");
        if (t[1].Is("OR")) { k = 3; alter = true; }
        var what = t[k].V.ToUpperInvariant();
        bool drop = t[0].Is("DROP");
        switch (what)
        {
            case "TABLE" when !drop: if (alter) AlterTable(t, sc); else CreateTable(t, sc, false); return;
            case "VIEW" when !drop:
                int a = t.FindIndex(k + 1, x => x.Is("AS"));
                var name = Join(Level(Tree(t.GetRange(k + 1, a - k - 1)), NewCtx(sc), false));
                if (alter) Raw($"DROP VIEW IF EXISTS {name}");
                Raw($"CREATE VIEW {name} AS " + Join(Level(Tree(t.GetRange(a + 1, t.Count - a - 1)), NewCtx(sc), false)));
                return;
            case "PROC": case "PROCEDURE":
                Raw("CREATE TABLE IF NOT EXISTS __procs (name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT, body TEXT)");
                var pn = t[k + 1].V; int p = k + 2;
                while (p + 1 < t.Count && t[p].IsOp(".")) { pn = t[p + 1].V; p += 2; }
                if (drop) { Raw("DELETE FROM __procs WHERE name = @n", ("@n", pn)); return; }
                int depth = 0, @as = p;
                for (; @as < t.Count; @as++) { if (t[@as].IsOp("(")) depth++; else if (t[@as].IsOp(")")) depth--; else if (depth == 0 && t[@as].Is("AS")) break; }
                var prm = @as > p ? sc.Src.Substring(t[p].P, t[@as].P - t[p].P) : "";
                Raw("INSERT OR REPLACE INTO __procs VALUES (@n, @p, @b)", ("@n", pn), ("@p", prm), ("@b", sc.Src.Substring(t[@as + 1].P)));
                return;
            // Triggers are skipped in the same way, so none of them ever fires on the writes that
            // would fire it in SQL Server.
            case "FUNCTION": case "TRIGGER": case "DATABASE": return;
            case "INDEX": case "UNIQUE": case "CLUSTERED": case "NONCLUSTERED":
                // DROP INDEX does nothing here, so the index and any uniqueness it enforces stay
                // in place.
                if (drop) return;
                var tree = Tree(t);
                int ix = tree.FindIndex(x => x.Is("INDEX")), on = tree.FindIndex(x => x.Is("ON")), g = tree.FindIndex(on, x => x.K == TK.Grp);
                var tbl = Level(tree.GetRange(on + 1, g - on - 1), NewCtx(sc), false);
                var iname = (tbl.Count > 1 ? Join(tbl.Take(tbl.Count - 1)) + " " : "") + new T(TK.Id, tbl[^1].V + "_" + tree[ix + 1].V);
                Raw($"CREATE {(tree.Any(x => x.Is("UNIQUE")) ? "UNIQUE " : "")}INDEX IF NOT EXISTS {iname} ON {tbl[^1]} {tree[g]}");
                return;
        }
        Query(Tree(t), sc, 0, false);
    }

    void CreateTable(List<T> t, Scope sc, bool temp)
    {
        var tree = Tree(t); var c = NewCtx(sc);
        int g = tree.FindIndex(x => x.K == TK.Grp);
        var name = Join(Level(tree.GetRange(2, g - 2), c, false));
        var defs = Split(tree[g].Kids).Where(d => d.Count > 0).ToList();
        List<string> pk = null; string ident = null;
        foreach (var d in defs)
        {
            var x = d[0].Is("CONSTRAINT") ? d.Skip(2).ToList() : d;
            if (x[0].Is("PRIMARY")) pk = x.First(y => y.K == TK.Grp).Kids.Where(y => y.IsName && !y.Is("ASC") && !y.Is("DESC")).Select(y => y.V).ToList();
            else if (d.Any(y => y.Is("IDENTITY"))) ident = d[0].V;
        }
        // FOREIGN KEY and CHECK table constraints are left out of the SQLite table, so neither
        // references nor conditions are enforced. ColDef likewise drops a column's own REFERENCES,
        // CHECK or UNIQUE clause, all of which SQL Server would enforce.
        var outDefs = new List<string>();
        foreach (var d in defs)
        {
            var x = d[0].Is("CONSTRAINT") ? d.Skip(2).ToList() : d;
            if (x[0].Is("PRIMARY"))
            { if (!(pk.Count == 1 && pk[0].Equals(ident, StringComparison.OrdinalIgnoreCase))) outDefs.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(y => new T(TK.Id, y))) + ")"); }
            else if (x[0].Is("UNIQUE")) outDefs.Add("UNIQUE " + x.First(y => y.K == TK.Grp));
            else if (!(x[0].Is("FOREIGN") || x[0].Is("CHECK"))) outDefs.Add(ColDef(d, ident != null && (pk == null || pk.Count == 1 && pk[0].Equals(ident, StringComparison.OrdinalIgnoreCase)), c, false));
        }
        Raw($"CREATE {(temp ? "TEMP " : "")}TABLE {name} ({string.Join(", ", outDefs)})");
    }

    // One column of CREATE TABLE / ALTER TABLE ADD in SQLite terms; decimal types get REAL affinity.
    string ColDef(List<T> d, bool identPk, Ctx c, bool add)
    {
        int i = 1; string type = d[i++].V.ToLowerInvariant(); string args = "";
        if (i < d.Count && d[i].K == TK.Grp) args = "(" + Join(d[i++].Kids).Replace(" ", "") + ")";
        args = Regex.Replace(args, "max", "-1", RegexOptions.IgnoreCase);
        bool identity = false, notNull = false, colPk = false; List<T> def = null;
        for (; i < d.Count; i++)
        {
            var x = d[i];
            // The seed and increment of IDENTITY(seed, increment) are skipped, so numbering
            // follows SQLite AUTOINCREMENT, starting at 1 on an empty table and stepping by 1.
            if (x.Is("IDENTITY")) { identity = true; if (i + 1 < d.Count && d[i + 1].K == TK.Grp) i++; }
            else if (x.Is("NOT") && i + 1 < d.Count && d[i + 1].Is("NULL")) { notNull = true; i++; }
            else if (x.Is("PRIMARY")) colPk = true;
            else if (x.Is("CONSTRAINT") || x.Is("COLLATE")) i++;
            else if (x.Is("DEFAULT") && i + 1 < d.Count)
            {
                int n = d[i + 1].IsOp("-") || d[i + 1].K == TK.Word && i + 2 < d.Count && d[i + 2].K == TK.Grp ? 2 : 1;
                def = d.GetRange(i + 1, n); i += n;
            }
        }
        var col = new T(TK.Id, d[0].V).ToString();
        // When the table has a PRIMARY KEY constraint other than the identity column alone, the
        // identity column is created as a plain column and gets no automatic values, unlike in SQL
        // Server. With no such constraint it becomes the rowid primary key.
        if (identity && (identPk || colPk)) return col + " INTEGER PRIMARY KEY AUTOINCREMENT";
        string st = type switch
        {
            "decimal" or "numeric" => "real_decimal" + args,
            "money" or "smallmoney" => "real_" + type,
            "image" => "varbinary(-1)",
            _ => type + args
        };
        var s = col + " " + st + (colPk ? " PRIMARY KEY" : "") + (notNull ? " NOT NULL" : "");
        // On ALTER TABLE ADD only a literal default is kept. A default such as GETDATE() is
        // dropped, so rows inserted later without the column get NULL where SQL Server would apply
        // the default.
        if (def != null && !(add && !Literal(def))) s += " DEFAULT (" + Join(Level(Tree(def), c, false)) + ")";
        // NOCASE folds only ASCII letters, so letters such as Ş and ş compare as different, unlike
        // SQL Server's case-insensitive collations. A column's own COLLATE clause is skipped
        // above.
        if (Col.FromDecl(st)?.Kind == K.Str) s += " COLLATE NOCASE";
        return s;
    }

    static bool Literal(List<T> l) => l.All(x => x.K is TK.Num or TK.Str || x.IsOp("-") || x.Is("NULL") || x.K == TK.Grp && Literal(x.Kids));

    void AlterTable(List<T> t, Scope sc)
    {
        var tree = Tree(t); var c = NewCtx(sc);
        int a = tree.FindIndex(3, x => x.Is("ADD") || x.Is("DROP") || x.Is("ALTER") || x.Is("WITH") || x.Is("NOCHECK") || x.Is("CHECK"));
        var name = Join(Level(tree.GetRange(2, a - 2), c, false));
        var rest = tree.GetRange(a + 1, tree.Count - a - 1);
        if (tree[a].Is("ADD"))
            foreach (var d in Split(rest).Select(d => d.Count > 0 && d[0].Is("COLUMN") ? d.Skip(1).ToList() : d))
            {
                // ALTER TABLE ADD of a constraint or a default is skipped, so it is neither stored
                // nor enforced.
                if (d.Count == 0 || d[0].K == TK.Word && d[0].V.ToUpperInvariant() is "CONSTRAINT" or "PRIMARY" or "FOREIGN" or "UNIQUE" or "CHECK" or "DEFAULT") continue;
                Raw($"ALTER TABLE {name} ADD COLUMN {ColDef(d, false, c, true)}");
            }
        else if (tree[a].Is("DROP") && rest.Count > 0 && rest[0].Is("COLUMN"))
            foreach (var d in Split(rest.Skip(1).ToList()))
            {   // SQL Server drops the column beside views over dropped tables; SQLite checks every view unless writable_schema
                Raw("PRAGMA writable_schema=ON");
                try { Raw($"ALTER TABLE {name} DROP COLUMN {new T(TK.Id, d[0].V)}"); } finally { Raw("PRAGMA writable_schema=OFF"); }
            }
    }

    void Truncate(List<T> t, Scope sc)
    {
        var name = Level(Tree(t.GetRange(2, t.Count - 2)), NewCtx(sc), false);
        Raw("DELETE FROM " + Join(name));
        var schema = name.Count > 2 ? name[0] + "." : "";
        try { Raw($"DELETE FROM {schema}sqlite_sequence WHERE name = @t", ("@t", name[^1].V)); } catch (SqliteException) { }
    }

    // DELETE [FROM] x [OUTPUT deleted.c INTO @t] [FROM x JOIN ... WHERE ...] as row-id deletes.
    void DeleteStmt(List<T> t, Scope sc)
    {
        var tree = Tree(t); int i = tree[1].Is("FROM") ? 2 : 1, e = i + 1;
        while (e + 1 < tree.Count && tree[e].IsOp(".")) e += 2;
        var target = tree.GetRange(i, e - i);
        List<T> output = null, into = null;
        if (e < tree.Count && tree[e].Is("OUTPUT"))
        {
            int n = tree.FindIndex(e, x => x.Is("INTO")), f = tree.FindIndex(n, x => x.Is("FROM") || x.Is("WHERE"));
            if (f < 0) f = tree.Count;
            output = tree.GetRange(e + 1, n - e - 1);
            into = tree.GetRange(n + 1, f - n - 1); e = f;
        }
        bool join = e < tree.Count && tree[e].Is("FROM");
        if (!join && output == null) { Query(L("DELETE", "FROM", target, tree.GetRange(e, tree.Count - e)), sc, Delete, false); return; }
        var src = join ? tree.GetRange(e + 1, tree.Count - e - 1) : L(target, tree.GetRange(e, tree.Count - e));
        var alias = target[^1].V; var table = target;
        int at = src.FindIndex(x => x.IsName && x.V.Equals(alias, StringComparison.OrdinalIgnoreCase));
        if (join && at > 0 && (src[at - 1].IsName || src[at - 1].Is("AS")))
        {
            int te = src[at - 1].Is("AS") ? at - 2 : at - 1, ts = te;
            while (ts >= 2 && src[ts - 1].IsOp(".")) ts -= 2;
            table = src.GetRange(ts, te - ts + 1);
        }
        var keys = G(L("SELECT", W(alias), O("."), "rowid", "FROM", src));
        if (output != null)
        {
            var cols = new List<T>();
            for (int k = 0; k < output.Count; k++)
                if (!((output[k].Is("deleted") || output[k].Is("DELETED")) && k + 1 < output.Count && output[k + 1].IsOp("."))) cols.Add(output[k]); else k++;
            Query(L("INSERT", "INTO", into, "SELECT", cols, "FROM", table, "WHERE", "rowid", "IN", keys), sc, Insert, false, false);
        }
        Query(L("DELETE", "FROM", table, "WHERE", "rowid", "IN", keys), sc, Delete, false);
    }

    // EXEC (string), EXEC [@r =] proc args.
    void ExecStmt(List<T> t, Scope sc)
    {
        var tree = Tree(t);
        if (tree[1].K == TK.Grp) { ExecText(Conv.ToStr(Eval(tree[1].Kids, sc)), new Scope { Vars = new(StringComparer.OrdinalIgnoreCase), InProc = sc.InProc }); return; }
        int i = 1; string ret = null;
        if (tree[1].K == TK.Var && tree[2].IsOp("=")) { ret = tree[1].V; i = 3; }
        string name = tree[i].V;
        while (i + 2 < tree.Count && tree[i + 1].IsOp(".")) { i += 2; name = tree[i].V; }
        var args = new List<Param>(); var outs = new List<(string, string)>();
        if (i + 1 < tree.Count)
            foreach (var a in Split(tree.GetRange(i + 1, tree.Count - i - 1)))
            {
                bool named = a.Count > 2 && a[0].K == TK.Var && a[1].IsOp("=");
                var ex = named ? a.Skip(2).ToList() : a;
                bool isOut = ex.Count > 1 && (ex[^1].Is("OUTPUT") || ex[^1].Is("OUT"));
                if (isOut) { ex = ex.Take(ex.Count - 1).ToList(); outs.Add((named ? a[0].V : "#" + args.Count, ex[0].V)); }
                var v = Eval(ex, sc);
                args.Add(new Param { Name = named ? a[0].V : null, Value = v ?? DBNull.Value, Type = ex.Count == 1 && ex[0].K == TK.Var ? sc.Vars.GetValueOrDefault(ex[0].V)?.Type : null });
            }
        var pv = CallBody(name, args, out int status);
        if (ret != null) Assign(sc, ret, (long)status);
        foreach (var (p, target) in outs)
            if (pv.TryGetValue(p.StartsWith("#") ? pv.Keys.ElementAt(int.Parse(p.Substring(1))) : p, out var v)) Assign(sc, target, v.Value);
    }

    // A stored procedure from __procs: its declared parameters bound as variables, its body run.
    Dictionary<string, Var> CallBody(string name, List<Param> args, out int status)
    {
        object[] row = null;
        try
        {
            using var cmd = Con.CreateCommand(); cmd.CommandText = "SELECT params, body FROM __procs WHERE name = @n"; cmd.Parameters.AddWithValue("@n", name);
            using var r = cmd.ExecuteReader(); if (r.Read()) { row = new object[2]; r.GetValues(row); }
        }
        catch (SqliteException) { }
        if (row == null) throw new SqlError($"Could not find stored procedure '{name}'.", 2812);
        var vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        var sc = new Scope { Vars = vars, InProc = true };
        var ptree = Tree(Lex((string)row[0]));
        if (ptree.Count == 1 && ptree[0].K == TK.Grp) ptree = ptree[0].Kids;
        int k = 0;
        foreach (var d in Split(ptree).Where(d => d.Count > 1))
        {
            int eq = d.FindIndex(x => x.IsOp("=")), end = d.FindIndex(x => x.Is("OUTPUT") || x.Is("OUT") || x.Is("READONLY"));
            if (end < 0) end = d.Count;
            int ts = d[1].Is("AS") ? 2 : 1;
            var type = Col.FromDecl(Join(d.GetRange(ts, (eq < 0 ? end : eq) - ts)));
            var given = args.FirstOrDefault(a => d[0].V.Equals(a.Name, StringComparison.OrdinalIgnoreCase)) ?? (k < args.Count && args[k].Name == null ? args[k] : null);
            // A parameter the caller leaves out that has no default gets NULL here, and extra
            // arguments are ignored; SQL Server fails the call in both cases.
            var val = given != null ? given.Value : eq > 0 ? Eval(d.GetRange(eq + 1, end - eq - 1), sc) : null;
            vars[d[0].V] = new Var { Type = type, Value = Conv.Coerce(type, val) };
            k++;
        }
        status = 0;
        try { ExecText((string)row[1], sc); }
        catch (ReturnSignal r) { status = r.Status; }
        finally { foreach (var t in sc.TableVars.Values) Raw($"DROP TABLE IF EXISTS temp.\"{t}\""); }
        return vars;
    }

    public bool Call(string name, List<Param> args, W output, out int status, out Dictionary<string, Var> vars)
    {
        var prev = w; w = output; status = 0; vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        try { vars = CallBody(name.Split('.').Last().Trim('[', ']'), args, out status); return true; }
        catch (Exception e) { Report(e, "EXEC " + name); return false; }
        finally { w = prev; }
    }
}
