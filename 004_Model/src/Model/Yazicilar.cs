/*
 * Two string properties, Yazici and Varsayilan; Varsayilan is text, not a bool.
 */
namespace Model
{
    public class Yazicilar
    {
        public string Yazici { get; set; }
        public string Varsayilan { get; set; }
    }
}
