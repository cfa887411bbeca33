/*
 * Line record in which BirimFiyati, KdvHaricFiyati, Kdv and Tutar are stored separately with no
 * computation linking them, while Kur and ParaBirimi are kept on each line.
 */
namespace Model
{
    public class TeklifHareket
    {
        #region Objem
        public int Id { get; set; }    
        public int BelgeId { get; set; }    
        public int BirimId { get; set; }    
        public string Hizmet_UrunAciklama { get; set; }   
        public double Miktar { get; set; }    
        public string BirimAdi { get; set; }    
        public double Kdv { get; set; }    
        public double BirimFiyati { get; set; }    
        public double Tutar { get; set; }    
        public double Kur { get; set; }    
        public int ParaBirimi { get; set; }    
        public double KdvHaricFiyati { get; set; }
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool Duzenlendi { get; set; }
        #endregion
    }
}
