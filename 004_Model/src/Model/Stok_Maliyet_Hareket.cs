/*
 * Minimal record of an item id with Envanter and Maliyet doubles.
 */
namespace Model
{
    public class Stok_Maliyet_Hareket
    {
        public int Stk_Id { get; set; }
        public double Envanter { get; set; }
        public double Maliyet { get; set; }
    }
}
