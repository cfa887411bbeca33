
/*
 * One stock movement line as read by Get_Stok_Hareket. Most fields mirror columns of
 * F{0}_{1}_Stok_Hareket. KdvDahil, Personel_Adi, SatisFiyati1, Ok1 to Ok4 and KunyeNo are filled
 * from lookups into the header, personnel, unit, stock card and Hal_Kunye_Hareket tables, and
 * EtiketAdet is not read from the database.
 */
namespace CekirdekLib.Model
{
    public class Tab_Stok_Hareket
    {
        public int Sira { get; set; }
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int Stk_Id { get; set; }
        public string Stk_Kodu { get; set; }
        public string Barkod { get; set; }
        public string Stk_Adi { get; set; }
        public double Miktar { get; set; }
        public string BirimAdi { get; set; }
        public double KdvOrani { get; set; }
        public double Isk1 { get; set; }
        public double Isk2 { get; set; }
        public double Isk3 { get; set; }
        public double Isk4 { get; set; }
        public double BirimFiyati { get; set; }
        public double Tutar { get; set; }
        public double Belge_Maliyet { get; set; }
        public double Alt_Isk { get; set; }
        public double Kdv_Haric_Birim_Fiyati { get; set; }
        public int DepoId { get; set; }
        public int BirimId { get; set; }
        public double Birim_Miktar { get; set; }
        public int Personel_Id { get; set; }
        public double KdvTevkifOrani { get; set; }
        public string Personel_Adi { get; set; }
        public double SatisFiyati1 { get; set; }
        /// <summary>
        /// Copied from the owning header through BelgeId, so all lines of one document carry the
        /// same value.
        /// </summary>
        public bool KdvDahil { get; set; }
        public double DovizTutar { get; set; }
        public double DovizBirimFiyati { get; set; }
        public string Not1 { get; set; }
        public string Not2 { get; set; }
        public string Not3 { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
        public string KdvMuafiyetKodu { get; set; }
        public string KdvMuafiyetAciklama { get; set; }
        public int KunyeId { get; set; }
        /// <summary>
        /// Looked up by KunyeId, unlike AlinanKunyeNo, which is a column of the line itself.
        /// </summary>
        public string KunyeNo { get; set; }
        public string AlinanKunyeNo { get; set; }
        public double HammaliyeBirimFiyati { get; set; }
        public int HammaliyeId { get; set; }
        public double HammaliyeMiktar { get; set; }
        public double HammaliyeTutar { get; set; }
        /// <summary>
        /// Set to an empty string by Get_Stok_Hareket; nothing there reads it from the query.
        /// </summary>
        public string EtiketAdet { get; set; }
    }
}
