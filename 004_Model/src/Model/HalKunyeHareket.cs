/*
 * Property bag for a stock line tied to KunyeNo and KunyeId, holding in and out quantities and a
 * price. Kalan is its own settable value, and nothing here derives it from Giren and Cikan.
 */
namespace Model
{
    public class HalKunyeHareket
    {
        public int Id { get; set; }
        public int StokId { get; set; }
        public double Giren { get; set; }
        public double Cikan { get; set; }
        public double AlisFiyati { get; set; }
        public string KunyeNo { get; set; }
        public int Stk_Hrkt_Id { get; set; }
        public string UrunAdi { get; set; }
        public string CariAdi { get; set; }
        public int CariId { get; set; }
        public int KunyeId { get; set; }
        public double Kalan { get; set; }
    }
}
