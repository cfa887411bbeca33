using System;
using System.Globalization;
using CekirdekLib;

namespace ArkaOfisVeriTransfer
{
    public static class Uzanti
    {
        /// <summary>
        /// Values that cannot be converted fall back to -1 unless another default is given.
        /// </summary>
        public static int ObjectToInt(this object veri, int varsayilan = -1) => Uzantilar.ObjectToInt(veri, varsayilan);
        public static string SqlStringFormat(this string dt) => Uzantilar.SqlStringFormat(dt);
        public static string SqlDecimalFormat(this double dt, int ondalik = -1) => Uzantilar.SqlDecimalFormat(dt, ondalik);
        /// <summary>
        /// Uses the culture's general date format. For example, "tr-TR" gives day-first dates, and
        /// an unknown culture name throws.
        /// </summary>
        public static string SqlTarihFormat(this DateTime dt, string kultur) => Convert.ToString(dt, CultureInfo.CreateSpecificCulture(kultur));
    }
}
