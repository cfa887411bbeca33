/*
 * Record with a Gonderildi flag that defaults to false, plus CariId, MesajTarihi, KullaniciId and
 * the Mesaj text.
 */
using System;

namespace Model
{
    public class ServisGidenMesajlar
    {
        #region Obje
        public int Id { get; set; }
        public int CariId { get; set; }
        public bool Gonderildi { get; set; }
        public DateTime MesajTarihi { get; set; }
        public int KullaniciId { get; set; }
        public string Mesaj { get; set; }
        #endregion
    }
}
