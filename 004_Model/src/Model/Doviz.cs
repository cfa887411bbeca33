/*
 * Three identical classes, each with string satis and alis, grouped under DovizKuruRoot as USD,
 * EUR and GBP; because the rates are strings, callers must parse them.
 */
namespace Model
{
    public class EUR
    {
        public string satis { get; set; }
        public string alis { get; set; }
    }
    public class GBP
    {
        public string satis { get; set; }
        public string alis { get; set; }
    }

    public class USD
    {
        public string satis { get; set; }
        public string alis { get; set; }
    }

    public class DovizKuruRoot
    {
        public USD USD { get; set; }
        public EUR EUR { get; set; }
        public GBP GBP { get; set; }
    }
}
