/*
 * Line record tied to a header by BelgeId, with item, unit and DepoId ids, quantity, KDV rate,
 * unit price, amount, and DepoAdi for display. Tutar is stored as given and is not derived from
 * Miktar and BirimFiyati.
 */
namespace Model
{
    public class Uretim_Hareket
    {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int Stk_Id { get; set; }
        public int BirimId { get; set; }
        public int DepoId { get; set; }
        public string Stk_Kodu { get; set; }
        public string Barkod { get; set; }
        public string Stk_Adi { get; set; }
        public double Miktar { get; set; }
        public string BirimAdi { get; set; }
        public double KdvOrani { get; set; }
        public double BirimFiyati { get; set; }
        public double Tutar { get; set; }
        public string DepoAdi { get; set; }
    }
}
