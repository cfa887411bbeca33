/*
 * Line record tied to its header through BelgeId, holding item data, quantity, KDV rate, Isk1,
 * prices and an amount. Tutar is not computed here from Miktar and BirimFiyati, and Duzenlendi is
 * a plain flag.
 */
namespace Model
{
    public class Tab_Sayim_Hareket
    {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public double Miktar { get; set; }
        public double KdvOrani { get; set; }
        public double Isk1 { get; set; }
        public double BirimFiyati { get; set; }
        public double Tutar { get; set; }
        public double Kdv_Haric_Birim_Fiyati { get; set; }
        public bool Duzenlendi { get; set; }
        public string BirimAdi { get; set; }
    }
}
