namespace Ayarlar.Fonksiyon
{
    /// <summary>One column of a table: its T-SQL type text, identity flag and DEFAULT text.</summary>
    public class Tablo
    {
        public string TABLO_NAME { get; set; }
        public string KOLON_NAME { get; set; }
        public string KOLON_TYPE { get; set; }
        public bool IDENTITY { get; set; }
        public string VARSAYILAN { get; set; }
    }
}
