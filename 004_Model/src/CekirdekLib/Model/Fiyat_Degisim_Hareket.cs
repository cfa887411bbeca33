/*
 * One line of a Fiyat_Degisim document, filled by Get_Fiyat_Degisim_Hareket. Every field except
 * BirimAdi is a column of the line table.
 */
namespace CekirdekLib.Model
{
    public class Fiyat_Degisim_Hareket
    {
        public int Id { get; set; }
        public int BirimId { get; set; }
        public string Barkod { get; set; }
        public string StokAdi { get; set; }
        /// <summary>
        /// BirimAdi is not stored in the line table; it comes from the BirimId lookup into
        /// F{0}_Stok_Birim inside the query.
        /// </summary>
        public string BirimAdi { get; set; }
        public double AlisFiyati { get; set; }
        public double KdvOrani { get; set; }
        public double Maliyet { get; set; }
        public double AlisKdv { get; set; }
        public double SatisFiyati1 { get; set; }
        public double SatisFiyati2 { get; set; }
        public double SatisFiyati3 { get; set; }
        public double Eski_SatisFiyati1 { get; set; }
        public double Eski_SatisFiyati2 { get; set; }
        public double Eski_SatisFiyati3 { get; set; }
        public double Eski_AlisFiyati { get; set; }
        public double Eski_Maliyet { get; set; }
        public double IndirimOrani { get; set; }
        public double IndirimTutari { get; set; }
        public int BelgeId { get; set; }
    }
}
