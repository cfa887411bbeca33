/*
 * Report row that joins a document (BelgeId, date, number), a stock item and a party (Cari_Id,
 * name, code) with in and out quantities and amounts. Every value is stored exactly as assigned.
 */
using System;

namespace Model
{
    public class Rapor_Stok_Cari_Iliskisi
    {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public string BelgeNo { get; set; }
        public string Izahat { get; set; }
        public int Stk_Id { get; set; }
        public string Barkod { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        public int Cari_Id { get; set; }
        public string CariAdi { get; set; }
        public string CariKodu { get; set; }
        public double KdvOrani { get; set; }
        public double Giren { get; set; }
        public double Cikan { get; set; }
        /// <summary>
        /// This is the only unit price field. GirenTutar, CikanTutar and their KdvDahil versions
        /// are separate settable values and are not derived here from this field or from KdvOrani.
        /// </summary>
        public double Kdv_Haric_Birim_Fiyati { get; set; }
        public double GirenTutar { get; set; }
        public double CikanTutar { get; set; }
        public double KdvDahilGirenTutar { get; set; }
        public double KdvDahilCikanTutar { get; set; }
    }
}
