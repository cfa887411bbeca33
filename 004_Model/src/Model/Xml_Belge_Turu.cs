/*
 * Four-string record of Kodu, Adi, GC_Kodu and a Fiyat kept as text.
 */
namespace Model
{
    public class Xml_Belge_Turu
    {
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string GC_Kodu { get; set; }
        public string Fiyat { get; set; }
    }
}
