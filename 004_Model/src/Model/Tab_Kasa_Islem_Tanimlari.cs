/*
 * Definition record holding an Id plus the Islem, GC_Kodu and Islem_Turu strings.
 */
namespace Model
{
    public class Tab_Kasa_Islem_Tanimlari
    {
        public int Id { get; set; }
        public string Islem { get; set; }
        public string GC_Kodu { get; set; }
        public string Islem_Turu { get; set; }
    }
}
