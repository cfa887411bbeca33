/*
 * Holds a double Tutar with a Kodu and a Tarih.
 */
using System;

namespace Model
{
    public class Xml_Doviz_Kuru
    {
        public double Tutar { get; set; }
        public string Kodu { get; set; }
        public DateTime Tarih { get; set; }
    }
}
