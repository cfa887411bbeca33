/*
 * Builds SQL UPDATE templates that recompute stored totals on stock cards and account cards from
 * the matching movement views. Both strings carry {0} and {1} placeholders that must be filled
 * before execution.
 */
using FastReport;
using FastReport.Data;
using NReco.PdfGenerator;
using System;
using System.Data.SqlClient;
using Dapper;
using System.Data.Common;
using System.Data.SQLite;
using System.Management;

namespace CekirdekLib
{
    #region  Cekirdek Lib
    public partial class CekirdekLib
    {

        /// <summary>
        /// Sets each stock card's Giren and Cikan to the Birim_Miktar sums of its 'G' and 'C'
        /// movements; with no WHERE clause, every card row is updated.
        /// </summary>
        public string Sql_Stok_Veri_Guncelle()
        {
            // ISNULL turns an item with no 'G' or 'C' movements into 0 in Giren or Cikan.
            return "UPDATE F{0}_Stok_Kart Set Giren = ISNULL((SELECT SUM(Birim_Miktar) From V{0}_{1}_Stok_Hareket WHERE Stk_Id = F{0}_Stok_Kart.Id AND GC = 'G'),0), Cikan =ISNULL((SELECT SUM(Birim_Miktar) From V{0}_{1}_Stok_Hareket WHERE Stk_Id = F{0}_Stok_Kart.Id AND GC = 'C'),0)";
        }

        public string Sql_Cari_Veri_Guncelle()
        {
            // BelgeToplamTL from 'C' movements goes into Borc and from 'G' movements into Alacak,
            // matched on Cari_Id.
            return "UPDATE F{0}_Cari_Kart Set " +
                "Borc = ISNULL((SELECT SUM(BelgeToplamTL) FROM V{0}_{1}_Cari_Hareket " +
                "B WHERE B.GC_Kodu='C' AND B.Cari_Id =  F{0}_Cari_Kart.Id),0), " +
                "Alacak =ISNULL((SELECT SUM(BelgeToplamTL) FROM " +
                "V{0}_{1}_Cari_Hareket B WHERE B.GC_Kodu='G' AND B.Cari_Id =  F{0}_Cari_Kart.Id),0) ";
        }

    }
    #endregion
}
