/*
 * Four-field holder: an Id, BirimCinsi as text, and two doubles, Carpan and BirimFiyati.
 */
namespace Model
{
    public class HalHammaliye
    {
        public int Id { get; set; }
        public string BirimCinsi { get; set; }
        public double Carpan { get; set; }
        public double BirimFiyati { get; set; }
    }
}
