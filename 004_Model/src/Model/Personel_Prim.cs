/*
 * Plain row with no logic: Personel_Id, Personel_Adi, Personel_Kodu, GC_Kodu and a Tarih. Tutar
 * and Prim_Tutar are two separate doubles, and neither is computed from the other.
 */
using System;

namespace Model
{
    public class Personel_Prim
    {
        public int Personel_Id { get; set; }
        public string Personel_Adi { get; set; }
        public string Personel_Kodu { get; set; }
        public string GC_Kodu { get; set; }
        public DateTime Tarih { get; set; }
        public double Tutar { get; set; }
        public double Prim_Tutar { get; set; }
    }
}
