/*
 * Mutable property bag for a header record holding ids, text fields, two dates, a total with
 * currency and rate, and user data. Nothing here checks or derives values, so BelgeToplam keeps
 * whatever was assigned and is not summed from any lines.
 */
using System;

namespace Model
{
    public class Evrak_Baslik
    {
        public int Id { get; set; }
        public int Cari_Id { get; set; }
        public string GC_Kodu { get; set; }
        public string Belge_No { get; set; }
        public string Belge_OK1 { get; set; }
        public string Belge_OK2 { get; set; }
        public string Belge_OK3 { get; set; }
        public string Aciklama { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public DateTime Belge_Duzenleme_Tarihi { get; set; }
        /// <summary>
        /// Stored as a plain double, with no link kept between it, Para_Birimi and Doviz_Kuru.
        /// </summary>
        public double BelgeToplam { get; set; }
        public int Para_Birimi { get; set; }
        public double Doviz_Kuru { get; set; }
        public string Izahat { get; set; }
        public int Kaynak_CariId { get; set; }
        public int KullaniciId { get; set; }
        public string KullaniciKodu { get; set; }
        public string Oturum { get; set; }
    }
}
