/*
 * Report row for one stock item with quantity, remaining stock, average cost, sale price, their
 * totals and a Basit_Ortalama_Kar_Tutari value. Every value is set from outside, and none is
 * calculated here.
 */
namespace Model
{
    public class Rapor_Stok_Satis
    {
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        public double Miktar { get; set; }
        public double Kalan { get; set; }
        public double OrtalamaMaliyet { get; set; }
        public double SatisFiyati { get; set; }
        public double MaliyetFiyati_Tutar { get; set; }
        public double SatisFiyati_Tutar { get; set; }
        public double Basit_Ortalama_Kar_Tutari { get; set; }
    }
}
