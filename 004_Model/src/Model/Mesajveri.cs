/*
 * Four string properties, TerminalId, Kodu, Data and Ok, with no logic.
 */
namespace Model
{
    public class Mesajveri
    {
        public string TerminalId { get; set; }
        public string Kodu { get; set; }
        public string Data { get; set; }
        public string Ok { get; set; }
    }
}
