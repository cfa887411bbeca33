/*
 * Pairs a BankaId with a double Tutar, with no logic or validation.
 */
namespace Model
{
    public class Odeme_Yontemi
    {
        public int BankaId { get; set; }
        public double Tutar { get; set; }
    }
}
