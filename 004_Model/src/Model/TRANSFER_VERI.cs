/*
 * Record with an Aktarildi flag that starts false, plus CariBelgeId, Islem, Cari, Tarih, Tutar and
 * Izahat; nothing in this class sets the flag.
 */
using System;

namespace Model
{
    public class TRANSFER_VERI
    {
        #region Objem
        public int Id { get; set; }    
        public int CariBelgeId { get; set; }    
        public string Islem { get; set; }    
        public string Cari { get; set; }    
        public DateTime Tarih { get; set; }    
        public double Tutar { get; set; }    
        public string Izahat { get; set; }
        public bool Aktarildi { get; set; }
        #endregion
    }
}
