// Part of the SQL Server stand-in: TDS tokens written to the client, column types, and RPC
// parameters read from it.
using System.Globalization;
using System.Numerics;
using System.Text;

enum K { Int, Bit, Float, Dec, Str, Bin, Date }

class Col
{
    /// <summary>
    /// Every declared "real" type name loses its "real_" prefix, so "real_decimal(27,8)" is read as
    /// decimal(27,8). Real SQL Server has no such names.
    /// </summary>
    public string Name = ""; public K Kind; public int Size; public byte Prec, Scale;
    public Col(K k, int size = 0, int prec = 0, int scale = 0) { Kind = k; Size = size; Prec = (byte)prec; Scale = (byte)scale; }

    // A declared type name ("int", "nvarchar(50)", "real_decimal(27,8)") as a TDS column type; null when unknown.
    public static Col FromDecl(string decl)
    {
        if (string.IsNullOrWhiteSpace(decl)) return null;
        var d = decl.Trim().ToLowerInvariant().Replace("real_", "").Replace(" ", "");
        int p = d.IndexOf('(');
        string name = p < 0 ? d : d.Substring(0, p);
        var a = p < 0 ? new string[0] : d.Substring(p + 1).TrimEnd(')').Split(',');
        int A(int i, int def) => a.Length > i && int.TryParse(a[i], out int v) ? v : a.Length > i && a[i] == "max" ? -1 : def;
        switch (name)
        {
            case "int": case "integer": return new Col(K.Int, 4);
            case "bigint": return new Col(K.Int, 8);
            case "smallint": return new Col(K.Int, 2);
            case "tinyint": return new Col(K.Int, 1);
            case "bit": return new Col(K.Bit);
            case "float": case "real": case "double": return new Col(K.Float);
            case "decimal": case "numeric": return new Col(K.Dec, 0, A(0, 18), A(1, 0));
            case "money": return new Col(K.Dec, 0, 19, 4);
            case "smallmoney": return new Col(K.Dec, 0, 10, 4);
            // A string type with no length gets 30 here, even in a declaration, where SQL Server
            // gives 1. Any length over 4000 becomes max, so varchar(8000) is sent as max.
            case "nvarchar": case "varchar": case "nchar": case "char": int n = A(0, 30); return new Col(K.Str, n <= 0 || n > 4000 ? -1 : n);
            case "ntext": case "text": case "xml": case "sysname": return new Col(K.Str, -1);
            case "uniqueidentifier": return new Col(K.Str, 36);
            case "date": case "datetime": case "datetime2": case "smalldatetime": return new Col(K.Date);
            case "varbinary": case "binary": case "image": return new Col(K.Bin, -1);
        }
        return null;
    }
}

class W
{
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    public MemoryStream M = new MemoryStream();
    public void B(int b) => M.WriteByte((byte)b);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Bytes(byte[] b) => M.Write(b, 0, b.Length);
    public void BVar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    public void UsVar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
    void Sized(int token, Action<W> body) { var b = new W(); body(b); B(token); U16((int)b.M.Length); b.M.WriteTo(M); }

    public const int More = 1, Error = 2, Count = 0x10, Attn = 0x20;
    public const int DoneTok = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    public void Done(int status, int cmd = 0, long count = 0, int token = DoneTok) { B(token); U16(status); U16(cmd); I64(count); }
    public void Env(int type, string nv, string ov) => Sized(0xE3, b => { b.B(type); b.BVar(nv); b.BVar(ov); });
    public void EnvBytes(int type, byte[] nv, byte[] ov) => Sized(0xE3, b => { b.B(type); b.B(nv.Length); b.Bytes(nv); b.B(ov.Length); b.Bytes(ov); });
    public void Err(int number, string msg) => Sized(0xAA, b => { b.I32(number); b.B(1); b.B(16); b.UsVar(msg); b.BVar("SqlServer"); b.BVar(""); b.I32(1); });
    public void LoginAck() => Sized(0xAD, b => { b.B(1); b.Bytes(new byte[] { 0x74, 0, 0, 4 }); b.BVar("Microsoft SQL Server"); b.Bytes(new byte[] { 15, 0, 0x07, 0xD0 }); });
    public void ReturnStatus(int v) { B(0x79); I32(v); }
    public void ReturnValue(int ordinal, string name, Col c, object v) { B(0xAC); U16(ordinal); BVar(name); B(1); I32(0); U16(1); TypeInfo(c); Value(c, v); }

