/*
 * Flat record of settable properties with no logic. Fiyat and Kdv use decimal rather than the
 * double used by most other models here, and Resim holds raw image bytes.
 */
namespace Model
{
    public class ApiUrunYukle
    {
        #region Objem
        public int Id { get; set; }
        public string Barkod { get; set; }
        public string Adi { get; set; }
        public int BirimId { get; set; }
        public decimal Fiyat { get; set; }
        public decimal Kdv { get; set; }
        public short Terazi { get; set; }
        public short Turu { get; set; }
        public byte[] Resim { get; set; }
        public string Kategori { get; set; }
        #endregion
    }
}
