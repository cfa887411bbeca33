/*
 * Row for one entry carrying ids, an ExId string, text, a date, GC_kodu, a party name, an amount
 * with separate Giren and Cikan columns, a Kumulatif value, transfer and user data, Yer, and two
 * currency ids with a rate.
 */
using System;

namespace Model
{
    public class Views_Kasa_Hareket
    {
        public int Id { get; set; }
        public int KasaId { get; set; }
        public int Cari_Id { get; set; }
        public int BelgeId { get; set; }
        public string ExId { get; set; }
        public string Islem { get; set; }
        public string Aciklama { get; set; }
        public DateTime Tarih { get; set; }
        public string GC_kodu { get; set; }
        public string CariAdi { get; set; }
        public double Tutar { get; set; }
        public double Giren { get; set; }
        public double Cikan { get; set; }
        /// <summary>
        /// Kumulatif is supplied from outside; the class does not accumulate Giren and Cikan across
        /// rows.
        /// </summary>
        public double Kumulatif { get; set; }
        public int Transfer_KasaId { get; set; }
        public int KullaniciId { get; set; }
        public string KullaniciKodu { get; set; }
        public string Yer { get; set; }
        public int Para_Birimi { get; set; }
        public int KasaParaBirimi { get; set; }
        public double DovizKuru { get; set; }
    }
}
