/*
 * Report row for one stock movement with document, party and DepoId values, a date plus a separate
 * time of day, an operation type, item data, a quantity, two cost values, eight Ok strings and the
 * CariAdi and DepoAdi display names.
 */
using System;

namespace Model
{
    public class Rapor_Stok_Hareket
    {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int Cari_Id { get; set; }
        public int DepoId { get; set; }
        public DateTime IslemTarihi { get; set; }
        /// <summary>
        /// The time of day is kept apart from IslemTarihi, so ordering rows by exact moment needs
        /// both fields.
        /// </summary>
        public TimeSpan Saat { get; set; }
        public string IslemTuru { get; set; }
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public double Miktar { get; set; }
        public double BelgeMaliyet { get; set; }
        public double KdvDahilBelgeMaliyet { get; set; }
        public string Tipi { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        public string Ok5 { get; set; }
        public string Ok6 { get; set; }
        public string Ok7 { get; set; }
        public string Ok8 { get; set; }
        public string CariAdi { get; set; }
        public string DepoAdi { get; set; }
    }
}
