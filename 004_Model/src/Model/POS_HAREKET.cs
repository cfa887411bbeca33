/*
 * Line record that rebuilds MiktarX each time Barkod or Miktar is set, so the label always
 * reflects the most recent value of both, whatever the order of assignment.
 */
using System;

namespace Model
{
    public class POS_HAREKET
    {
        private double miktar;
        private string barkod;
        #region OBje
        public int Id { get; set; }    
        public string Barkod
        {
            get { return barkod; }
            set { barkod = value; Veriler(); }
        }
        
        public double Miktar
        {
            get { return miktar; }
            set
            {
                miktar = value;
                Veriler();
            }
        }
        public double Fiyat { get; set; }
        public double Kdv { get; set; }
        public double Indirim { get; set; }
        public double Tutar { get; set; }
        public bool Iptal { get; set; }
        public string UrunAdi { get; set; }
        public string BelgeId { get; set; }
        public DateTime Tarih { get; set; }
        public string MiktarX { get; set; }
        #endregion

        /// <summary>
        /// Formats Miktar with the "n" format in the current culture; for example, Miktar 2.5 and
        /// Barkod "869" give "2.50 X 869" under en-US. A null Barkod leaves the text ending in " X
        /// ", and a direct MiktarX assignment is overwritten by the next setter call.
        /// </summary>
        private void Veriler()
        {
            MiktarX = $"{Miktar:n}" + " X " + Barkod;           
        }
    }
}
