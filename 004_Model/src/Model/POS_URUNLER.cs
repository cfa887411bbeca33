/*
 * Row mixing string ids, UrunId and BirimId, with double Fiyat, Kdv and Carpan. Resim is a
 * System.Drawing.Image, which implements IDisposable, and this class never disposes it.
 */
using System.Drawing;

namespace Model
{
    public class POS_URUNLER
    {
        #region Obje
        public int Id { get; set; }
        public string Barkod { get; set; }
        public int Trz { get; set; }
        public string UrunAdi { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string UrunId { get; set; }
        public string BirimId { get; set; }
        public Image Resim { get; set; }
        public double Fiyat { get; set; }
        public string EkAdi { get; set; }
        public double Carpan { get; set; }
        public double Kdv { get; set; }
        public string BirimAdi { get; set; }
        #endregion
    }
}
