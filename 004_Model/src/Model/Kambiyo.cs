/*
 * Mutable record in which the Kaynak_ and Hedef_ pairs each hold a double Kur and an int
 * Para_Birimi. Miktar and Tutar are stored separately, and nothing here derives one from the other
 * using the rates; Ok1 to Ok3 are free strings.
 */
using System;

namespace Model
{
    public class Kambiyo
    {
        #region Obje
        public int Id { get; set; }
        public int CariId { get; set; }
        public int KullaniciId { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public string BelgeNo { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Aciklama { get; set; }
        public double Kaynak_Kur { get; set; }
        public int Kaynak_Para_Birimi { get; set; }
        public double Hedef_Kur { get; set; }
        public int Hedef_Para_Birimi { get; set; }
        public double Miktar { get; set; }
        public double Tutar { get; set; }
        #endregion
    }
}
