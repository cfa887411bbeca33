/*
 * Wraps a Barkod string array, which is null until assigned.
 */
namespace Model
{
    public class POS_Aktarim_Donus
    {
        public string[] Barkod { get; set; }
    }
}
