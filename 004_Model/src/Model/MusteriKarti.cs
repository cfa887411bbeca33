/*
 * Links a Kodu string and its Id to an int CariId.
 */
using FastMember;

namespace Model
{
    public class MusteriKarti
    {
        #region Objem
        public int Id { get; set; }
        public string Kodu { get; set; }
        public int CariId { get; set; }      
        #endregion
    }
}
