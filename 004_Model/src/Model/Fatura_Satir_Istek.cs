/*
 * Plain request object with no logic. BirimId is a List<int> that stays null until it is assigned,
 * and Fiyat is an int, while the other price and rate fields are doubles.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    public class Fatura_Satir_Istek
    {
        public List<int> BirimId { get; set; }
        public bool KdvDahil { get; set; }
        public int Fiyat { get; set; }
        public double AltIsk { get; set; }
        public double Miktar { get; set; }
        public double KdvDahilBirimFiyati { get; set; }
        public double KdvHaricAlisFiyati { get; set; }
        public double Kur { get; set; }
        public bool Mustahsil { get; set; }
        public DateTime Tarih { get; set; }
        public double TevkifatOrani { get; set; }
    }
}
