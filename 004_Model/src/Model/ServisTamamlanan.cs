/*
 * Record linking BelgeId and Stok_BelgeId with CariId, KullaniciId, a TeslimAlan string and a
 * string Donem, with no logic.
 */
using System;

namespace Model
{
    public class ServisTamamlanan
    {
        #region Objem
        public int Id { get; set; }
        public DateTime Tarih { get; set; }
        public string TeslimAlan { get; set; }
        public int BelgeId { get; set; }
        public int CariId { get; set; }
        public int KullaniciId { get; set; }
        public string Donem { get; set; }    
        public int Stok_BelgeId { get; set; }   
        #endregion
    }
}
