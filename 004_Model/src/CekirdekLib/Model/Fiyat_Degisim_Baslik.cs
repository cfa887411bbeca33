/*
 * One row of F{0}_{1}_Fiyat_Degisim_Baslik, filled column for column by Get_Fiyat_Degisim_Baslik,
 * with no computed fields.
 */
using System;

namespace CekirdekLib.Model
{
    public class Fiyat_Degisim_Baslik
    {
        public int Id { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public string Aciklama { get; set; }
        public int KullaniciId { get; set; }
        public DateTime UygulananTarih { get; set; }
        public bool Durum { get; set; }
    }
}
