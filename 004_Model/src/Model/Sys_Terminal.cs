/*
 * Holds Terminal as a string and TermNo as an int side by side, along with Adi and an int Modul.
 */
using FastMember;

namespace Model
{
    public class Sys_Terminal
    {
        #region Obje
        public int Id { get; set; }
        public string Terminal { get; set; }
        public int TermNo { get; set; }
        public string Adi { get; set; }
        public int Modul { get; set; } 
        #endregion
    }
}
