/*
 * Pairs each of the ST_, CH_ and KH_ BelgeId values with an Uzak_ counterpart; all six are plain
 * ints that default to 0.
 */
namespace Model
{
    public class VeriTransfer
    {
        #region Obje
        public int Id { get; set; }
        public int ST_BelgeId { get; set; }
        public int Uzak_ST_BelgeId { get; set; }
        public int CH_BelgeId { get; set; }
        public int Uzak_CH_BelgeId { get; set; }
        public int KH_BelgeId { get; set; }
        public int Uzak_KH_BelgeId { get; set; }
        #endregion
    }
}
