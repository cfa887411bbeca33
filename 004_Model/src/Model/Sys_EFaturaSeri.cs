/*
 * Plain holder: Id, FirmaId, the text fields Seri, Aciklama and BelgeTuru, and a Duzenlendi flag.
 * VarsSeri is typed as a System.Drawing.Image, not as text.
 */
using System.Drawing;

namespace Model
{
    public class Sys_EFaturaSeri
    {
        public int Id { get; set; }
        public int FirmaId { get; set; }
        public string Seri { get; set; }
        public string Aciklama { get; set; }
        public string BelgeTuru { get; set; }
        public Image VarsSeri { get; set; }
        public bool Duzenlendi { get; set; }
    }
}
