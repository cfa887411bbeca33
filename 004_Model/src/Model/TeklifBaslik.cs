/*
 * Mutable record where IslemNo and an int RevNo sit together, and TerminSuresi, GecerlilikSuresi,
 * OdemeSekli and TeslimatSekli are free strings rather than numbers or dates.
 */
using FastMember;
using System;

namespace Model
{
    public class TeklifBaslik
    {
        #region Obje
       
        public int Id { get; set; }    
        public int KullaniciId { get; set; }    
        public DateTime IslemTarihi { get; set; }    
        public string IslemNo { get; set; }    
        public int RevNo { get; set; }    
        public string TerminSuresi { get; set; }    
        public string GecerlilikSuresi { get; set; }    
        /// <summary>
        /// A string property that shares its name with the OdemeSekli class; inside this class the
        /// simple name resolves to the property.
        /// </summary>
        public string OdemeSekli { get; set; }    
        public string TeklifYetkili { get; set; }    
        public string TeklifHazirlayan { get; set; }    
        public string TeslimatSekli { get; set; }    
        public int CariId { get; set; }    
        /// <summary>
        /// Only a flag; no amount in this class depends on it.
        /// </summary>
        public bool KdvDahil { get; set; }    
        public string Aciklama { get; set; }    
        public int Durumu { get; set; }    
        /// <summary>
        /// Defaults to false, and nothing in this class sets it.
        /// </summary>
        public bool Duzenlendi { get; set; }
        #endregion
    }
}
