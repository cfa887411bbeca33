/*
 * Flat row with Gsm, Tel1 and Tel2 strings, a string Durum and a double Toplam, with no logic.
 * Durum is text here, unlike the int DurumId in ServisBelge.
 */
using System;

namespace Model
{
    public class ServiceList
    {
        #region Obje
        public int Id { get; set; }
        public int CariId { get; set; }
        public DateTime Tarih { get; set; }
        public string IslemNo { get; set; }
        public string Aciklama { get; set; }
        public string MusteriAdi { get; set; }
        public string Gsm { get; set; }
        public string Tel1 { get; set; }
        public string Tel2 { get; set; }
        public string Durum { get; set; }
        public double Toplam { get; set; }
        public string ParcaAciklama { get; set; } 
        #endregion
    }
}
