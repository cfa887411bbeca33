/*
 * Row with Id, KategoriId, UstKategoriId, Adi and a Pazaryeri string, with no logic.
 */
namespace Model
{
    public class PazaryeriKategori
    {
        #region Model
        public int Id { get; set; }
        public int KategoriId { get; set; }
        public int UstKategoriId { get; set; }
        public string Adi { get; set; }
        public string Pazaryeri { get; set; }
        #endregion
    }
}
