/*
 * Holds a code, a name and a Varsayilan flag, plus a Kur value with its Tarih and KurId, and has
 * no logic.
 */
using System;

namespace Model
{
    public class Sys_Para_Birimi
    {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Para_Birimi { get; set; }
        public bool Varsayilan { get; set; }
        public double Kur { get; set; }
        public DateTime Tarih { get; set; }
        public int KurId { get; set; }
    }
}
