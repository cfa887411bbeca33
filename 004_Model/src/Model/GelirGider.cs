/*
 * Id and Adi string pair with no behavior.
 */
namespace Model
{
    public class GelirGider
    {
        #region Obje
        public int Id { get; set; }
        public string Adi { get; set; }
        #endregion
    }
}
