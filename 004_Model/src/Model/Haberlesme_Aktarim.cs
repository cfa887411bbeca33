/*
 * Maps an int LocalBelgeId to a string BelgeId, with no logic.
 */
namespace Model
{
    public class Haberlesme_Aktarim
    {
        public int Id { get; set; }
        public int LocalBelgeId { get; set; }
        public string BelgeId { get; set; }
    }
}
