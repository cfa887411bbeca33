/*
 * Calls the Trendyol marketplace API in two ways. Get_Kategori sends a plain GET to the category
 * endpoint and deserializes the JSON into the nested Kategori, Category and SubCategory classes.
 * Get_Trendyol_Api posts the target URL, filled in with the seller id, along with the
 * Base64-decoded key and secret and an optional JSON body to a relay, and returns the raw reply
 * text. Both log exceptions through the inherited Hata_Yaz and return null or an empty string.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using CekirdekLib;
using System.Windows.Forms;

namespace PzryeriLib
{
    public class Trendyol: CekirdekLib.CekirdekLib
    {

        /// <summary>
        /// The path is built from the executable's folder; Get_Trendyol_Api reads the seller id,
        /// key, secret and relay URL from this file's Pazaryeri section.
        /// </summary>
        public CekirdekLib.CekirdekLib.IniFile Cfg = new IniFile(Application.StartupPath + @"\config.ini");
        public static string url_kategori = "https://api.trendyol.com/sapigw/product-categories";
        /// <summary>
        /// Get_Trendyol_Api fills the {0} placeholder with the seller id through string.Format.
        /// </summary>
        public static string url_iadesevk = "https://api.trendyol.com/sapigw/suppliers/{0}/addresses";
        public static string url_siparis = "https://api.trendyol.com/sapigw/suppliers/{0}/orders";

        public Kategori Get_Kategori()
        {
            Kategori res = new Kategori();
            try
            {
                // The setting applies process-wide, so every later connection in the process also
                // uses TLS 1.2.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                var request = WebRequest.Create(url_kategori);
                WebResponse response = request.GetResponse();

                using (var sr = new StreamReader(response.GetResponseStream()))
                {
                    var kategori = sr.ReadToEnd();
                    res = JsonConvert.DeserializeObject<Kategori>(kategori);
                }
                
            }
            catch (Exception e)
            {
                Hata_Yaz(e.Message, e.ToString(), "PzryeriLib / Libary / Trendyol / Get_Kategori()");
                // Callers get null on any failure, including HTTP errors thrown by GetResponse,
                // and must check for it.
                res = null;
            }
            return res;
        }

        public class SubCategory
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("parentId")]
            public int ParentId { get; set; }

            /// <summary>
            /// Deeper levels stay untyped objects, so only two category levels map to these
            /// classes.
            /// </summary>
            [JsonProperty("subCategories")]
            public List<object> SubCategories { get; set; }
        }

        public class Category
        {
            [JsonProperty("id")]
            public int Id { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }

            [JsonProperty("subCategories")]
            public List<SubCategory> SubCategories { get; set; }
        }

        public class Kategori
        {
            [JsonProperty("categories")]
            public List<Category> Categories { get; set; }
        }

        public string Get_Trendyol_Api(string Url = "",string Json = "")
        {
            string SaticiId = Cfg.Oku("Trendyol_SaticiId", "Pazaryeri");
            string Key = Cfg.Oku("Trendyol_Api_Key", "Pazaryeri").Coz();
            string Secret = Cfg.Oku("Trendyol_Api_Screet", "Pazaryeri").Coz();
            // If the configured relay URL is empty, the built-in default address is used.
            string Relay = Cfg.Oku("Trendyol_Relay_Url", "Pazaryeri") is var r && r != "" ? r : "https://api-relay.example/trendyol_api.php";

            try
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                using (WebClient wc = new WebClient())
                {
                    wc.Encoding = UTF8Encoding.UTF8;
                    // Sends form fields to the relay, which receives the formatted target URL and
                    // the credentials rather than the API being called directly.
                    var istek_sonuc = wc.UploadValues(Relay, new NameValueCollection()
                {
                    { "url" , string.Format(Url,SaticiId) },
                    { "api_key", Key},
                    { "api_screet", Secret},
                    { "json",Json }
                }
                );
                    return Encoding.UTF8.GetString(istek_sonuc);
                }
            }
            catch (Exception e)
            {
                Hata_Yaz(e.Message, e.ToString(), "PzryeriLib / Libary / Trendyol / Get_Trendyol_Api()");
                // Returns an empty string on failure, so callers cannot tell a failed call from an
                // empty response body.
                return "";
            }
        }
    }
}
