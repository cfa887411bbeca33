/*
 * Row pairing an Ilce string and its Id with an int IlId.
 */
namespace Model
{
    public class Ilceler
    {
        #region Verilerim
        public int Id { get; set; }
        public int IlId { get; set; }
        public string Ilce { get; set; } 
        #endregion
    }
}
