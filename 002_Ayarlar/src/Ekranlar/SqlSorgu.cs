/*
 * User control of database maintenance actions, each run by one button through Program.Sql or
 * Program.Ceki helpers. Several actions walk every firm from Get_Firma("") and every period from
 * Get_Donem for that firm. Each handler catches any exception and either shows it with
 * Ekran_Hata_Mesaji or logs it with Hata_Yaz, so a failure ends only that action.
 */
using Model;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Ayarlar.Ekranlar
{
    public partial class SqlSorgu : XtraUserControl
    {
        private static SqlSorgu _aktiflik;
        /// <summary>
        /// Lazily created on first read, so every caller of Aktiflik shares one control, including
        /// the query text typed into it.
        /// </summary>
        public static SqlSorgu Aktiflik
        {
            get
            {
                if (_aktiflik == null) _aktiflik = new SqlSorgu();
                return _aktiflik;
            }
        }

        public SqlSorgu()
        {
            InitializeComponent();
        }

        private void bAyrac_Click(object sender, EventArgs e)
        {
            try
            {
                Program.Sql.Set_Sql_Fonksiyon_Ayrac();
            }
            catch (Exception ex) { Program.Ceki.Ekran_Hata_Mesaji(ex.Message, "Hata"); }
        }

        private void bOran_Click(object sender, EventArgs e)
        {
            try
            {
                Program.Sql.Set_Sql_Fonksiyon_Oran();
            }
            catch (Exception ex) { Program.Ceki.Ekran_Hata_Mesaji(ex.Message, "Hata"); }
        }

        /// <summary>
        /// Set_Sistem_Tablosu runs first and its result goes straight into Set_Tablo_Duzenle;
        /// success is shown with a "Bilgi" caption.
        /// </summary>
        private void bSistemTablosu_Click(object sender, EventArgs e)
        {
            try
            {
                Program.Sql.Set_Tablo_Duzenle(Program.Sql.Set_Sistem_Tablosu());
                Program.Ceki.Ekran_Hata_Mesaji("İşlem Başarılı", "Bilgi");
            }
            catch (Exception ex)
            {
                Program.Ceki.Hata_Yaz(ex.Message, ex.ToString(), "SİSTEM TABLOSU OLUŞTUR");
            }
        }

        /// <summary>
        /// Rewrites Izahat labels in each firm's and period's stock movement header table. An
        /// exception stops the loops, and tables already updated stay changed.
        /// </summary>
        private void bIadeFatDuzelt_Click(object sender, EventArgs e)
        {
            try
            {
                List<Sys_Firma> liFirma = Program.Ceki.Get_Firma("");
                foreach (Sys_Firma f in liFirma)
                {
                    List<Sys_Donem> liDonem = Program.Ceki.Get_Donem(f.Id);
                    foreach (Sys_Donem d in liDonem)
                    {
                        // {0} is the firm Id and {1} the period code, so firm 3 with period code
                        // 01 sends both statements as one batch against F3_01_Stok_Hareket_Baslik.
                        string cSql = @"UPDATE F{0}_{1}_Stok_Hareket_Baslik SET Izahat = 'Satıştan İade' WHERE Izahat='Gider Pusulası'" + Environment.NewLine +
                            @"UPDATE F{0}_{1}_Stok_Hareket_Baslik SET Izahat = 'Alıştan İade' WHERE Izahat='İade Faturası'";
                        SqlCommand cmd = new SqlCommand(string.Format(cSql, f.Id, d.DonemKodu), Program.Ceki.Baglanti(""));
                        cmd.ExecuteNonQuery();
                    }
                }
                Program.Ceki.Ekran_Hata_Mesaji("İşlem Başarılı", "Tamam");
            }
            catch (Exception ex) { Program.Ceki.Ekran_Hata_Mesaji(ex.Message, "SqlSorgu/bIdaeFatDuzelt"); }
        }

        /// <summary>
        /// Runs the memo text as typed and shows only ExecuteScalar's value, the first column of
        /// the first row, converted by Uzantilar.ObjectToString.
        /// </summary>
        private void bCalistir_Click(object sender, EventArgs e)
        {
            try
            {
                SqlCommand cmd = new SqlCommand(tSorgu.Text, Program.Ceki.Baglanti(""));
                tSorguSonuc.Text = Uzantilar.ObjectToString(cmd.ExecuteScalar());
            }
            catch (Exception ex) { Program.Ceki.Ekran_Hata_Mesaji(ex.Message, "Hata"); }
        }

        /// <summary>
        /// Set_Views runs for each firm and period pair; a failure partway leaves the earlier pairs
        /// done.
        /// </summary>
        private void bGörünüm_Click(object sender, EventArgs e)
        {
            try
            {
                List<Sys_Firma> liFirma = Program.Ceki.Get_Firma("");
                foreach (Sys_Firma f in liFirma)
                {
                    List<Sys_Donem> liDonem = Program.Ceki.Get_Donem(f.Id);
                    foreach (Sys_Donem d in liDonem)
                    {
                        Program.Sql.Set_Views(f.Id, d.DonemKodu);
                    }
                }
                Program.Ceki.Ekran_Hata_Mesaji("İşlem Başarılı", "Bilgi");
            }
            catch (Exception ex)
            {
                Program.Ceki.Hata_Yaz(ex.Message, ex.ToString(), "TABLOSU GÖRÜNÜMÜ OLUŞTUR");
            }
        }

        /// <summary>
        /// For each firm, Set_VersiyonGuncelle runs before the stock and then the account data
        /// scripts of each of its periods, each script formatted with the firm Id and period code.
        /// </summary>
        private void bVersiyonGuncelle_Click(object sender, EventArgs e)
        {
            try
            {
                List<Sys_Firma> liFirma = Program.Ceki.Get_Firma("");
                foreach (Sys_Firma f in liFirma)
                {
                    Program.Sql.Set_VersiyonGuncelle(f.Id);
                    List<Sys_Donem> liDonem = Program.Ceki.Get_Donem(f.Id);
                    foreach (Sys_Donem d in liDonem)
                    {
                        Program.Ceki.Sql_Sorgu_Run(string.Format(Program.Ceki.Sql_Stok_Veri_Guncelle(), f.Id, d.DonemKodu));
                        Program.Ceki.Sql_Sorgu_Run(string.Format(Program.Ceki.Sql_Cari_Veri_Guncelle(), f.Id, d.DonemKodu));
                    }
                }
                Program.Ceki.Ekran_Hata_Mesaji("İşlem Başarılı", "Bilgi");
            }
            catch (Exception ex)
            {
                Program.Ceki.Hata_Yaz(ex.Message, ex.ToString(), "VERSİYON GÜNCELLEME");
            }
        }
    }
}
