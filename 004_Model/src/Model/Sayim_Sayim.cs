/*
 * Pairs a Sayim_Baslik object with a list of Sayim_SayimModel rows. The Sayim_Hareket list starts
 * null, so callers must create it before adding rows.
 */
using System.Collections.Generic;

namespace Model
{
    public class Sayim_YaziciModel
    {
        #region Objem
        public Sayim_Baslik Baslik { get; set; }
        public List<Sayim_SayimModel> Sayim_Hareket { get; set; }
        #endregion
    }
    public class Sayim_SayimModel
    {
        #region Objem
        public int StokId { get; set; }
        public string Stok_Kodu { get; set; }
        public string Stok_Adi { get; set; }
        public string Kod1 { get; set; }
        public string Kod2 { get; set; }
        public string Kod3 { get; set; }
        public string Kod4 { get; set; }
        public double Sayilan { get; set; }
        public double Envanter { get; set; }
        /// <summary>
        /// Stored rather than computed from Sayilan and Envanter, so callers set it.
        /// </summary>
        public double Fark { get; set; }
        public double KdvOrani { get; set; }
        public double GirisFiyati { get; set; }
        /// <summary>
        /// The KdvHaric prices and the Tutari fields are stored independently, and nothing here
        /// keeps them in step with GirisFiyati, CikisFiyati or KdvOrani.
        /// </summary>
        public double KdvHaricGirisFiyati { get; set; }
        public double KdvHaricCikisFiyati { get; set; }
        public double CikisFiyati { get; set; }
        public double GirisFiyatiTutari { get; set; }
        public double CikisFiyatiTutari { get; set; }
        public bool Eklendi { get; set; } 
        #endregion
    }
}
