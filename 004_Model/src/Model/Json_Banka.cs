/*
 * Two-string record of Banka_Kodu and Banka_Adi, with no behavior.
 */
namespace Model
{
    public class Json_Banka
    {
        public string Banka_Kodu { get; set; }
        public string Banka_Adi { get; set; }
    }
}
