using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CekirdekLib;
using Model;

namespace Tests
{
    /// <summary>
    /// Points db_config.ini beside the runner at the SQL Server stand-in that tests/run.sh starts
    /// (port in SQLSTUB_PORT), makes the system tables once, and makes firms as 002 does.
    /// </summary>
    public static class Vt
    {
        static bool hazir;
        public static CekirdekLib.CekirdekLib Ceki => Ayarlar.Program.Ceki;

        public static void Hazirla()
        {
            if (hazir) return;
            File.WriteAllText(Path.Combine(Application.StartupPath, "db_config.ini"), "[Sunucu_Baglanti]\nSunucu=127.0.0.1\nPort="
                + (Environment.GetEnvironmentVariable("SQLSTUB_PORT") ?? "14330") + "\nVt=TEST\nKullanici=sa\nSifre=eA==\n");
            Ayarlar.Program.Sql.Set_Tablo_Duzenle(Ayarlar.Program.Sql.Set_Sistem_Tablosu());
            hazir = true;
        }

        /// <summary>A new firm with its tables, default data and an active period, made as FirmaEkle and Firma do.</summary>
        public static Sys_Firma Firma(string donem = "2026")
        {
            Hazirla();
            var firma = new Sys_Firma { Id = -1, Firma_Kodu = "F" + Guid.NewGuid().ToString("N").Substring(0, 8), Firma_Adi = "Test Firması", AktifDonem = -1 };
            firma.Id = Ceki.Sql_Run(firma, "I");
            Ayarlar.Program.Sql.Olustur_Tablo(Ayarlar.Program.Sql.Set_Firma_Tablosu(firma.Id));
            Ayarlar.Program.Sql.Set_Varsayilan_Data(firma.Id);
            Ceki.Sql_Run(new Sys_Donem { Id = -1, DonemAdi = donem, DonemKodu = donem, FirmaId = firma.Id }, "I", -1, "");
            Ayarlar.Program.Sql.Olustur_Tablo(Ayarlar.Program.Sql.Set_Donem_Tablosu(firma.Id, donem));
            Ayarlar.Program.Sql.Set_Views(firma.Id, donem);
            firma.AktifDonem = Ceki.Get_Donem(firma.Id).First(s => s.DonemKodu == donem).Id;
            Ceki.Sql_Run(firma, "U", -1, "");
            CekirdekLib.CekirdekLib.FirmaId = firma.Id;
            CekirdekLib.CekirdekLib.Donem = donem;
            return Ceki.Get_Firma("where Id=" + firma.Id).First();
        }
    }
}
