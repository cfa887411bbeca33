using FastMember;
using System;

namespace Model
{
    /// <summary>
    /// Row carrying IslemNo and RevNo as TeklifBaslik does, together with Musteri, Yetkili and
    /// Hazirlayan strings, a double TopTeklif and an int Durum, with no logic.
    /// </summary>
    public class Teklif_View
    {
        #region Obje
        public int Id { get; set; }
        public DateTime IslemTarihi { get; set; }
        public string IslemNo { get; set; }
        public int RevNo { get; set; }
        public string Musteri { get; set; }
        public string Yetkili { get; set; }
        public string Hazirlayan { get; set; }
        public double TopTeklif { get; set; }
        public int Durum { get; set; }
        public int CariId { get; set; }
        #endregion
    }
}
