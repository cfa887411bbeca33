/*
 * Result object holding an Id plus a Hata flag and its message text.
 */
namespace Model
{
    public class Islem_Donus
    {
        public int Id { get; set; }
        public bool Hata { get; set; }
        public string Hata_Mesaji { get; set; }
    }
}
