/*
 * Row keyed by BelgeId in which Tutar is stored alongside Miktar and BirimFiyati; unlike
 * SatisEkrani_Urunler_Model, nothing here multiplies them.
 */
namespace Model
{
    public class ServisBelgeHareket
    {
        #region Objem
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int BirimId { get; set; }
        public int ServisKullaniciId { get; set; }
        public string Aciklama { get; set; }
        public int CariId { get; set; }
        public double Miktar { get; set; }
        public double BirimFiyati { get; set; }
        public double Tutar { get; set; }
        #endregion
    }
}
