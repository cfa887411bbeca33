/*
 * Plain row with no logic. It has Id, BelgeNo, Tarih and Aciklama, a BirimId with the doubles
 * Miktar, Indirim and BirimFiyati, the ints CariId and UzakId, an Aktarim_Kilit flag and AygitNo
 * as text.
 */
using System;

namespace Model
{
    public class Tab_Bekleyen_Fis
    {
        public int Id { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Tarih { get; set; }
        public string Aciklama { get; set; }
        public int BirimId { get; set; }
        public double Miktar { get; set; }
        public double Indirim { get; set; }
        public double BirimFiyati { get; set; }
        public int CariId { get; set; }
        public int UzakId { get; set; }
        public bool Aktarim_Kilit { get; set; }
        public string AygitNo { get; set; }
    }
}
