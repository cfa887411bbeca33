/*
 * Record of a code, a name and a double Prim, with no logic.
 */
namespace Model
{
    public class Json_Personel
    {
        public string Personel_Kodu { get; set; }
        public string Personel_Adi { get; set; }
        public double Prim { get; set; }
    }
}
