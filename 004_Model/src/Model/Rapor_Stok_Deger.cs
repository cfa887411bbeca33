/*
 * Report row describing a stock item in full: identifiers, barcode, purchase, cost and sale prices
 * with KDV rates, unit data, Ok strings, dates, status, an image and movement figures. Nothing is
 * computed or validated here.
 */
using System;
using System.Drawing;

namespace Model
{
    public class Rapor_Stok_Deger
    {
        public int Id { get; set; }
        public int Stk_Id { get; set; }
        public int Dept_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Stk_Adi { get; set; }
        public string Barkod { get; set; }
        public string Brkd_Tipi { get; set; }
        public double AlisFiyati { get; set; }
        public double AlisKdvOrani { get; set; }
        public double Maliyet { get; set; }
        public double SatisFiyati1 { get; set; }
        public double KdvOrani { get; set; }
        /// <summary>
        /// Stored next to KdvOrani. This class never uses it to adjust SatisFiyati1.
        /// </summary>
        public bool KdvDahil { get; set; }
        public double SatisFiyati2 { get; set; }
        public double Sf2_KdvOrani { get; set; }
        public string BirimAdi { get; set; }
        public double BirimCarpan { get; set; }
        public string PluNo { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        public DateTime FiyatDegisimTarihi { get; set; }
        public DateTime KayitTarihi { get; set; }
        public DateTime DuzenlemeTarihi { get; set; }
        public int KullaniciId { get; set; }
        public string Stk_Tipi { get; set; }
        public bool Stk_Durum { get; set; }
        /// <summary>
        /// Keeps the assigned Image reference and does not copy or dispose it.
        /// </summary>
        public Image Stk_Resim { get; set; }
        public double Indirim { get; set; }
        /// <summary>
        /// Giren, Cikan and Kalan are independent, so Kalan is not kept equal to Giren minus Cikan.
        /// The three Toplam fields below are likewise not derived from the prices.
        /// </summary>
        public double Giren { get; set; }
        public double Cikan { get; set; }
        public double Kalan { get; set; }
        public double AlisToplam { get; set; }
        public double MaliyetToplam { get; set; }
        public double SatisToplam { get; set; }
    }
}
