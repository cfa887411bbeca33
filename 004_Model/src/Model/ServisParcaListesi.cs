/*
 * Row that rebuilds Aciklama whenever ParcaId, Marka, Model or Kodu is set, using the current
 * values of all of them. The rebuild happens only while ParcaId is positive; when ParcaId is 0 or
 * less, Aciklama keeps whatever was assigned directly. Assigning ParcaId last therefore builds the
 * text once from the values already present.
 */
using CekirdekLib;
using System;

namespace Model
{
    public class ServisParcaListesi
    {
        private int parcaid ;
        private string marka;
        private string model;
        private string kodu;

        #region Obje
        public int Id { get; set; }
        public int ParcaId
        {
            get { return parcaid; }
            set
            {
                parcaid = value;
                AciklamaGetir();
            }
        }
        public string Aciklama { get; set; }
        public string Kontrol { get; set; }
        public string Yil { get; set; }
        public string SeriNo { get; set; }
        public double Miktar { get; set; }
        public DateTime BakimTarihi { get; set; }
        public int BelgeId { get; set; }
        public string Marka
        {
            get { return marka; }
            set
            {
                marka = value;
                AciklamaGetir();
            }
        }
        public string Model
        {
            get { return model; }
            set { model = value; AciklamaGetir(); }
        }
        public string Kodu
        {
            get { return kodu; }
            set { kodu = value; AciklamaGetir(); }
        } 
        #endregion

        /// <summary>
        /// Joins the result of Marka.Bosluk(Model), then Model, then Kodu in parentheses; for
        /// example, Model "A1" and Kodu "K7" make the text end with "A1 ( K7 )". A direct Aciklama
        /// assignment is overwritten by the next rebuild.
        /// </summary>
        private void AciklamaGetir()
        {
            if(ParcaId>0)
                Aciklama = Marka.Bosluk(Model) + Model + " ( " + Kodu + " )";
        }
    }
}
