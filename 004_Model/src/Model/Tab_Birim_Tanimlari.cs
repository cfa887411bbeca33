/*
 * Holds Id, BirimAdi, Kodu, a KdvDahil flag and a double Carpan, with no logic.
 */
namespace Model
{
    public class Tab_Birim_Tanimlari
    {
        public int Id { get; set; }
        public string BirimAdi { get; set; }
        public bool KdvDahil { get; set; }
        public double Carpan { get; set; }
        public string Kodu { get; set; }
    }
}
