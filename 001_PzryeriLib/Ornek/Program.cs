// Example for PzryeriLib: reads the marketplace category tree and calls one API path through the relay
// with the credentials kept (Sifrele'd) in config.ini beside this program.
// Usage: Ornek <baseUrl> [api_key api_secret [satici_id]]   (given credentials are stored first)
using System;
using PzryeriLib;

static class Program
{
    static void Main(string[] args)
    {
        if (args.Length < 1) { Console.Error.WriteLine("Kullanım: Ornek <baseUrl> [api_key api_secret [satici_id]]"); Environment.Exit(2); }
        string taban = args[0].TrimEnd('/');
        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Temp"));
        var t = new Trendyol();
        t.Cfg.Yaz("Trendyol_Relay_Url", taban + "/trendyol_api.php", "Pazaryeri");
        if (args.Length >= 3)
        {
            t.Cfg.Yaz("Trendyol_Api_Key", args[1].Sifrele(), "Pazaryeri");
            t.Cfg.Yaz("Trendyol_Api_Screet", args[2].Sifrele(), "Pazaryeri");
            if (args.Length >= 4) t.Cfg.Yaz("Trendyol_SaticiId", args[3], "Pazaryeri");
        }
        Trendyol.url_kategori = taban + "/sapigw/product-categories";
        var k = t.Get_Kategori();
        Console.WriteLine(k == null ? "Kategoriler okunamadı (Temp\\ERR_*.txt)" : "Kategoriler:");
        foreach (var c in k?.Categories ?? new System.Collections.Generic.List<Trendyol.Category>())
        {
            Console.WriteLine(c.Id + " " + c.Name);
            foreach (var s in c.SubCategories ?? new System.Collections.Generic.List<Trendyol.SubCategory>()) Console.WriteLine("  " + s.Id + " " + s.Name);
        }
        string cevap = t.Get_Trendyol_Api(Trendyol.url_siparis, "{\"status\":\"Created\"}");
        Console.WriteLine("Api (" + string.Format(Trendyol.url_siparis, t.Cfg.Oku("Trendyol_SaticiId", "Pazaryeri")) + "): " + (cevap == "" ? "cevap yok (Temp\\ERR_*.txt)" : cevap));
    }
}
