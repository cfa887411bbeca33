/*
 * Flat item record with codes, unit name, three sale prices, discount, KDV settings, the strings
 * Ok1 to Ok3 and an image. System.Drawing is imported for the Image type of Stk_Resim.
 */
using System.Drawing;

namespace Model
{
    public class Json_Stoklar
    {
        public string Barkod { get; set; }
        public string Stok_Kodu { get; set; }
        public string Stok_Adi { get; set; }
        public string BirimAdi { get; set; }
        public double SatisFiyati1 { get; set; }
        public double SatisFiyati2 { get; set; }
        public double SatisFiyati3 { get; set; }
        public double Indirim { get; set; }
        public string Barkod_Turu { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public bool KdvDahil { get; set; }
        public double KdvOrani { get; set; }
        /// <summary>
        /// Holds the assigned Image reference and never disposes or copies it.
        /// </summary>
        public Image Stk_Resim { get; set; }
        public int BirimId { get; set; }
        public string DepartmanAdi { get; set; }
    }
}
