/*
 * Holds a _sonuc string and an _aktif flag, with no logic.
 */
namespace Model
{
    public class Arama
    {
        public string _sonuc { get; set; }
        public bool _aktif { get; set; }
    }
}
