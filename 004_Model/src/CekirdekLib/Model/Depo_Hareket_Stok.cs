/*
 * One transfer document summarised over its lines by Get_DepoHareketStok: Id is the header, HrktId
 * and Stk_Id are the smallest line and stock ids, and Miktar is the summed quantity.
 */
using System;

namespace CekirdekLib.Model
{
    public class Depo_Hareket_Stok
    {
        public int Id { get; set; }
        public int HrktId { get; set; }
        public DateTime Tarih { get; set; }
        public string BelgeNo { get; set; }
        public int KaynakDepoId { get; set; }
        public int HedefDepoId { get; set; }
        public string CikisDepo { get; set; }
        public string GirisDepo { get; set; }
        public double Miktar { get; set; }
        public int Stk_Id { get; set; }
        public string Aciklama { get; set; }
    }
}
