/*
 * Header record with a date, DepoId, document number and text fields, user, currency and rate, and
 * three totals. Kdv_Haric_Toplam, KdvToplam and BelgeToplam are stored independently and nothing
 * sums them. Duzenlendi is a plain flag that the class never sets itself.
 */
using System;

namespace Model
{
    public class Tab_Sayim_Baslik
    {
        public int Id { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public int DepoId { get; set; }
        public string Belge_No { get; set; }
        public string Aciklama { get; set; }
        public string GC_Kodu { get; set; }
        public string Izahat { get; set; }
        public string Belge_Ok1 { get; set; }
        public string Belge_Ok2 { get; set; }
        public string Belge_Ok3 { get; set; }
        public DateTime Belge_Duzenleme_Tarihi { get; set; }
        public int KullaniciId { get; set; }
        public int Para_Birimi { get; set; }
        public double Doviz_Kuru { get; set; }
        public double Kdv_Haric_Toplam { get; set; }
        public double KdvToplam { get; set; }
        public double BelgeToplam { get; set; }
        public string KullaniciKodu { get; set; }
        public bool Duzenlendi { get; set; }
    }
}
