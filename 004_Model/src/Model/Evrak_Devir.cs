/*
 * Plain data holder with no logic, grouping Islem, Aciklama, BankaId, KasaId, Cari_Id, GC_Kodu,
 * Para_Birimi, a double Tutar and Vade_Tarihi. Unset values keep their C# defaults.
 */
using System;

namespace Model
{
    public class Evrak_Devir
    {
        public string Islem { get; set; }
        public string Aciklama { get; set; }
        public int BankaId { get; set; }
        public int KasaId { get; set; }
        public int Cari_Id { get; set; }
        public string GC_Kodu { get; set; }
        public int Para_Birimi { get; set; }
        public double Tutar { get; set; }
        public DateTime Vade_Tarihi { get; set; }
    }
}
