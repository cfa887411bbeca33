/*
 * Pairs a double Ciro with a DateTime Tarih.
 */
using System;

namespace Model
{
    public class POS_Ciro_Getir
    {
        #region Obje
        public double Ciro { get; set; }
        public DateTime Tarih { get; set; }
        #endregion
    }
}
