/*
 * Plain row with no logic. It has Id, HrktId and Cari_Id, a Belge_Tarihi, BelgeNo, Aciklama, Islem
 * and Yer as text, Miktar and Tutar as doubles, and ParaBirimi as an int.
 */
using System;

namespace Model
{
    public class HesapEkstresi_Yeni
    {
        public int Id { get; set; }
        public int HrktId { get; set; }
        public int Cari_Id { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public string BelgeNo { get; set; }
        public string Aciklama { get; set; }
        public double Miktar { get; set; }
        public string Islem { get; set; }
        public double Tutar { get; set; }
        public string Yer { get; set; }
        public int ParaBirimi { get; set; }
    }
}
