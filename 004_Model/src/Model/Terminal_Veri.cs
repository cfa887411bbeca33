/*
 * Record of Musteri, Belge and Barkod strings with a double Miktar, Islem, ExId and Terminal text
 * and a Tarih, with no logic or validation.
 */
using System;

namespace Model
{
    public class Terminal_Veri
    {
        #region Objem
        public int Id { get; set; }
        public string Musteri { get; set; }
        public string Belge { get; set; }
        public string Barkod { get; set; }
        public double Miktar { get; set; }
        public string Islem { get; set; }
        public string ExId { get; set; }
        public string Terminal { get; set; }
        public DateTime Tarih { get; set; }
        #endregion
    }
}
