/*
 * Plain holder. Resim is a System.Drawing.Image, the type ObjectToImage returns (null when there
 * are no bytes), and Renk is an int.
 */
using System.Drawing;

namespace Model
{
    public class Kaynaklar
    {
        public int Id { get; set; }
        public int KaynakId { get; set; }
        public string KaynakAdi { get; set; }
        public int Renk { get; set; }
        public Image Resim { get; set; }
        public string OzelKod { get; set; }
    }
}
