/*
 * Report row whose Tip text is derived each time GcKodu is set; the other properties are plain
 * storage.
 */
using System;

namespace Model
{
    public class GiderRaporu
    {
        #region Objem1
        private string gckodu;
        
        public DateTime IslemTarihi { get; set; }
        public int CariId { get; set; }
        public string Cari { get; set; }
        public string Grup1 { get; set; }
        public string Tip { get; set; }
        /// <summary>
        /// Sets Tip to "GELİR" only when GcKodu is exactly "G", because string Equals is ordinal
        /// and case-sensitive; "g", "C" or an empty string all give "GİDER". A null GcKodu makes
        /// Equals throw NullReferenceException. Since Tip is publicly settable, a later direct
        /// assignment replaces the derived text.
        /// </summary>
        private void TipGetir()
        {
           Tip =  GcKodu.Equals("G")? "GELİR"
                                     :"GİDER";
        }
        public double Tutar { get; set; }
        public string IslemTuru { get; set; }
        public string OdemeKanali { get; set; }        
        public string GcKodu
        {
            get { return gckodu; }
            set{ gckodu = value; TipGetir(); }
        }
        public string Aciklama { get; set; }
        #endregion
    }
}
