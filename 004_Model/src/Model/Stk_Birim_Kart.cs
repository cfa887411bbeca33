/*
 * Plain holder with no logic, keyed by Id and Stk_Id. It holds BirimAdi, a double BirimCarpan,
 * Barkod, PluNo and KisayolKodu/KisayolAdi. It also has three SatisFiyati doubles, each with its
 * own int Sf1_ to Sf3_ParaBirimi, plus a KdvDahil flag and FiyatDegisimTarihi. Unlike in Stoklar,
 * StkAdiEki has no initial value here and starts as null.
 */
using System;

namespace Model
{
    public class Stk_Birim_Kart
    {
        public int Id { get; set; }
        public int Stk_Id { get; set; }
        public string BirimAdi { get; set; }
        public double BirimCarpan { get; set; }
        public string Barkod { get; set; }
        public string PluNo { get; set; }
        public string KisayolKodu { get; set; }
        public string KisayolAdi { get; set; }
        public double SatisFiyati1 { get; set; }
        public double SatisFiyati2 { get; set; }
        public double SatisFiyati3 { get; set; }
        public bool KdvDahil { get; set; }
        public DateTime FiyatDegisimTarihi { get; set; }
        public string Brkd_Tipi { get; set; }
        public double Sf2_KdvOrani { get; set; }
        public string StkAdiEki { get; set; }
        public int Sf1_ParaBirimi { get; set; }
        public int Sf2_ParaBirimi { get; set; }
        public int Sf3_ParaBirimi { get; set; }
        public double Agirlik { get; set; }
    }
}
