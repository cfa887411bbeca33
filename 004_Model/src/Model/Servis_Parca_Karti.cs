/*
 * Record of Kodu, SeriNo, Marka, Model and Yil strings with a BakimTarihi DateTime and a Uyari
 * flag; Yil is text, not a number.
 */
using System;

namespace Model
{
    public class Servis_Parca_Karti
    {
        #region Yapim
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string SeriNo { get; set; }
        public string Marka { get; set; }
        public string Model { get; set; }
        public string Yil { get; set; }
        public DateTime BakimTarihi { get; set; }
        public bool Uyari { get; set; } 
        #endregion
    }
}
