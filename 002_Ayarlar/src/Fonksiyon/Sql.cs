/*
 * Builds and upgrades the SQL Server schema from compact text definitions. Tablolar turns each
 * definition into Tablo rows, with an identity Id column first, under a system, firm or period
 * prefix. Duzenle compares these rows with the columns Get_Tablo reads from INFORMATION_SCHEMA,
 * then issues CREATE TABLE or ALTER TABLE … ADD for whatever is missing. Set_VersiyonGuncelle runs
 * the whole sequence in order: tables, then the views that read them, then default rows.
 * Statements go through Calistir, which logs a failure and lets the next statement run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Ayarlar.Fonksiyon
{
    /// <summary>The database schema: system (Sys_…), firm (F{f}_…) and period (F{f}_{d}_…) tables, views, functions, default rows.</summary>
    public partial class Sql
    {
        public SqlConnection Baglan(string Vt = "") => Program.Ceki.Baglanti(Vt);

        public List<Tablo> Set_Sistem_Tablosu() => Tablolar("", Sistem);
        public List<Tablo> Set_Firma_Tablosu(int f) => Tablolar("F" + f + "_", Firma);
        public List<Tablo> Set_Donem_Tablosu(int f, string d) => Tablolar("F" + f + "_" + d + "_", Donem);

        /// <summary>
        /// Each definition must look like "Name|col:type=default,…", with a "|" and a ":" per
        /// column, since p[1] and kt[1] are read unchecked. The text after "=" becomes raw DEFAULT
        /// text. With prefix "F3_", "Depo|DepoAdi:s50" gives F3_Depo with an identity Id and
        /// DepoAdi nvarchar(50).
        /// </summary>
        static List<Tablo> Tablolar(string onEk, string[] tanimlar)
        {
            var liste = new List<Tablo>();
            foreach (string tanim in tanimlar)
            {
                string[] p = tanim.Split('|');
                string ad = onEk + p[0];
                liste.Add(new Tablo { TABLO_NAME = ad, KOLON_NAME = "Id", KOLON_TYPE = "int", IDENTITY = true });
                foreach (string k in p[1].Split(','))
                {
                    string[] kv = k.Split('='), kt = kv[0].Split(':');
                    liste.Add(new Tablo { TABLO_NAME = ad, KOLON_NAME = kt[0], KOLON_TYPE = Tip(kt[1]), VARSAYILAN = kv.Length > 1 ? kv[1] : null });
                }
            }
            return liste;
        }

        /// <summary>
        /// Only i, f, b, t, r and m are letter codes. Any other code drops its first character and
        /// uses the rest as the length, so "s50" becomes nvarchar(50).
        /// </summary>
        static string Tip(string k) => k == "i" ? "int" : k == "f" ? "float" : k == "b" ? "bit" : k == "t" ? "datetime"
            : k == "r" ? "image" : k == "m" ? "nvarchar(max)" : "nvarchar(" + k.Substring(1) + ")";

        /// <summary>
        /// An identity Id gives "[Id] int IDENTITY(1,1) PRIMARY KEY". A bit column Durum with
        /// default "1" gives "[Durum] bit DEFAULT 1".
        /// </summary>
        static string Kolon(Tablo k) => "[" + k.KOLON_NAME + "] " + k.KOLON_TYPE + (k.IDENTITY ? " IDENTITY(1,1) PRIMARY KEY" : "")
            + (k.VARSAYILAN != null ? " DEFAULT " + k.VARSAYILAN : "");

        /// <summary>The columns the database has for the table (all tables when empty; views, which may outlive their tables, left out); an empty list when it does not exist.</summary>
        public List<Tablo> Get_Tablo(string TabloAdi = "")
        {
            var liste = new List<Tablo>();
            try
            {
                DataTable dt = new DataTable();
                // Only BASE TABLE names are read, so a leftover view named like a table does not
                // make Duzenle treat that table as existing.
                using (SqlConnection cnn = Baglan(""))
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME IN (SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_TYPE = 'BASE TABLE')"
                    + (TabloAdi != "" ? " AND TABLE_NAME = @t" : ""), cnn))
                {
                    if (TabloAdi != "") cmd.Parameters.AddWithValue("@t", TabloAdi);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd)) da.Fill(dt);
                }
                foreach (DataRow r in dt.Rows)
                {
                    string tip = Convert.ToString(r["DATA_TYPE"]);
                    object uz = r["CHARACTER_MAXIMUM_LENGTH"];
                    // CHARACTER_MAXIMUM_LENGTH is -1 for (max) types, so nvarchar(max) reads back
                    // as "nvarchar(max)". Types without "char" keep the bare type name.
                    if (uz != DBNull.Value && tip.Contains("char")) tip += "(" + (Convert.ToInt32(uz) < 0 ? "max" : uz.ToString()) + ")";
                    string kolon = Convert.ToString(r["COLUMN_NAME"]);
                    // IDENTITY is inferred from the column name Id and is not read from the
                    // database. Duzenle compares these rows by name only.
                    liste.Add(new Tablo
                    {
                        TABLO_NAME = Convert.ToString(r["TABLE_NAME"]),
                        KOLON_NAME = kolon,
                        KOLON_TYPE = tip,
                        IDENTITY = kolon.Equals("Id", StringComparison.OrdinalIgnoreCase),
                        VARSAYILAN = r["COLUMN_DEFAULT"] != DBNull.Value ? Convert.ToString(r["COLUMN_DEFAULT"]) : null
                    });
                }
            }
            catch (Exception ex) { Program.Ceki.Hata_Yaz(ex.Message, ex.ToString(), "Sql // Get_Tablo"); }
            // On an error the message is logged and the rows collected so far are returned.
            return liste;
        }

        /// <summary>CREATE TABLE for each table of the list that does not exist yet.</summary>
        public void Olustur_Tablo(List<Tablo> Liste) => Duzenle(Liste, false);

        /// <summary>Creates the missing tables and adds (ALTER TABLE … ADD) the columns the existing ones lack.</summary>
        public void Set_Tablo_Duzenle(List<Tablo> Liste) => Duzenle(Liste, true);

        void Duzenle(List<Tablo> Liste, bool kolonEkle)
        {
            // Maps each existing table name to its column names, both compared case-insensitively,
            // so "f1_depo" matches "F1_Depo".
            var mevcut = Get_Tablo("").GroupBy(s => s.TABLO_NAME, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => new HashSet<string>(g.Select(s => s.KOLON_NAME), StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase);
            foreach (var t in Liste.GroupBy(s => s.TABLO_NAME))
            {
                // A new table gets all its listed columns in one statement. Existing columns are
                // never altered or dropped; missing ones are added only when kolonEkle is true, as
                // in Set_Tablo_Duzenle.
                if (!mevcut.TryGetValue(t.Key, out var kolonlar))
                    Calistir("CREATE TABLE " + t.Key + " (" + string.Join(", ", t.Select(Kolon)) + ")");
                else if (kolonEkle)
                    foreach (Tablo k in t.Where(k => !kolonlar.Contains(k.KOLON_NAME)))
                        Calistir("ALTER TABLE " + t.Key + " ADD " + Kolon(k));
            }
            // System rows are seeded right after Sys_Para_Birimi may have been created.
            // Sistem_Varsayilan writes only into empty tables, so repeating it adds nothing.
            if (Liste.Any(s => s.TABLO_NAME == "Sys_Para_Birimi")) Sistem_Varsayilan();
        }

        /// <summary>Brings the firm up to date: system and firm tables, each period's tables and views, default rows.</summary>
        public void Set_VersiyonGuncelle(int f)
        {
            // System and firm tables come first. Each period's tables are built before Set_Views,
            // whose views select from them, and default rows come last.
            Set_Tablo_Duzenle(Set_Sistem_Tablosu());
            Set_Tablo_Duzenle(Set_Firma_Tablosu(f));
            // Each DonemKodu becomes part of the table prefix; for example, firm 3 and period "A"
            // give "F3_A_".
            foreach (var d in Program.Ceki.Get_Donem(f))
            {
                Set_Tablo_Duzenle(Set_Donem_Tablosu(f, d.DonemKodu));
                Set_Views(f, d.DonemKodu);
            }
            Set_Varsayilan_Data(f);
        }

        /// <summary>The rows the code refers to by fixed Id, written into empty tables so that they get Ids 1, 2…:
        /// account 1 (retail customer of the POS imports), account 2 (DEVIR, the opening slips), warehouse 1,
        /// department 1, cash register 1; plus the system rows (currency 1 = TL, user 1, units).</summary>
        public void Set_Varsayilan_Data(int f)
        {
            // System rows are seeded here as well, so calling this method on its own still finds
            // them.
            Sistem_Varsayilan();
            string F = "F" + f + "_";
            DateTime simdi = DateTime.Now;
            // Each table is filled only when it has no row, so reruns add nothing, and the
            // accounts are inserted in the order PERAKENDE, then DEVIR.
            if (Bos(F + "Cari_Kart"))
                foreach (var c in new[] { new[] { "PERAKENDE", "PERAKENDE MÜŞTERİ" }, new[] { "DEVIR", "DEVİR" } })
                    Ekle(F + "Cari_Kart", "Kodu", c[0], "Adi", c[1], "Firma_Unvani", c[1], "Turu", "Alıcı + Satıcı", "Durum", true,
                        "KayitTarihi", simdi, "Para_Birimi", 1, "Borc", 0d, "Alacak", 0d, "Limit", 0d, "Vade", 0, "Iskonto", 0, "Satis_Sekli", 0, "EFatura", false);
            if (Bos(F + "Depo")) Ekle(F + "Depo", "DepoAdi", "MERKEZ", "DepoAdresi", "MERKEZ DEPO");
            if (Bos(F + "Stok_Departman")) Ekle(F + "Stok_Departman", "DepartmanAdi", "Genel %20", "KdvOrani", 20d, "PluNo", "1");
            if (Bos(F + "Kasa")) Ekle(F + "Kasa", "KasaAdi", "MERKEZ KASA", "Para_Birimi", 1);
        }

        void Sistem_Varsayilan()
        {
            DateTime simdi = DateTime.Now;
            // TL is the only currency with Varsayilan true. V_DovizKuru takes that row's Kur (1)
            // as is and looks up Sys_Doviz_Kuru for the others.
            if (Bos("Sys_Para_Birimi"))
                foreach (var p in new[] { new[] { "TL", "Türk Lirası" }, new[] { "USD", "Amerikan Doları" }, new[] { "EUR", "Euro" }, new[] { "GBP", "İngiliz Sterlini" } })
                    Ekle("Sys_Para_Birimi", "Kodu", p[0], "Para_Birimi", p[1], "Varsayilan", p[0] == "TL", "Kur", 1d, "Tarih", simdi);
            if (Bos("Sys_Kullanici"))
                Ekle("Sys_Kullanici", "KullaniciKodu", "ADMIN", "Sifre", Program.Ceki.Isle_Sifrele(""), "Yetki", "Admin", "Adi", "Yönetici", "Soyadi", "", "SonOturum", simdi);
            if (Bos("Tab_Birim_Tanimlari"))
                foreach (var b in new[] { new[] { "ADET", "C62" }, new[] { "KG", "KGM" } })
                    Ekle("Tab_Birim_Tanimlari", "BirimAdi", b[0], "Kodu", b[1], "Carpan", 1d, "KdvDahil", false);
        }

        /// <summary>
        /// Returns true when the table has no row. The table name is concatenated into the SQL, so
        /// it must be a fixed name, as in the calls here.
        /// </summary>
        static bool Bos(string tablo) => Program.Ceki.Sql_Tablo_Getir("SELECT TOP 1 Id FROM " + tablo).Rows.Count == 0;

        /// <summary>INSERT of one row; the arguments alternate column name and value.</summary>
        static void Ekle(string tablo, params object[] kv)
        {
            // Only kv.Length / 2 pairs are read, so a trailing name without a value is dropped.
            // For example, ("DepoAdi","MERKEZ","DepoAdresi","MERKEZ DEPO") gives "([DepoAdi],
            // [DepoAdresi]) VALUES (@p0, @p1)".
            var adlar = Enumerable.Range(0, kv.Length / 2).Select(i => "[" + kv[2 * i] + "]");
            var degerler = Enumerable.Range(0, kv.Length / 2).Select(i => kv[2 * i + 1]).ToArray();
            // Values go in as @p0, @p1… parameters, so text and DateTime values are never
            // formatted into the SQL.
            Calistir("INSERT INTO " + tablo + " (" + string.Join(", ", adlar) + ") VALUES ("
                + string.Join(", ", degerler.Select((d, i) => "@p" + i)) + ")", degerler);
        }

        /// <summary>Runs one statement with @p0, @p1… as parameters; throws on failure.</summary>
        static void Komut(string sql, params object[] degerler)
        {
            // ExecuteNonQuery needs an open connection, so this relies on Baglanti returning one
            // already open. The using block disposes the connection after each statement.
            using (SqlConnection cnn = Program.Ceki.Baglanti(""))
            using (SqlCommand cmd = new SqlCommand(sql, cnn))
            {
                // Null values become DBNull.Value, and AddWithValue infers the SQL type from each
                // .NET value.
                for (int i = 0; i < degerler.Length; i++) cmd.Parameters.AddWithValue("@p" + i, degerler[i] ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Like Komut, but a failure is written to the error log and the next statement still runs.</summary>
        static bool Calistir(string sql, params object[] degerler)
        {
            // A failure logs the SQL text with the exception and returns false. Callers here
            // ignore the result, so a failed CREATE or INSERT does not stop the later steps.
            try { Komut(sql, degerler); return true; }
            catch (Exception ex) { Program.Ceki.Hata_Yaz(ex.Message, sql + Environment.NewLine + ex, "Sql // Calistir"); return false; }
        }
    }
}
