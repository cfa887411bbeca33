/*
 * Header record for a stock document holding party, dates, totals, currency, invoice details, EF_
 * status fields, Kamu_ fields and the double amounts from Stopaj to Diger. Only UUID has behavior:
 * its setter places a resource image from CekirdekLib into EF_Durum, so the icon follows the last
 * UUID assigned. Every other property is stored as given, with no cross-checks.
 */
using CekirdekLib.Properties;
using System;
using System.Drawing;

namespace Model
{
    public class Tab_Stok_Hareket_Baslik
    {
        /// <summary>
        /// Backing field for UUID. It stays null until UUID is assigned, and EF_Durum also stays
        /// null until then.
        /// </summary>
        private string uuid;
        public int Id { get; set; }
        public int Cari_Id { get; set; }
        public string BelgeNo { get; set; }
        public string Belge_Ok1 { get; set; }
        public string Belge_Ok2 { get; set; }
        public string Belge_Ok3 { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public DateTime OdemeGunu { get; set; }
        public int Gun { get; set; }
        public DateTime Belge_Duzenleme_Tarihi { get; set; }
        public DateTime Sevk_Tarihi { get; set; }
        public string IrsaliyeNo { get; set; }
        public bool KdvDahil { get; set; }
        /// <summary>
        /// Kdv_Haric_Toplam, KdvToplam, the two Isk totals and BelgeToplam are independent, and
        /// nothing here keeps them adding up.
        /// </summary>
        public double Kdv_Haric_Toplam { get; set; }
        public double KdvToplam { get; set; }
        public double Satir_Isk_Tutari { get; set; }
        public double Alt_Isk_Tutari { get; set; }
        public double BelgeToplam { get; set; }
        public string Aciklama { get; set; }
        public string Izahat { get; set; }
        public int KullaniciId { get; set; }
        public int Cari_BelgeId { get; set; }
        public string GC_Kodu { get; set; }
        public int Para_Birimi { get; set; }
        public double Doviz_Kuru { get; set; }
        public string Oturum { get; set; }
        public string CariTuru { get; set; }
        public string Fatura_Cari_Unvani { get; set; }
        public string Fatura_Cari_Adresi { get; set; }
        public string Fatura_Cari_Vd { get; set; }
        public string Fatura_Cari_Vn { get; set; }
        public string Telefon { get; set; }
        public int DepoId { get; set; }
        public string FaturaNo { get; set; }
        public string CariAdi { get; set; }
        public string CariKodu { get; set; }
        public bool Hareket { get; set; }
        public bool Birlesti { get; set; }
        /// <summary>
        /// The setter stores the value before calling EF_DurumGuncelle so that the check sees the
        /// new value.
        /// </summary>
        public string UUID
        {
            get => uuid;
            set
            {
                uuid = value;
                EF_DurumGuncelle();
            }
        }
        public bool EF_Taslak { get; set; }
        /// <summary>
        /// EF_DurumGuncelle writes this on every UUID assignment, but it is also publicly settable.
        /// A direct assignment lasts until UUID is set again.
        /// </summary>
        public Image EF_Durum { get; set; }
        public int EF_KullaniciId { get; set; }
        public bool Tevkifat { get; set; }
        public string TevkifatAciklama { get; set; }
        public int BelgeTuru { get; set; }
        public bool PrintOk { get; set; }
        /// <summary>
        /// OncekiBakiye and SonrakiBakiye are stored values, and the class does not compute one
        /// from the other or from BelgeToplam.
        /// </summary>
        public double OncekiBakiye { get; set; }
        public double SonrakiBakiye { get; set; }
        void EF_DurumGuncelle()
        {
            // Any value other than the empty string, null and whitespace included, selects
            // yukleniyor16. Only an empty string selects gonderilmedi.
            if (UUID != "")
                EF_Durum = Resources.yukleniyor16;
            else
                EF_Durum = Resources.gonderilmedi;
        }

        public string Kamu_ParaBirimi { get; set; }
        public string Kamu_IBAN { get; set; }
        public string Kamu_Aciklama { get; set; }
        public string Kamu_OdemeKodu { get; set; }
        public string Kamu_HarcamaBirimi { get; set; }
        /// <summary>
        /// Stopaj through Diger are independent doubles, and none of them feeds BelgeToplam or any
        /// other field in this class.
        /// </summary>
        public double Stopaj { get; set; }
        public string HksTipi { get; set; }
        public double Komisyon { get; set; }
        public double Navlun { get; set; }
        public double Hammaliye { get; set; }
        public double GelirVergisiTevkifat { get; set; }
        public double BagkurTevkifat { get; set; }
        public double HalRusum { get; set; }
        public double TicBorsasi { get; set; }
        public double Nakliye { get; set; }
        public double MilliSavunmaFon { get; set; }
        public double Diger { get; set; }
        public string KartKodu { get; set; }
        public string BelgeBirlestir { get; set; }
        /// <summary>
        /// Plain flag that nothing in this class reads.
        /// </summary>
        public bool Aktarim_Kilit { get; set; }
    }
}
