/*
 * Mutable record of Matrah, Kdv, Toplam, Nakit, Kredi, Ikram and Iptal as doubles, with no check
 * that these amounts add up.
 */
using System;

namespace Model
{
    public class POS_BELGE
    {
        #region Obje
        public int Id { get; set; }
        public string BelgeId { get; set; }
        public string KasaNo { get; set; }
        public double Matrah { get; set; }
        public double Kdv { get; set; }
        public double Toplam { get; set; }
        public double Nakit { get; set; }
        public double Kredi { get; set; }
        public double Ikram { get; set; }
        public double Iptal { get; set; }
        public string Kullanici { get; set; }
        /// <summary>
        /// An int, while BelgeId above is a string; the two are separate properties.
        /// </summary>
        public int LocalBelgeId { get; set; }
        public string Donem { get; set; }
        public string BelgeTipi { get; set; }
        public DateTime Tarih { get; set; }
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        public bool Durum { get; set; }
        #endregion
    }
}
