/*
 * Plain data holder with no logic. It carries Id, BelgeId and FirmaId, the text fields ETTN, XML,
 * FaturaNo, Turu, Unvan, Donem and Izahat, a Taslak flag, Tarih and a double Tutar. Tarih is
 * DateTime.MinValue when unset.
 */
using System;

namespace Model
{
    public class GidenFatura
    {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int FirmaId { get; set; }
        public string ETTN { get; set; }
        public string XML { get; set; }
        public string FaturaNo { get; set; }
        public bool Taslak { get; set; }
        public string Turu { get; set; }
        public string Unvan { get; set; }
        public string Donem { get; set; }
        public string Izahat { get; set; }
        public DateTime Tarih { get; set; }
        public double Tutar { get; set; }
    }
}
