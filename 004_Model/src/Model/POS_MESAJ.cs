/*
 * Record in which Mesaj and Alindi are ints and Sonuc is a string; Tarih and AlindiTarihi default
 * to DateTime.MinValue until set.
 */
using System;

namespace Model
{
    public class POS_MESAJ
    {
        #region Obje
        public int Id { get; set; }    
        public string KasaNo { get; set; }    
        public int Mesaj { get; set; }    
        public string Sonuc { get; set; }  
        public int Alindi { get; set; }
        public DateTime Tarih { get; set; }
        public int KullaniciId { get; set; }
        public DateTime AlindiTarihi { get; set; }
        #endregion
    }
}
