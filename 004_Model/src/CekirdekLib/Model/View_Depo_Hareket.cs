/*
 * One transfer header with its source and target depot names; Tarih is filled from the SevkTarihi
 * column by Get_Views_Depo_Hareket.
 */
using System;

namespace CekirdekLib.Model
{
    public class View_Depo_Hareket
    {
        public int Id { get; set; }
        public DateTime Tarih { get; set; }
        public string BelgeNo { get; set; }
        public string Aciklama { get; set; }
        public int KaynakDepoId { get; set; }
        public int HedefDepoId { get; set; }
        public string CikisDepo { get; set; }
        public string GirisDepo { get; set; }
    }
}
