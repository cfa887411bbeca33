/*
 * Report row for one stock item with quantity, unit and total prices, costs and profit amounts,
 * kept in two parallel sets: plain values and KdvDahil-prefixed ones. No property is computed
 * here, so whoever fills the row must set the totals and profits consistently.
 */
namespace Model
{
    public class Rapor_Satis_Karlilik
    {
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        /// <summary>
        /// Every numeric property has an explicit 0 initializer, which matches the double default,
        /// so any value left unset reads as 0.
        /// </summary>
        public double Miktar { get; set; } = 0;
        public double BirimAFiyati { get; set; } = 0;
        public double AlisKdvOrani { get; set; } = 0;
        public double SatisKdvOrani { get; set; } = 0;
        public double BirimMaliyet { get; set; } = 0;
        public double BirimSFiyati { get; set; } = 0;
        public double SonAlisMaliyeti { get; set; } = 0;
        public double ToplamAFiyati { get; set; } = 0;
        public double ToplamMaliyet { get; set; } = 0;
        public double ToplamSFiyati { get; set; } = 0;
        public double ToplamSonAlisMaliyeti { get; set; } = 0;
        public double AFiyatiKarTutari { get; set; } = 0;
        public double MaliyetKarTutari { get; set; } = 0;
        public double SonAlisKarTutari { get; set; } = 0;

        /// <summary>
        /// Mirrors the block above one to one with KdvDahil in each name. This class has no
        /// conversion between the two sets, so both must be filled.
        /// </summary>
        public double KdvDahilBirimAFiyati { get; set; } = 0;
        public double KdvDahilBirimMaliyet { get; set; } = 0;
        public double KdvDahilBirimSFiyati { get; set; } = 0;
        public double KdvDahilSonAlisMaliyeti { get; set; } = 0;
        public double KdvDahilToplamAFiyati { get; set; } = 0;
        public double KdvDahilToplamMaliyet { get; set; } = 0;
        public double KdvDahilToplamSFiyati { get; set; } = 0;
        public double KdvDahilToplamSonAlisMaliyeti { get; set; } = 0;
        public double KdvDahilAFiyatiKarTutari { get; set; } = 0;
        public double KdvDahilMaliyetKarTutari { get; set; } = 0;
        public double KdvDahilSonAlisMaliyetiKarTutari { get; set; } = 0;
    }
}
