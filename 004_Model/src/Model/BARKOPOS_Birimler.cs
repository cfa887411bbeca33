/*
 * Record pairing an Id and BirimAdi with a MiktarSor boolean flag.
 */
namespace Model
{
    public class BARKOPOS_Birimler
    {
        #region Obje
        public int Id { get; set; }
        public string BirimAdi { get; set; }
        public bool MiktarSor { get; set; }
        #endregion
    }
}
