/*
 * Holds Id, BirimId and KunyeId as ints, with one double SatisFiyati.
 */
namespace Model
{
    public class StokHalKunyeFiyati
    {
        public int Id { get; set; }
        public int BirimId { get; set; }
        public int KunyeId { get; set; }
        public double SatisFiyati { get; set; }
    }
}
