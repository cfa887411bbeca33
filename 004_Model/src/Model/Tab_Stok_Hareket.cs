/*
 * Stock line record whose cost, sale price and markup fields recompute each other in property
 * setters. Setting Belge_Maliyet derives Kdv_Dahil_Maliyet_Fiyati, which then refreshes
 * SatisFiyat1KarOran. Setting SatisFiyati1 also refreshes that ratio, and setting KarOrani derives
 * HesaplananFiyat. Each setter reads the other fields as they are at that moment, so KdvOrani must
 * be set before Belge_Maliyet, and the cost must be set before SatisFiyati1 or KarOrani.
 */
namespace Model
{
    public class Tab_Stok_Hareket
    {
        private double belgeMaliyet;
        private double kdvDahilMaliyet;
        private double satisfiyati;
        private double karorani;

        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int Stk_Id { get; set; }
        public int BirimId { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public string Barkod { get; set; }
        public string BirimAdi { get; set; }
        public double Miktar { get; set; }
        public double KdvOrani { get; set; }
        public double Isk1 { get; set; }
        public double Isk1_Tutar { get; set; }
        public double Isk2 { get; set; }
        public double Isk2_Tutar { get; set; }
        public double Isk3 { get; set; }
        public double Isk3_Tutar { get; set; }
        public double Isk4 { get; set; }
        public double Isk4_Tutar { get; set; }
        public double Alt_Isk { get; set; }
        public double BirimFiyati { get; set; }
        public double Tutar { get; set; }
        public double Belge_Maliyet
        {
            get => belgeMaliyet;
            set
            {
                belgeMaliyet = value;
                // The value is stored first so that Hesapla reads the new cost. A later change to
                // KdvOrani does not rerun this.
                Hesapla();
            }
        }

        public double Kdv_Haric_Birim_Fiyati { get; set; }
        /// <summary>
        /// Setting this directly skips Hesapla but still refreshes SatisFiyat1KarOran.
        /// </summary>
        public double Kdv_Dahil_Maliyet_Fiyati
        {
            get { return kdvDahilMaliyet; }
            set { kdvDahilMaliyet = value; HesaplaFiyatKarOrani(); }
        }
        public int DepoId { get; set; }
        public double Birim_Miktar { get; set; }

        void Hesapla()
        {
            // For example, Belge_Maliyet 50 with KdvOrani 20 gives 50 * 120 / 100 = 60. Because
            // this assigns the property rather than the field, it chains into
            // HesaplaFiyatKarOrani.
            Kdv_Dahil_Maliyet_Fiyati = Belge_Maliyet * ((KdvOrani + 100) / 100);
        }

        public int Personel_Id { get; set; }
        public string Personel_Adi { get; set; }
        public bool KdvDahil { get; set; }

        public double SatisFiyati1
        {
            get { return satisfiyati; }
            // Recomputes only SatisFiyat1KarOran and does not refresh HesaplananFiyat.
            set { satisfiyati = value; HesaplaFiyatKarOrani(); }
        }
        public double KdvTevkifOrani { get; set; }
        public double DovizTutar { get; set; }
        public int ParaBirimi { get; set; }
        public double DovizKuru { get; set; }
        public double DovizBirimFiyati { get; set; }
        public string Not1 { get; set; }
        public string Not2 { get; set; }
        public string Not3 { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        public string KdvMuafiyetKodu { get; set; }
        public string KdvMuafiyetAciklama { get; set; }
        public string EtiketAdet { get; set; }
        public int KunyeId { get; set; }
        public string KunyeNo { get; set; }
        public string AlinanKunyeNo { get; set; }
        public int HammaliyeId { get; set; }
        public double HammaliyeMiktar { get; set; }
        public double HammaliyeBirimFiyati { get; set; }
        public double HammaliyeTutar { get; set; }
        public bool Duzenlendi { get; set; }
        public string Kdv_PLU { get; set; }
        public string Tip { get; set; }
        public int Sira { get; set; }
        public double KarOrani
        {
            get => karorani;
            set { karorani = value; HesaplaFiyat(); }
        }
        public double SatisFiyat1KarOran { get; set; }

        void HesaplaFiyat()
        {
            try
            {
                // For example, a cost of 60 with KarOrani 25 gives 60 * 1.25 = 75. If the cost
                // changes later, this result stays the same until KarOrani is set again.
                HesaplananFiyat = Kdv_Dahil_Maliyet_Fiyati * ((KarOrani / 100) + 1);
            }
            catch
            {
                HesaplananFiyat = 0;
            }
        }
        void HesaplaFiyatKarOrani()
        {
            try
            {
                // For example, SatisFiyati1 90 over a cost of 60 gives 1.5 * 100 - 100 = 50.
                // Double division by a zero cost does not throw; the result is infinity, or NaN
                // when the price is also 0.
                SatisFiyat1KarOran = ((SatisFiyati1 / Kdv_Dahil_Maliyet_Fiyati) * 100) - 100;
            }
            catch
            {
                HesaplananFiyat = 0;
            }
        }
        public double Indirim { get; set; }
        public double HesaplananFiyat { get; set; }
    }
}
