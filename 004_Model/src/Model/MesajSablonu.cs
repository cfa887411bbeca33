/*
 * Three-field holder: an Id, a SablonAdi and the Sablon text itself.
 */
namespace Model
{
    public class MesajSablonu
    {
        public int Id { get; set; }
        public string SablonAdi { get; set; }
        public string Sablon { get; set; }
    }
}
