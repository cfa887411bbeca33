/*
 * Groups several flat records that are mostly plain settable properties; only
 * SatisEkrani_Urunler_Model computes a value. Its Tutar is recalculated only when NetBirimFiyati
 * is assigned, using whatever Miktar holds at that moment, so the order of assignment decides the
 * result. None of these classes references another, and callers combine them.
 */
using System;

namespace Model
{
    /// <summary>
    /// Holds int PosFisi, SatisFaturasi and IadeFisi alongside double amounts and string Islem and
    /// GcKodu; nothing here sums or validates them.
    /// </summary>
    public class SatisEkrani_Veri_Model
    {
        #region Obje
        public int KullaniciId { get; set; }
        public string KullaniciKodu { get; set; }
        public int PosFisi { get; set; }
        public int SatisFaturasi { get; set; }
        public int IadeFisi { get; set; }
        public double Nakit { get; set; }
        public double KrediKarti { get; set; }
        public double Ikram { get; set; }
        public double Yuvarla { get; set; }
        public double NakitIade { get; set; }
        public double KrediKartiIade { get; set; }
        public double AcikHesap { get; set; }
        public string Islem { get; set; }
        public int CariId { get; set; }
        public int BelgeId { get; set; }
        public string GcKodu { get; set; }
        #endregion
    }
    /// <summary>
    /// Both Id and OdemeTuru are strings, so ids here compare as text rather than numbers.
    /// </summary>
    public class OdemeSekli
    {
        public string Id { get; set; }
        public string OdemeTuru { get; set; }
    }
    /// <summary>
    /// Double amounts for one CariId, none of them derived from another.
    /// </summary>
    public class SatisEkrani_Cari_Model
    {        
        public int CariId { get; set; }
        public string CariAdi { get; set; }
        public double Satis { get; set; }
        public double Iade { get; set; }
        public double Tahsilat { get; set; }
        public double Odeme { get; set; }
        public double Nakit { get; set; }
        public double Banka { get; set; }
        public double EvrakDekont { get; set; }
    }
    /// <summary>
    /// Islem is an int here but a string in SatisEkrani_Kasa_Model, so a value from one cannot be
    /// assigned directly to the other.
    /// </summary>
    public class SatisEkrani_Banka_Model
    {
        #region Objem
        public int BankaId { get; set; }
        public string BankaAdi { get; set; }
        public string Musteri { get; set; }
        public int Islem { get; set; }
        public double Tutar { get; set; }
        #endregion
    }
    public class SatisEkrani_Kasa_Model
    {
        #region Objem
        public int KasaId { get; set; }
        public string Kasa { get; set; }
        public string Islem { get; set; }
        public string Aciklama { get; set; }
        public double Tutar { get; set; }
        #endregion
    }
    public class SatisEkrani_Urunler_Model
    {
        private double netbirim;

        #region Obje
        public DateTime Tarih { get; set; }
        public int KullaniciId { get; set; }
        public string Stk_Adi { get; set; }
        public double Miktar { get; set; }
        public double SatisFiyati1 { get; set; }
        public double BirimFiyati { get; set; }
        public double Indirim { get; set; }
        public double Yuvarla { get; set; }
        /// <summary>
        /// Setting this recalculates Tutar through Hesapla; setting Miktar does not.
        /// </summary>
        public double NetBirimFiyati
        {
            get { return netbirim; }
            set
            {
                netbirim = value;
                Hesapla();
            }
        }
        public string GC_Kodu { get; set; }
        public string UrunGurubu { get; set; }
        public double Tutar { get; set; }

        /// <summary>
        /// Computes Tutar as Miktar times NetBirimFiyati; for example, Miktar 3 followed by
        /// NetBirimFiyati 4.5 gives 13.5. If NetBirimFiyati is set first while Miktar is still 0,
        /// Tutar stays 0 until NetBirimFiyati is assigned again. Because Tutar is publicly
        /// settable, a direct value is overwritten on the next NetBirimFiyati assignment.
        /// </summary>
        private void Hesapla()
        {
            Tutar = Miktar * NetBirimFiyati;
        }
        #endregion
    }
    public class SatisEkrani_EkFis_Sinif
    {
        #region Obje
        public string Aciklama { get; set; }
        public double Miktar { get; set; } 
        #endregion
    }
    /// <summary>
    /// Tarih and Saat are two separate DateTime properties that nothing here combines, and each
    /// defaults to DateTime.MinValue.
    /// </summary>
    public class SatisEkrani_SList
    {
        #region Obje
        public int Id { get; set; }
        public string Izahat { get; set; }
        public DateTime Tarih { get; set; }
        public DateTime Saat { get; set; }
        public string BelgeNo { get; set; }
        public string Musteri { get; set; }
        public double Tutar { get; set; }
        public string OdemeTipi { get; set; }
        public string Telefon { get; set; }
        public double Nakit { get; set; }
        public double Ikram { get; set; }
        public double KrediKarti { get; set; }
        public double AcikHesap { get; set; }
        public double IadeUrunMiktari { get; set; }
        public double UrunMiktari { get; set; }
        public string GC_Kodu { get; set; }
        public string Sube { get; set; }
        #endregion
    }
}
