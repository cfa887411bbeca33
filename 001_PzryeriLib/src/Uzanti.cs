/*
 * Converts strings to and from Base64 through ASCII bytes; Trendyol uses Coz to read stored
 * credentials.
 */
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Net.Sockets;
using System.Text;

namespace PzryeriLib
{
    public static class Uzanti
    { 
        public static string Sifrele(this string veri)
        {
            // Characters outside ASCII become '?', so they do not survive a round trip.
            byte[] encbuff = System.Text.Encoding.ASCII.GetBytes(veri);
            return System.Convert.ToBase64String(encbuff);
        }

        public static string Coz(this string veri)
        {
            // Input that is not valid Base64 makes FromBase64String throw a FormatException.
            byte[] decbuff = System.Convert.FromBase64String(veri);
            return System.Text.Encoding.ASCII.GetString(decbuff);
        }
    }
}
