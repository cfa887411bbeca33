/*
 * Plain data holder with no logic. It has an Id, the int codes Turu, Durum, Baslik and KaynakId, a
 * BasTarih/BitTarih pair with a TumGun flag, and text fields up to OzelKod. Kaynaklar here is a
 * string, not the Kaynaklar class, and nothing checks that BitTarih comes after BasTarih.
 */
using System;

namespace Model
{
    public class Planlar
    {
        public int Id { get; set; }
        public int Turu { get; set; }
        public DateTime BasTarih { get; set; }
        public DateTime BitTarih { get; set; }
        public bool TumGun { get; set; }
        public string Konu { get; set; }
        public string Yer { get; set; }
        public string Aciklama { get; set; }
        public int Durum { get; set; }
        public int Baslik { get; set; }
        public int KaynakId { get; set; }
        public string Kaynaklar { get; set; }
        public string Hatirlatma { get; set; }
        public string Yenileme { get; set; }
        public string ZamanBolgeId { get; set; }
        public string OzelKod { get; set; }
    }
}
