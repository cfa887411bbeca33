/*
 * Wide stock row with no logic beyond one initial value. It has card fields from Id to RafOmru,
 * one unit's fields from BirimId to Agirlik, then KdvOrani, the _TL doubles, Eski_SatisFiyati1,
 * Giren, Cikan, Kalan, OrtakBarkod and HareketGormus. Only StkAdiEki is given an initial value;
 * every other property starts at its C# default (null, 0, false or DateTime.MinValue).
 */
using System;
using System.Drawing;

namespace Model
{
    public class Stoklar
    {
        public int Id { get; set; }
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public int Dept_Id { get; set; }
        public double AlisKdvOrani { get; set; }
        public double AlisFiyati { get; set; }
        public double Maliyet { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        public string Ok5 { get; set; }
        public string Ok6 { get; set; }
        public string Ok7 { get; set; }
        public string Ok8 { get; set; }
        public DateTime KayitTarihi { get; set; }
        public DateTime DuzenlemeTarihi { get; set; }
        public int KullaniciId { get; set; }
        public string Stk_Tipi { get; set; }
        public double Indirim { get; set; }
        public bool Durum { get; set; }
        /// <summary>
        /// This is a System.Drawing.Image, the type ObjectToImage returns, and it stays null unless
        /// set.
        /// </summary>
        public Image Stk_Resim { get; set; }
        public int Para_Birimi { get; set; }
        public int KritikSeviye { get; set; }
        public int AltSeviye { get; set; }
        public int DepoSeviye { get; set; }
        public bool SeriNo { get; set; }
        public bool Degersiz { get; set; }
        public int RafOmru { get; set; }
        /// <summary>
        /// From here to Agirlik the property names match those of Stk_Birim_Kart, except that
        /// KisayolKodu and KisayolAdi are absent, so the two classes line up by name for these
        /// values.
        /// </summary>
        public int BirimId { get; set; }
        public string BirimAdi { get; set; }
        public double BirimCarpan { get; set; }
        public string Barkod { get; set; }
        public string PluNo { get; set; }
        public double SatisFiyati1 { get; set; }
        public double SatisFiyati2 { get; set; }
        public double SatisFiyati3 { get; set; }
        public bool KdvDahil { get; set; }
        public DateTime FiyatDegisimTarihi { get; set; }
        public string Brkd_Tipi { get; set; }
        public double Sf2_KdvOrani { get; set; }
        public string StkAdiEki { get; set; } = ""; // NULL would blank the name in Get_Stok_Listesi
        public int Sf1_ParaBirimi { get; set; }
        public int Sf2_ParaBirimi { get; set; }
        public int Sf3_ParaBirimi { get; set; }
        public double Agirlik { get; set; }
        public double KdvOrani { get; set; }
        public double Af_TL { get; set; }
        public double Sf1_TL { get; set; }
        public double Sf2_TL { get; set; }
        public double Sf3_TL { get; set; }
        public double Eski_SatisFiyati1 { get; set; }
        /// <summary>
        /// Giren, Cikan and Kalan are set independently; nothing here computes Kalan from the other
        /// two.
        /// </summary>
        public double Giren { get; set; }
        public double Cikan { get; set; }
        public double Kalan { get; set; }
        public string OrtakBarkod { get; set; }
        public bool HareketGormus { get; set; }
    }
}
