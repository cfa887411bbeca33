/*
 * Plain property bag pairing two int ids with a Modul string and a DateTime, with no logic.
 */
using System;

namespace Model
{
    public class Aktarim_Hareket
    {
        public int Id { get; set; }
        public int GelenId { get; set; }
        public int KaydedilenId { get; set; }
        public string Modul { get; set; }
        public DateTime Kayit_Tarihi { get; set; }
    }
}
