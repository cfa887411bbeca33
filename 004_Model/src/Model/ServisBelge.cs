/*
 * Mutable record with IslemNo, three text fields, a double Toplam and the ints DurumId,
 * KullaniciId, ServisKullaniciId and ServisTuru. Toplam is stored directly, not summed from other
 * rows.
 */
using System;

namespace Model
{
    public class ServisBelge
    {
        #region Obje
        public int Id { get; set; }
        public int CariId { get; set; }
        public string IslemNo { get; set; }
        public DateTime Tarih { get; set; }
        public string Aciklama { get; set; }
        public string IslemAciklama { get; set; }
        public string ParcaAciklama { get; set; }
        public double Toplam { get; set; }
        public int DurumId { get; set; }
        public int KullaniciId { get; set; }
        public int ServisKullaniciId { get; set; }
        public int ServisTuru { get; set; }
        #endregion
    }
}
