/*
 * Holds KullaniciKodu, Sifre and Yetki strings together with Adi, Soyadi and an int DepoId, with
 * no logic.
 */
using FastMember;

namespace Model
{
    public class POS_Kasiyer
    {
        #region Verilerim
        public int Id { get; set; }
        public string KullaniciKodu { get; set; }
        public string Sifre { get; set; }
        public string Yetki { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
        public int DepoId { get; set; }
        #endregion
    }
}
