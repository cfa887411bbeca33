/*
 * Mutable record with one settable property per field and no behavior, so defaults, checks and
 * storage all live in the code that fills it. Prices, rates and costs are double, while Alis_KDV,
 * Satis_KDV, the stock limits and the three Kar_Orani fields are int. En, Boy, Yukseklik, Hacim,
 * Agirlik and Raf_Omru are strings and need parsing before any arithmetic.
 */
using System;

namespace Model
{
    public class BARKOPOS_Stoklar
    {
        #region Obje
        public int Id { get; set; } 
        public string StokKod { get; set; } 
        public string Barkod { get; set; } 
        public string UrunAdi { get; set; } 
        public string AlternatifUrunAdi { get; set; } 
        public int Birim_Id { get; set; } 
        public double Alis_Fiyat { get; set; } 
        public double Satis_Fiyat { get; set; } 
        public int Alis_KDV { get; set; } 
        public int Satis_KDV { get; set; } 
        public int Grup_Id { get; set; } 
        public bool Aktif { get; set; } 
        public bool SeriNoTakip { get; set; } 
        public string Alan1 { get; set; } 
        public string Alan2 { get; set; } 
        public int Para_Birimi_Id { get; set; } 
        public int MinimumStok { get; set; } 
        public string Alan3 { get; set; } 
        public string Alan4 { get; set; } 
        public string Renk { get; set; } 
        public string Beden { get; set; } 
        public int Sube_Id { get; set; } 
        public string Uretici { get; set; } 
        public string Marka { get; set; } 
        /// <summary>
        /// This property shares its name with the enclosing namespace Model, so inside this class
        /// the simple name Model resolves to the property and any reference to the namespace needs
        /// qualifying.
        /// </summary>
        public string Model { get; set; } 
        public string RafNo { get; set; } 
        public string Raf_Omru { get; set; } 
        public string PLU_No { get; set; } 
        public int Maximum_Stok { get; set; } 
        public double Puan_Oran { get; set; } 
        public double Indirim_Oran { get; set; } 
        public bool LotTakip { get; set; } 
        public double NetAlisFiyat { get; set; } 
        public double AlisIndirimOran { get; set; } 
        public string MuhasebeKodu { get; set; } 
        public string En { get; set; } 
        public string Boy { get; set; } 
        public string Yukseklik { get; set; } 
        public string Hacim { get; set; } 
        public string Agirlik { get; set; } 
        public int Kart_Turu { get; set; } 
        public bool OtomatikIndirimAktif { get; set; } 
        /// <summary>
        /// This and the other DateTime stamps default to DateTime.MinValue when unassigned, so an
        /// unset date cannot be told apart from a real MinValue.
        /// </summary>
        public DateTime KayitTarih { get; set; } 
        public int KayitKullaniciId { get; set; } 
        public DateTime GuncellemeTarih { get; set; } 
        public int GuncellemeKullaniciId { get; set; } 
        public string EskiKodu { get; set; } 
        public string ResimYolu { get; set; } 
        public string Mensei { get; set; } 
        public string KDV_Muafiyet_Kodu { get; set; } 
        public int Minimum_Kar_Orani { get; set; } 
        public int Maximum_Kar_Orani { get; set; } 
        public int Kar_Orani { get; set; } 
        public DateTime Fiyat_GuncellemeTarih { get; set; } 
        public int Fiyat_GuncellemeKullaniciId { get; set; } 
        public DateTime Barkod_Yazdirma_Tarih { get; set; } 
        public int Barkod_Yazdirma_Kullanici_Id { get; set; } 
        public DateTime Maliyet_Guncelleme_Tarih { get; set; } 
        public int Maliyet_Guncelleme_Kullanici_Id { get; set; } 
        public double Onay_Bekleyen_Fiyat { get; set; } 
        /// <summary>
        /// Separate from Maksimum_Satis_Miktar below; the names differ only in Satir versus Satis,
        /// so check which one a caller reads or writes.
        /// </summary>
        public int Maksimum_Satir_Miktar { get; set; } 
        public int Maksimum_Satis_Miktar { get; set; }
        #endregion
    }
}
