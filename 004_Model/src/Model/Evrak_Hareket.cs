/*
 * Line-level property bag keyed by BelgeId and HareketId, with cash, bank and party ids plus
 * amounts. It computes nothing, so Tutar, Komisyon and DovizTutar are independent values.
 */
using System;

namespace Model
{
    public class Evrak_Hareket
    {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int HareketId { get; set; }
        public int CariId { get; set; }
        public int KasaId { get; set; }
        public int BankaId { get; set; }
        public string Islem { get; set; }
        public string Aciklama { get; set; }
        public double Komisyon { get; set; }
        public double Tutar { get; set; }
        public DateTime Vade_Tarihi { get; set; }
        public double DovizTutar { get; set; }

    }
}
