/*
 * Per-item record of in and out quantities, price, Envanter, Maliyet, BelgeFiyati, Kar and a
 * document date. It only holds these values and derives none of them.
 */
using System;

namespace Model
{
    public class Stok_Maliyet
    {
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public double Giren { get; set; }
        public double Cikan { get; set; }
        public double Fiyati { get; set; }
        public double Envanter { get; set; }
        public double Maliyet { get; set; }
        public double BelgeFiyati { get; set; }
        public double Kar { get; set; }
        public DateTime Belge_Tarihi { get; set; }
    }
}
