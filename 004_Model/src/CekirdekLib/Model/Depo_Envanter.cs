/*
 * Holds one stock card's net quantity in one depot, as summed by Get_DepoEnvanter.
 */
namespace CekirdekLib.Model
{
    public class Depo_Envanter
    {
        public int Id { get; set; }
        public int DepoId { get; set; }
        public string Depo { get; set; }
        public double Envanter { get; set; }
    }
}
