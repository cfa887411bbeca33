/*
 * Row shape with no logic: Id, Stk_Id, Stk_Kodu, Stk_Adi, Barkod and BirimAdi, followed by the
 * doubles KdvOrani, AlisFiyati and Maliyet and three values SatisFiyati1 to SatisFiyati3.
 */
namespace Model
{
    public class FiyatDegisimStokListesi
    {
        public int Id { get; set; }
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public string Barkod { get; set; }
        public string BirimAdi { get; set; }
        public double KdvOrani { get; set; }
        public double AlisFiyati { get; set; }
        public double Maliyet { get; set; }
        public double SatisFiyati1 { get; set; }
        public double SatisFiyati2 { get; set; }
        public double SatisFiyati3 { get; set; }
    }
}
