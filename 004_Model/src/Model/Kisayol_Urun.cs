/*
 * Record whose Stk_Resim is a System.Drawing.Image, which implements IDisposable; this class never
 * disposes it. SatisFiyati1 is a double and Para_Birimi a string.
 */
using System.Drawing;

namespace Model
{
    public class Kisayol_Urun
    {
        #region Obje
        public int Id { get; set; }
        public int Stk_Id { get; set; }
        public string Barkod { get; set; }
        public string Stk_Adi { get; set; }
        public string Para_Birimi { get; set; }
        public double SatisFiyati1 { get; set; }
        public Image Stk_Resim { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; } 
        #endregion
    }
}
