/*
 * Mutable row record with one settable property per column and no logic, so nothing here checks or
 * links its values. Quantities, prices, costs and Kur are double, while Kdv_Oran is an int and
 * Iskonto_Oran a string, so callers parse or format discount rates themselves. Evrak_ and Ana_
 * variants sit side by side for Birim, Miktar and Fiyat, and any conversion between them happens
 * outside this type.
 */
using System;

namespace Model
{
    public class BARKOPOS_Hareketler
    {
        #region Obje
        public int Id { get; set; }
        public int Evrak_Id { get; set; }
        public int Urun_Id { get; set; }
        public int Evrak_Birim_Id { get; set; }
        public int Ana_Birim_Id { get; set; }
        public double Evrak_Miktar { get; set; }
        public double Ana_Miktar { get; set; }
        public int Depo_Id { get; set; }
        public double Ana_Fiyat { get; set; }
        public double Orj_Fiyat { get; set; }
        public double Orj_Maliyet { get; set; }
        public int Kdv_Oran { get; set; }
        public double Kdv_Tutar { get; set; }
        public double Iskonto_Tutar { get; set; }
        public int Sube_Id { get; set; }
        public int Plasiyer_Id { get; set; }
        public string Barkod { get; set; }
        public string StokKodu { get; set; }
        /// <summary>
        /// Defaults to DateTime.MinValue if never assigned.
        /// </summary>
        public DateTime Tarih { get; set; }
        public double Kur { get; set; }
        public int Doviz_Cinsi_Id { get; set; }
        public int Recete_Id { get; set; }
        public double Orj_Fiyat_VergiDahil { get; set; }
        public double Ana_Fiyat_VergiDahil { get; set; }
        public string Satir_Aciklama { get; set; }
        public string Satir_Isim { get; set; }
        public int SorumlulukMerkezi_Id { get; set; }
        public int Beden_Id { get; set; }
        public double Fifo_Maliyet { get; set; }
        public double Lifo_Maliyet { get; set; }
        public double Ortalama_Maliyet { get; set; }
        /// <summary>
        /// Stored as a string, unlike the int *_Id columns in this class.
        /// </summary>
        public string Fifo_Evrak_Id { get; set; }
        public string Iskonto_Oran { get; set; }
        public string KDV_Muafiyet_Kodu { get; set; }
        public bool IskontoKDVDahil { get; set; }
        public double Karsilanan_Miktar { get; set; } 
        #endregion
    }
}
