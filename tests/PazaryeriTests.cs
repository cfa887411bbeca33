/*
 * Tests for the Trendyol class of PzryeriLib against a local HTTP server: the category tree, the
 * relay call carrying the stored credentials, and error handling. Before each test, the
 * constructor seeds the server's credentials file and writes the relay URL, seller id, and
 * encrypted key and secret to the Pazaryeri config section. Hatalar reads today's error log so a
 * test can check what a failing call wrote.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using PzryeriLib;
using Xunit;

namespace Tests
{
    /// <summary>PzryeriLib against the HttpApis stand-in that tests/run.sh starts (HTTPSTUB_PORT, HTTPSTUB_DATA).</summary>
    public class PazaryeriTests
    {
        /// <summary>
        /// Base address of the local HTTP server, from HTTPSTUB_PORT or else port 8099.
        /// </summary>
        static readonly string Taban = "http://127.0.0.1:" + (Environment.GetEnvironmentVariable("HTTPSTUB_PORT") ?? "8099");
        readonly Trendyol t = new Trendyol();

        public PazaryeriTests()
        {
            string veri = Environment.GetEnvironmentVariable("HTTPSTUB_DATA") ?? Path.GetTempPath(), hesap = Path.Combine(veri, "credentials.txt");
            Directory.CreateDirectory(veri);
            // The credential line is appended only when missing, so repeated constructor runs
            // don't pile up duplicates.
            if (!File.Exists(hesap) || !File.ReadAllLines(hesap).Contains("trendyol ty-key ty-secret")) File.AppendAllText(hesap, "\ntrendyol ty-key ty-secret\n");
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Temp"));
            // xUnit makes a new instance per test, so these writes reset the config after the
            // failure test changes the secret.
            t.Cfg.Yaz("Trendyol_Relay_Url", Taban + "/trendyol_api.php", "Pazaryeri");
            t.Cfg.Yaz("Trendyol_SaticiId", "12345", "Pazaryeri");
            t.Cfg.Yaz("Trendyol_Api_Key", "ty-key".Sifrele(), "Pazaryeri");
            t.Cfg.Yaz("Trendyol_Api_Screet", "ty-secret".Sifrele(), "Pazaryeri");
            // url_kategori is static; this resets it for each test after the failure test points
            // it at a closed port.
            Trendyol.url_kategori = Taban + "/sapigw/product-categories";
        }

        /// <summary>
        /// Returns "" when no log file exists yet for today.
        /// </summary>
        static string Hatalar() { var f = Path.Combine(Application.StartupPath, "Temp", "ERR_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"); return File.Exists(f) ? File.ReadAllText(f) : ""; }

        [Fact]
        public void Get_Kategori_reads_the_category_tree()
        {
            // One parent with one child whose parentId names the parent.
            File.WriteAllText(Path.Combine(Environment.GetEnvironmentVariable("HTTPSTUB_DATA") ?? Path.GetTempPath(), "categories.json"),
                "{\"categories\":[{\"id\":403,\"name\":\"Elektronik\",\"subCategories\":[{\"id\":1051,\"name\":\"Telefon\",\"parentId\":403,\"subCategories\":[]}]}]}");
            var elektronik = t.Get_Kategori().Categories.Single();
            Assert.Equal((403, "Elektronik"), (elektronik.Id, elektronik.Name));
            Assert.Equal((1051, "Telefon", 403), elektronik.SubCategories.Select(s => (s.Id, s.Name, s.ParentId)).Single());
        }

        [Fact]
        public void Get_Trendyol_Api_posts_the_stored_credentials_and_seller_to_the_relay()
        {
            // The relay echoes the target URL built with seller id 12345, the id itself, and the
            // posted JSON.
            var cevap = JObject.Parse(t.Get_Trendyol_Api(Trendyol.url_siparis, "{\"status\":\"Created\"}"));
            Assert.Equal("https://api.trendyol.com/sapigw/suppliers/12345/orders", (string)cevap["url"]);
            Assert.Equal(12345, (long)cevap["supplierId"]);
            Assert.Equal("Created", (string)cevap["json"]["status"]);
            // The last line of the relay's log holds the key decrypted from config.
            var kayit = JObject.Parse(new WebClient().DownloadString(Taban + "/_log/relay.jsonl").Trim().Split('\n').Last());
            Assert.Equal("ty-key", (string)kayit["api_key"]);
        }

        [Fact]
        public void Failed_calls_return_null_or_empty_and_write_the_error_log()
        {
            // With the wrong secret, the relay answers 401.
            t.Cfg.Yaz("Trendyol_Api_Screet", "yanlis".Sifrele(), "Pazaryeri");
            // Length before the call, so only text added by this call is searched.
            int once = Hatalar().Length;
            Assert.Equal("", t.Get_Trendyol_Api(Trendyol.url_siparis));
            Assert.Contains("GET_TRENDYOL_API()", Hatalar().Substring(once));
            Assert.Contains("(401) Unauthorized", Hatalar().Substring(once));

            // Port 0 asks the OS for a free port; stopping the listener at once leaves nothing on
            // it, so the connection is refused.
            var s = new TcpListener(IPAddress.Loopback, 0);
            s.Start();
            int kapali = ((IPEndPoint)s.LocalEndpoint).Port;
            s.Stop();
            Trendyol.url_kategori = "http://127.0.0.1:" + kapali + "/sapigw/product-categories";
            once = Hatalar().Length;
            // Get_Kategori returns null when the request fails.
            Assert.Null(t.Get_Kategori());
            Assert.Contains("GET_KATEGORI()", Hatalar().Substring(once));
        }
    }
}