    public void ColMetadata(List<Col> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols) { I32(0); U16(1); TypeInfo(c); BVar(c.Name); }
    }
    public void Row(List<Col> cols, object[] vals) { B(0xD1); for (int i = 0; i < cols.Count; i++) Value(cols[i], vals[i]); }

    void TypeInfo(Col c)
    {
        switch (c.Kind)
        {
            case K.Int: B(0x26); B(c.Size); break;
            case K.Bit: B(0x68); B(1); break;
            // Float values always go out as 8 bytes, so a declared real (4 bytes in SQL Server)
            // comes back as a double.
            case K.Float: B(0x6D); B(8); break;
            // The length byte is always 17, whatever the precision, where SQL Server sends 5, 9,
            // 13 or 17. Money also goes out as decimal(19,4), not as the money type.
            case K.Dec: B(0x6A); B(17); B(c.Prec); B(c.Scale); break;
            case K.Str: B(0xE7); U16(c.Size < 0 ? 0xFFFF : c.Size * 2); Bytes(Collation); break;
            case K.Bin: B(0xA5); U16(0xFFFF); break;
            case K.Date: B(0x6F); B(8); break;
        }
    }

    void Plp(byte[] b)
    {
        if (b == null) { I64(-1); return; }
        I64(b.Length); if (b.Length > 0) { I32(b.Length); Bytes(b); } I32(0);
    }

    void Value(Col c, object v)
    {
        if (v is DBNull) v = null;
        switch (c.Kind)
        {
            case K.Int:
                var l = Conv.ToLong(v); if (l == null) { B(0); break; }
                B(c.Size); for (int i = 0; i < c.Size; i++) B((int)(l.Value >> (8 * i))); break;
            case K.Bit:
                var t = Conv.ToBool(v); if (t == null) B(0); else { B(1); B(t.Value ? 1 : 0); } break;
            case K.Float:
                var f = Conv.ToDouble(v); if (f == null) B(0); else { B(8); I64(BitConverter.DoubleToInt64Bits(f.Value)); } break;
            case K.Dec:
                var m = Conv.ToDecimal(v); if (m == null) { B(0); break; }
                var r = Math.Round(m.Value, c.Scale, MidpointRounding.AwayFromZero);
                var bits = decimal.GetBits(r);
                var mag = (new BigInteger((uint)bits[2]) << 64) + (new BigInteger((uint)bits[1]) << 32) + (uint)bits[0];
                int sc = (bits[3] >> 16) & 0xFF;
                mag = sc < c.Scale ? mag * BigInteger.Pow(10, c.Scale - sc) : mag / BigInteger.Pow(10, sc - c.Scale);
                var mb = mag.ToByteArray(); B(17); B(r < 0 ? 0 : 1);
                for (int i = 0; i < 16; i++) B(i < mb.Length ? mb[i] : 0); break;
            case K.Str:
                var s = Conv.ToStr(v);
                var sb = s == null ? null : Encoding.Unicode.GetBytes(s);
                if (c.Size < 0) Plp(sb); else if (sb == null) U16(0xFFFF); else { U16(sb.Length); Bytes(sb); } break;
            case K.Bin:
                Plp(v == null ? null : v as byte[] ?? Encoding.UTF8.GetBytes(Conv.ToStr(v))); break;
            case K.Date:
                var d = Conv.ToDate(v); if (d == null) { B(0); break; }
                // SQL Server raises an out-of-range error for a date before 1753; this stub sends
                // 1753-01-01 instead. Date and datetime2 columns also go out as datetime.
                var dt = d.Value < new DateTime(1753, 1, 1) ? new DateTime(1753, 1, 1) : d.Value;
                long ticks = (long)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3);
                int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                if (ticks >= 300L * 86400) { ticks = 0; days++; }
                B(8); I32(days); I32((int)ticks); break;
        }
    }
}

