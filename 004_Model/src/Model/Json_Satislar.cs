/*
 * Flat line record with item identifiers, unit price, discount, amount and KDV rate, plus staff
 * code, invoice name and phone. Tutar is stored as given and is not computed from BirimFiyati and
 * Indirim.
 */
using System;

namespace Model
{
    public class Json_Satislar
    {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public string Barkod { get; set; }
        public string Stk_Adi { get; set; }
        public string Stk_Kodu { get; set; }
        public double BirimFiyati { get; set; }
        public double Indirim { get; set; }
        public double Tutar { get; set; }
        public double KdvOrani { get; set; }
        public string Personel_Kodu { get; set; }
        public string Fatura_Unvani { get; set; }
        public string Telefon { get; set; }
        public DateTime Belge_Tarihi { get; set; }
    }
}
