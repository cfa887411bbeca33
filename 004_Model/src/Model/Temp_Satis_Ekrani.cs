/*
 * Plain row with no logic. It has Id, BelgeNo, Tarih, the int codes Islem, BirimId, CariId and
 * Sira, the doubles Miktar, BirimFiyati and Indirim, and an OKC flag. Nothing here keeps Sira in
 * order.
 */
using System;

namespace Model
{
    public class Temp_Satis_Ekrani
    {
        public int Id { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Tarih { get; set; }
        public int Islem { get; set; }
        public int BirimId { get; set; }
        public int CariId { get; set; }
        public int Sira { get; set; }
        public double Miktar { get; set; }
        public double BirimFiyati { get; set; }
        public double Indirim { get; set; }
        public bool OKC { get; set; }
    }
}