// Value conversions shared by the TDS writer, variables and the SQLite functions.
static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly string[] DateFormats = { "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm",
        "M/d/yyyy h:mm:ss tt", "M/d/yyyy h:mm tt", "M/d/yyyy H:mm:ss", "M/d/yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy", "yyyyMMdd" };
    public static string Canon(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
    public static bool IsCanon(string s) => s.Length == 23 && s[4] == '-' && s[10] == ' ' && s[19] == '.' && char.IsDigit(s[0]);

    public static DateTime? ToDate(object v)
    {
        switch (v)
        {
            case null: case DBNull: return null;
            case DateTime d: return d;
            case long l: return new DateTime(1900, 1, 1).AddDays(l);
            case double f: return new DateTime(1900, 1, 1).AddDays(f);
            case string s:
                s = s.Trim();
                if (DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.AllowWhiteSpaces, out var r)) return r;
                return DateTime.TryParse(s, Inv, DateTimeStyles.None, out r) ? r : null;
        }
        return null;
    }
    public static long? ToLong(object v)
    {
        switch (v)
        {
            case long l: return l;
            case int i: return i;
            case double d: return (long)d;
            case bool b: return b ? 1 : 0;
            case string s: if (long.TryParse(s.Trim(), out var r)) return r; if (double.TryParse(s, NumberStyles.Float, Inv, out var f)) return (long)f; return BoolStr(s);
        }
        return null;
    }
    static long? BoolStr(string s) => s.Equals("true", StringComparison.OrdinalIgnoreCase) ? 1 : s.Equals("false", StringComparison.OrdinalIgnoreCase) ? 0 : null;
    public static bool? ToBool(object v) { var l = ToLong(v); return l == null ? null : l != 0; }
    public static double? ToDouble(object v)
    {
        switch (v)
        {
            case long l: return l;
            case double d: return d;
            case decimal m: return (double)m;
            case string s: return double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var r) ? r : null;
        }
        return null;
    }
    public static decimal? ToDecimal(object v)
    {
        try
        {
            switch (v)
            {
                case long l: return l;
                case double d: return (decimal)d;
                case decimal m: return m;
                case string s: return decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out var r) ? r : null;
            }
        }
        catch (OverflowException) { }
        return null;
    }
    public static string ToStr(object v)
    {
        switch (v)
        {
            case null: case DBNull: return null;
            case string s: return s;
            case double d: return d.ToString(Inv);
            case byte[] b: return "0x" + Convert.ToHexString(b);
            case DateTime t: return Canon(t);
        }
        return Convert.ToString(v, Inv);
    }

    // A value as the SQLite side keeps it for a declared type: dates as canonical text, bits as 0/1.
    public static object Coerce(Col c, object v)
    {
        if (v == null || v is DBNull || c == null) return v ?? DBNull.Value;
        object r = c.Kind switch
        {
            K.Int or K.Bit => ToLong(v),
            K.Float or K.Dec => ToDouble(v),
            K.Date => ToDate(v) is DateTime d ? Canon(d) : null,
            K.Str => ToStr(v),
            _ => v
        };
        return r ?? DBNull.Value;
    }
}

// RPC parameters: name, type, value (as SQLite binds it) and whether the client wants it back.
class Param { public string Name; public Col Type; public object Value; public bool Output; }

