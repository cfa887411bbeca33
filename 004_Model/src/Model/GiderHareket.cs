/*
 * Mutable record with paired Alacak and Borc HesapTuru and HesapId ints, a DateTime, free-text
 * fields and a double Tutar. KasaId, BankaId and KullaniciId are plain ints, and nothing here
 * links them to other records.
 */
using System;

namespace Model
{
    public class GiderHareket
    {
        #region Obje
        public int Id { get; set; }
        public string ExId { get; set; }
        public int Alacak_HesapTuru { get; set; }
        public int Alacak_HesapId { get; set; }
        public int Borc_HesapTuru { get; set; }
        public int Borc_HesapId { get; set; }
        public DateTime IslemTarihi { get; set; }
        public string OzelKod1 { get; set; }
        public string Aciklama { get; set; }
        public string OzelKod2 { get; set; }
        public string Islem { get; set; }
        public double Tutar { get; set; }
        public int KasaId { get; set; }
        public int BankaId { get; set; }
        public int KullaniciId { get; set; }
        #endregion
    }
}
