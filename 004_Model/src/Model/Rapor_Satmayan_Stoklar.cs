/*
 * Report row for one stock item with codes, four Ok strings, a purchase price and its KDV rate,
 * three sale prices, a last entry date and a remaining quantity. If SonGirisTarihi is never set,
 * it stays at DateTime.MinValue.
 */
using System;

namespace Model
{
    public class Rapor_Satmayan_Stoklar
    {
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        public double AlisFiyati { get; set; }
        public double AlisKdvOrani { get; set; }
        public double SatisFiyati1 { get; set; }
        public double SatisFiyati2 { get; set; }
        public double SatisFiyati3 { get; set; }
        public DateTime SonGirisTarihi { get; set; }
        public double Kalan { get; set; }
    }
}