static class Rpc
{
    public static Param Read(byte[] d, ref int p)
    {
        int i = p;
        int U8() => d[i++];
        int U16() { int v = d[i] | d[i + 1] << 8; i += 2; return v; }
        int I32() { int v = BitConverter.ToInt32(d, i); i += 4; return v; }
        byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(d, i, b, 0, n); i += n; return b; }
        byte[] PlpRead()
        {
            long total = BitConverter.ToInt64(d, i); i += 8;
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n; (n = I32()) != 0;) ms.Write(Take(n));
            return ms.ToArray();
        }
        var pr = new Param();
        int nl = U8(); pr.Name = Encoding.Unicode.GetString(Take(nl * 2));
        pr.Output = (U8() & 1) != 0;
        int type = U8();
        object val = null; Col col;
        DateTime D0 = new DateTime(1, 1, 1);
        DateTime Date3(byte[] b, int o) => D0.AddDays(b[o] | b[o + 1] << 8 | b[o + 2] << 16);
        long Int(byte[] b, int n) { long v = 0; for (int k = n - 1; k >= 0; k--) v = v << 8 | b[k]; return n < 8 && (b[n - 1] & 0x80) != 0 && n > 1 ? v - (1L << (8 * n)) : v; }
        switch (type)
        {
            case 0x1F: col = new Col(K.Int, 4); break;
            case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x26: case 0x68:
            {
                int fixedLen = type switch { 0x30 => 1, 0x32 => 1, 0x34 => 2, 0x38 => 4, 0x7F => 8, _ => 0 };
                if (fixedLen == 0) U8();
                int n = fixedLen > 0 ? fixedLen : U8();
                bool bit = type == 0x32 || type == 0x68;
                col = bit ? new Col(K.Bit) : new Col(K.Int, n == 8 ? 8 : 4);
                if (n > 0) { var b = Take(n); val = n == 1 ? (long)b[0] : Int(b, n); }
                break;
            }
            case 0x3B: case 0x3E: case 0x6D:
            {
                int n = type == 0x3B ? 4 : type == 0x3E ? 8 : (U8() > 0 ? U8() : 0);
                col = new Col(K.Float);
                if (n == 4) val = (double)BitConverter.ToSingle(Take(4)); else if (n == 8) val = BitConverter.ToDouble(Take(8));
                break;
            }
            case 0x3C: case 0x7A: case 0x6E:
            {
                int n = type == 0x3C ? 8 : type == 0x7A ? 4 : (U8() > 0 ? U8() : 0);
                col = new Col(K.Dec, 0, 19, 4);
                if (n == 4) val = I32() / 10000.0; else if (n == 8) { long hi = I32(); long lo = (uint)I32(); val = (hi << 32 | lo) / 10000.0; }
                break;
            }
            case 0x3D: case 0x3A: case 0x6F:
            {
                int n = type == 0x3D ? 8 : type == 0x3A ? 4 : (U8() > 0 ? U8() : 0);
                col = new Col(K.Date);
                var b0 = new DateTime(1900, 1, 1);
                if (n == 8) { int days = I32(); uint t = (uint)I32(); val = Conv.Canon(b0.AddDays(days).AddMilliseconds(Math.Round(t / 0.3))); }
                else if (n == 4) { int days = U16(); int mins = U16(); val = Conv.Canon(b0.AddDays(days).AddMinutes(mins)); }
                break;
            }
            case 0x6A: case 0x6C:
            {
                U8(); int prec = U8(), scale = U8();
                col = new Col(K.Dec, 0, prec, scale);
                int n = U8();
                // Decimal and money parameters are turned into double, so digits beyond double
                // precision are lost; SQL Server keeps them exact.
                if (n > 0) { int sign = U8(); var mag = new BigInteger(Take(n - 1), true); val = (sign == 0 ? -1 : 1) * (double)mag / Math.Pow(10, scale); }
                break;
            }
            case 0x24:
            {
                U8(); int n = U8(); col = new Col(K.Str, 36);
                if (n == 16) val = new Guid(Take(16)).ToString();
                break;
            }
            case 0x28:
            {
                int n = U8(); col = new Col(K.Date);
                if (n == 3) val = Conv.Canon(Date3(Take(3), 0));
                break;
            }
            case 0x29: case 0x2A: case 0x2B:
            {
                int scale = U8(); int n = U8();
                col = type == 0x29 ? new Col(K.Str, 16) : new Col(K.Date);
                if (n > 0)
                {
                    var b = Take(n); int tl = type == 0x29 ? n : type == 0x2A ? n - 3 : n - 5;
                    long units = 0; for (int k = tl - 1; k >= 0; k--) units = units << 8 | b[k];
                    var tod = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                    if (type == 0x29) val = tod.ToString(@"hh\:mm\:ss");
                    else
                    {
                        var dt = Date3(b, tl).Add(tod);
                        if (type == 0x2B) dt = dt.AddMinutes((short)(b[n - 2] | b[n - 1] << 8));
                        val = Conv.Canon(dt);
                    }
                }
                break;
            }
            case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = U16();
                bool text = type != 0xA5 && type != 0xAD, uni = type == 0xE7 || type == 0xEF;
                if (text) Take(5);
                byte[] b;
                if (max == 0xFFFF) b = PlpRead(); else { int n = U16(); b = n == 0xFFFF ? null : Take(n); }
                col = text ? new Col(K.Str, max == 0xFFFF ? -1 : Math.Max(1, uni ? max / 2 : max)) : new Col(K.Bin, -1);
                if (b != null) val = text ? (uni ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b)) : b;
                break;
            }
            case 0x22: case 0x23: case 0x63:
            {
                I32(); if (type != 0x22) Take(5);
                int n = I32();
                var b = n == -1 ? null : Take(n);
                col = type == 0x22 ? new Col(K.Bin, -1) : new Col(K.Str, -1);
                if (b != null) val = type == 0x22 ? b : type == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                break;
            }
            // Any other parameter type ends the call with this exception rather than a TDS error
            // token.
            default: throw new Exception("Unsupported parameter type 0x" + type.ToString("X2"));
        }
        pr.Type = col; pr.Value = val ?? DBNull.Value;
        p = i;
        return pr;
    }
}
