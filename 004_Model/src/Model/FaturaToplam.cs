/*
 * Holds a set of double totals from TopTutar to TopGenel, with HalRusum among them, plus
 * YaziylaGenelToplam as text. Nothing here derives one total from another; each one is set on its
 * own.
 */
namespace Model
{
    public class FaturaToplam
    {
        public double TopTutar { get; set; }
        public double TopSatirIndirim { get; set; }
        public double TopAltIndirim { get; set; }
        public double TopIndirim { get; set; }
        public double TopAra { get; set; }
        public double TopKdv { get; set; }
        public double TopTevkifat { get; set; }
        public double TopKesinti { get; set; }
        public double TopHammaliye { get; set; }
        public double HalRusum { get; set; }
        public double TopHalMasraf { get; set; }
        public double TopGenel { get; set; }
        public string YaziylaGenelToplam { get; set; }
    }
}
