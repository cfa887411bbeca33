// Stand-in for the remote services the code calls: the SMS panel XML API (userinfo, sendsms), the
// marketplace category API and its relay (trendyol_api.php), and the e-mail gateway (eposta.php).
// One HTTP server on 127.0.0.1; routes by path ending; keeps what it is sent in <dataFolder>/*.jsonl,
// readable back through GET /_log/<name>. Accounts: <dataFolder>/credentials.txt, lines
// "sms <user> <password>" and "trendyol <api_key> <api_secret>". The category tree is
// <dataFolder>/categories.json; without it the category API answers 503.
// Usage: HttpApis <port> <dataFolder>
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

static class Program
{
    static string klasor;
    static readonly JsonSerializerOptions js = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    static void Main(string[] args)
    {
        if (args.Length < 2) { Console.Error.WriteLine("Usage: HttpApis <port> <dataFolder>"); Environment.Exit(2); }
        klasor = Path.GetFullPath(args[1]);
        Directory.CreateDirectory(klasor);
        var http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
        http.Start();
        Console.WriteLine("HttpApis listening on 127.0.0.1:" + args[0] + ", data " + klasor);
        while (true)
        {
            var c = http.GetContext();
            try { Isle(c); }
            catch (Exception e) { Cevap(c, 500, "text/plain", e.Message); }
        }
    }

    static void Isle(HttpListenerContext c)
    {
        string yol = c.Request.Url.AbsolutePath, govde;
        using (var sr = new StreamReader(c.Request.InputStream, Encoding.UTF8)) govde = sr.ReadToEnd();
        if (yol.StartsWith("/_log/") && c.Request.HttpMethod == "GET")
        {
            var f = Path.Combine(klasor, Path.GetFileName(yol.Substring(6)));
            if (File.Exists(f)) Cevap(c, 200, "text/plain", File.ReadAllText(f)); else Cevap(c, 404, "text/plain", "yok");
        }
        else if (yol.EndsWith("/xmlapi/userinfo")) SmsPanel(c, govde, false);
        else if (yol.EndsWith("/xmlapi/sendsms")) SmsPanel(c, govde, true);
        else if (yol.EndsWith("/product-categories") && c.Request.HttpMethod == "GET")
        {
            var f = Path.Combine(klasor, "categories.json");
            if (File.Exists(f)) Cevap(c, 200, "application/json", File.ReadAllText(f)); else Cevap(c, 503, "text/plain", "Kategori servisi yok");
        }
        else if (yol.EndsWith("/trendyol_api.php")) Relay(c, HttpUtility.ParseQueryString(govde));
        else if (yol.EndsWith("/eposta.php")) Eposta(c, HttpUtility.ParseQueryString(govde));
        else Cevap(c, 404, "text/plain", "Bulunamadı: " + yol);
    }

    // Body is the form field "XML=<?xml …?><INFO|SMS>…", read as a form is (url-decoded, split at &).
    // Answers <INFO>/<SMS> with <status>OK</status> (+ username, sent / message_id, receivers)
    // or <status>ERROR</status><message>…</message>.
    static void SmsPanel(HttpListenerContext c, string govde, bool gonder)
    {
        string kok = gonder ? "SMS" : "INFO", x = HttpUtility.ParseQueryString(govde.TrimStart())["XML"] ?? "";
        var d = new XmlDocument();
        try { d.LoadXml(x.Trim()); }
        catch { Cevap(c, 200, "text/xml", Xml(kok, "ERROR", "<message>XML okunamadı</message>")); return; }
        string Al(string p) => d.SelectSingleNode(p)?.InnerText.Trim() ?? "";
        string kul = Al("//authentication/username"), sifre = Al("//authentication/password");
        if (kul == "" || sifre == "" || !Hesap("sms", kul, sifre)) { Cevap(c, 200, "text/xml", Xml(kok, "ERROR", "<message>Kullanıcı adı veya şifre hatalı</message>")); return; }
        var log = Path.Combine(klasor, "sms.jsonl");
        var satirlar = File.Exists(log) ? File.ReadAllLines(log).Where(s => s.Trim() != "").ToList() : new System.Collections.Generic.List<string>();
        if (!gonder)
        {
            int adet = satirlar.Count(s => JsonNode.Parse(s)?["username"]?.GetValue<string>() == kul);
            Cevap(c, 200, "text/xml", Xml(kok, "OK", "<username>" + SecurityElement.Escape(kul) + "</username><sent>" + adet + "</sent>"));
            return;
        }
        var alicilar = d.SelectNodes("//receivers/receiver").Cast<XmlNode>().Select(n => n.InnerText.Trim()).Where(s => s != "").ToArray();
        string metin = Al("//message/text");
        if (metin == "" || alicilar.Length == 0) { Cevap(c, 200, "text/xml", Xml(kok, "ERROR", "<message>" + (metin == "" ? "Mesaj metni boş" : "Alıcı yok") + "</message>")); return; }
        int id = satirlar.Count + 1;
        // Nothing is sent to the receivers as the SMS panel would send it. The request is only
        // appended to sms.jsonl, and its message_id is the number of non-blank lines already in
        // that log plus one, counted over all users.
        Kaydet("sms.jsonl", new JsonObject { ["id"] = id, ["time"] = DateTime.Now.ToString("s"), ["username"] = kul, ["originator"] = Al("//message/originator"), ["text"] = metin, ["unicode"] = Al("//message/unicode"), ["international"] = Al("//message/international"), ["receivers"] = new JsonArray(alicilar.Select(a => (JsonNode)a).ToArray()) });
        Cevap(c, 200, "text/xml", Xml(kok, "OK", "<message_id>" + id + "</message_id><receivers>" + alicilar.Length + "</receivers>"));
    }

