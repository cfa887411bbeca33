/*
 * Talks to an SMS panel over HTTP by building XML request documents and posting them as a form
 * field. XmlUserInfo and SendSms each format an XML body, with every value passed through
 * SecurityElement.Escape. Each then hands the body and a target address to GetPostData, which
 * returns the raw response text. SendSms reads the credentials and the unicode and international
 * flags from application settings on every call, decoding the stored password with Uzantilar.Coz.
 * The static addresses can be replaced from an ini file through Ayarla before any request is made.
 */
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Windows.Forms;
using Teknik.Properties;

namespace Teknik.Controllers
{
    public class Sms
    {
        /// <summary>
        /// These fields are filled from settings on each SendSms call. XmlUserInfo does not use
        /// them and works from its own parameters instead.
        /// </summary>
        private string UserName = "";
        private string UserPass = "";
        private bool Union = false;
        private bool International = false;

        public static string UserInfoUrl = "https://panel.ankaratoplusms.net/xmlapi/userinfo ";
        public static string SendSmsUrl = "https://panel.ankaratoplusms.net/xmlapi/sendsms ";

        /// <summary>The panel's addresses from config_ts.ini [Sms] UserInfoUrl / SendSmsUrl; the literals stay when a key is empty.</summary>
        public static void Ayarla(CekirdekLib.CekirdekLib.IniFile Cfg)
        {
            // The type pattern also rejects null, so a missing or empty key leaves the current
            // address in place.
            if (Cfg.Oku("UserInfoUrl", "Sms") is string u && u != "") UserInfoUrl = u;
            if (Cfg.Oku("SendSmsUrl", "Sms") is string s && s != "") SendSmsUrl = s;
        }

        public string XmlUserInfo(string UserName, string UserPass)
        {
            string Xml = string.Format(@"
                        <?xml version=""1.0""?>
                        <INFO>
                        <authentication>
                        <username>{0}</username>
                        <password>{1}</password>
                        </authentication>
                        </INFO> ", SecurityElement.Escape(UserName), SecurityElement.Escape(UserPass));
            return GetPostData(UserInfoUrl, Xml);
        }
        public string SendSms(string Text, string Number, string Originator)
        {
            UserName = Settings.Default.SmsKullanici;
            UserPass = Uzantilar.Coz(Settings.Default.SmsSifre);
            Union = Settings.Default.Union;
            International = Settings.Default.Yurtdisi;

            // The placeholders are not in element order: {5} is the message text and {6} is the
            // single receiver. The unicode and international elements get "1" when their flag is
            // set and stay empty otherwise.
            string Xml = string.Format(@"
                        <?xml version=""1.0""?>
                        <SMS>
                        <authentication >
                        <username>{0}</username>
                        <password>{1}</password>
                        </authentication>
                        <message>
                        <originator>{2}</originator>
                        <text>{5}</text>
                        <unicode>{3}</unicode>
						<international>{4}</international>
                        </message>
                        <receivers>
                        <receiver>{6}</receiver>
                        </receivers>
                        </SMS> ", SecurityElement.Escape(UserName), SecurityElement.Escape(UserPass), SecurityElement.Escape(Originator), Union ? "1" : "", International ? "1" : "", SecurityElement.Escape(Text), SecurityElement.Escape(Number));

            return GetPostData(SendSmsUrl, Xml);
        }
        public string GetPostData(string Url, string Xml)
        {
            try
            {
                WebRequest Wr = WebRequest.Create(Url);
                Wr.Method = "POST";
                string Postdata;
                // The whole XML is URL-encoded into one XML field. The encoded result is plain
                // ASCII, so the UTF-8 byte count set as ContentLength matches its length.
                Postdata = "XML=" + WebUtility.UrlEncode(Xml);
                byte[] bytedata = Encoding.UTF8.GetBytes(Postdata);
                Wr.ContentType = "application/x-www-form-urlencoded";
                Wr.ContentLength = bytedata.Length;

                // The request stream is closed before GetResponse is called, which completes
                // sending the body.
                using (System.IO.Stream Stre = Wr.GetRequestStream())
                    Stre.Write(bytedata, 0, bytedata.Length);

                using (WebResponse Response = Wr.GetResponse())
                {
                    Console.WriteLine(((HttpWebResponse)Response).StatusDescription);
                    using (StreamReader Strm = new StreamReader(Response.GetResponseStream()))
                        return Strm.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // Any failure, including a network error or an HTTP error status raised by
                // GetResponse, is shown in a message box and turned into an empty string. Callers
                // therefore receive "" instead of an exception.
                System.Windows.Forms.MessageBox.Show(e.Message, "Hata!");
                return "";
            }
        }
    }
}
