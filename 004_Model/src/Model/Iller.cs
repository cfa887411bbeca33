/*
 * Id and Il string pair with no behavior.
 */
namespace Model
{
    public class Iller
    {
        #region Verilerim
        public int Id { get; set; }
        public string Il { get; set; } 
        #endregion
    }
}
