/*
 * Mutable record of one entry with KasaId, CariId and Belge_Id, an amount, Islem text, a date,
 * GC_Kodu, a transfer target, user and currency data, and KasaAdi for display. Tutar is stored as
 * given, with no sign or currency conversion applied.
 */
using System;

namespace Model
{
    public class Tab_Kasa_Hareket
    {
        public int Id { get; set; }
        public int KasaId { get; set; }
        public int CariId { get; set; }
        public int Belge_Id { get; set; }
        public double Tutar { get; set; }
        public string Islem { get; set; }
        public string Aciklama { get; set; }
        public DateTime Tarih { get; set; }
        public string GC_Kodu { get; set; }
        public int Transfer_KasaId { get; set; }
        public int KullaniciId { get; set; }
        public string KullaniciKodu { get; set; }
        public int Para_Birimi { get; set; }
        public double DovizKuru { get; set; }
        public string KasaAdi { get; set; }
    }
}
