/*
 * Header record with Stk_Id, DepoId, user, text fields, dates, ReceteAdi, three Ok strings, the
 * Ure_ quantity, Ure_Fire, unit and total cost values, and display names. Ure_ToplamMaliyet is
 * stored separately; nothing here multiplies Ure_BirimMaliyet by a quantity.
 */
using System;

namespace Model
{
    public class Uretim_Baslik
    {
        public int Id { get; set; }
        public int Stk_Id { get; set; }
        public int DepoId { get; set; }
        public int KullaniciId { get; set; }
        public string Izahat { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public DateTime Belge_Duzenleme_Tarihi { get; set; }
        public string Aciklama { get; set; }
        public string ReceteAdi { get; set; }
        public string Belge_Ok1 { get; set; }
        public string Belge_Ok2 { get; set; }
        public string Belge_Ok3 { get; set; }
        public double Ure_Miktar { get; set; }
        public double Ure_Fire { get; set; }
        public double Ure_BirimMaliyet { get; set; }
        public double Ure_ToplamMaliyet { get; set; }
        public string DepoAdi { get; set; }
        public string UretimCinsi { get; set; }
    }
}
