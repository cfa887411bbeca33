/*
 * Holds an ErpKasaId, an int Banka and an Adi string.
 */
namespace Model
{
    public class BankaKasa_Terminal
    {
        #region Obje
        public int ErpKasaId { get; set; }
        public int Banka { get; set; }
        public string Adi { get; set; } 
        #endregion
    }
}