    static string Xml(string kok, string durum, string ic) => "<?xml version=\"1.0\" encoding=\"UTF-8\"?><" + kok + "><status>" + durum + "</status>" + ic + "</" + kok + ">";

    // Form fields url, api_key, api_screet, json. Wrong credentials: 401 as the marketplace answers;
    // else 200 with the target url, its path, the seller id in it and the posted json.
    static void Relay(HttpListenerContext c, NameValueCollection f)
    {
        string url = f["url"] ?? "", key = f["api_key"] ?? "", json = f["json"] ?? "";
        bool gecerli = Uri.TryCreate(url, UriKind.Absolute, out Uri u);
        int durum = !Hesap("trendyol", key, f["api_screet"] ?? "") ? 401 : gecerli ? 200 : 400;
        Kaydet("relay.jsonl", new JsonObject { ["time"] = DateTime.Now.ToString("s"), ["url"] = url, ["api_key"] = key, ["json"] = json, ["status"] = durum });
        if (durum != 200) { Cevap(c, durum, "application/json", JsonSerializer.Serialize(new { status = durum, error = durum == 401 ? "Unauthorized" : "Bad Request" }, js)); return; }
        JsonNode gelen = null;
        try { gelen = json.Trim() == "" ? null : JsonNode.Parse(json); } catch { gelen = json; }
        // The call is never passed on to the marketplace at the given url. The answer only echoes
        // what was posted, with the seller id taken from a /suppliers/<digits> path segment, or
        // null when there is none.
        var m = Regex.Match(u.AbsolutePath, @"/suppliers/(\d+)");
        var o = new JsonObject { ["url"] = url, ["path"] = u.AbsolutePath, ["supplierId"] = m.Success ? long.Parse(m.Groups[1].Value) : null, ["json"] = gelen };
        Cevap(c, 200, "application/json", o.ToJsonString(js));
    }

    // Form fields api_key, dosyaadi, icerik (base64 PDF), eposta, musteri, firma, faturano, tarih, tutar.
    // The code shows the answer text to the user.
    static void Eposta(HttpListenerContext c, NameValueCollection f)
    {
        string adres = f["eposta"] ?? "", icerik = f["icerik"] ?? "";
        bool b64 = icerik != "" && Convert.TryFromBase64String(icerik, new byte[icerik.Length], out _);
        if (!adres.Contains("@") || !b64) { Cevap(c, 200, "text/plain", "E-posta gönderilemedi: " + (!adres.Contains("@") ? "geçersiz adres" : "ek dosya okunamadı")); return; }
        // No mail goes out, where the gateway would deliver the message with its PDF attachment.
        // Here every non-null form field is written to mail.jsonl and the success text is
        // returned.
        var o = new JsonObject { ["time"] = DateTime.Now.ToString("s") };
        foreach (string k in f.AllKeys) if (k != null) o[k] = f[k];
        Kaydet("mail.jsonl", o);
        Cevap(c, 200, "text/plain", "E-posta gönderildi: " + adres + " (" + f["faturano"] + ", " + f["dosyaadi"] + ")");
    }

    static bool Hesap(string servis, string kul, string sifre)
    {
        var f = Path.Combine(klasor, "credentials.txt");
        return File.Exists(f) && File.ReadAllLines(f).Select(s => s.Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            .Any(p => p.Length == 3 && p[0] == servis && p[1] == kul && p[2] == sifre);
    }

    static void Kaydet(string ad, JsonObject o) => File.AppendAllText(Path.Combine(klasor, ad), o.ToJsonString(js) + "\n");

    static void Cevap(HttpListenerContext c, int kod, string tur, string metin)
    {
        var b = Encoding.UTF8.GetBytes(metin);
        c.Response.StatusCode = kod;
        c.Response.ContentType = tur + "; charset=utf-8";
        c.Response.ContentLength64 = b.Length;
        c.Response.OutputStream.Write(b, 0, b.Length);
        c.Response.Close();
    }
}
