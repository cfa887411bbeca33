/*
 * Plain data classes that carry POS rows between the POS database and the rest of the program,
 * with no behaviour of their own. Some are filled field by field in CekirdekLib, some by Dapper,
 * which matches result columns to property names and leaves properties without a matching column
 * at their defaults. ENPOS_URUNLERI_GONDER bundles the per-table lists, and ENPOS_BELGE holds a
 * receipt together with its transfer status and its line and payment lists.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// One list per POS table. ENPOS_SET_URUNLER fills POS_BIRIM and never assigns POS_VERGI, so
    /// that list stays null there.
    /// </summary>
    public class ENPOS_URUNLERI_GONDER
    {
        public List<ENPOS_Barkod> POS_BARKOD { get; set; }
        public List<ENPOS_Urunler> POS_URUN { get; set; }
        public List<ENPOS_Vergi> POS_VERGI { get; set; }
        public List<ENPOS_Birim> POS_BIRIM { get; set; }
        public List<ENPOS_UrunFiyat> POS_URUN_FIYAT { get; set; }
    }

    /// <summary>
    /// Its properties follow the POS_BARKOD columns that ENPOS_SQL_YAZ inserts under "barkod", plus
    /// an extra Flag property.
    /// </summary>
    public class ENPOS_Barkod
    {
        public string Barkod { get; set; }
        public int Birim_No { get; set; }
        public int Secim_Flags { get; set; }
        public int SERVERCOMPANYID { get; set; }
        public string Stok_Kodu { get; set; }
        public int Tart { get; set; }
        public DateTime Kayit_Tarihi { get; set; }
        public int Flag { get; set; }
    }

    /// <summary>
    /// Follows the column list of the POS_URUN insert. Gecerlilik, Ind_Oran, Puansiz and Promosuz
    /// are strings here, even though the insert fills them from numbers and 'False' literals.
    /// </summary>
    public class ENPOS_Urunler
    {
        public int URUNID { get; set; }
        public int PLUNO { get; set; }
        public string Stok_Kodu { get; set; }
        public int Tart { get; set; }
        public string Urun_Adi { get; set; }
        public int Dep_No { get; set; }
        public int SERVERCOMPANYID { get; set; }
        public string Birim { get; set; }
        public int Birim_No { get; set; }
        public DateTime Kayit_Tarihi { get; set; }
        public int Toptan_Dep { get; set; }
        public int Fiyat_No { get; set; }
        public string Gecerlilik { get; set; }
        public int Secim_Flags { get; set; }
        public string Ind_Oran { get; set; }
        public string Puansiz { get; set; }
        public string Promosuz { get; set; }
    }

    public class ENPOS_Vergi
    {
        public string Ad { get; set; }
        public int Dep_No { get; set; }
        public double Oran { get; set; }
    }

    /// <summary>
    /// ENPOS_SET_URUNLER numbers Birim_No from 1 in first-seen order and sets Alt_Birim_No to 0.
    /// The "birim" write uses Birim_No, Birim, Kayit_Tarihi and SERVERCOMPANYID, and always stores
    /// Alt_Birim as 'False'.
    /// </summary>
    public class ENPOS_Birim
    {
        public string Birim { get; set; }
        public int Alt_Birim { get; set; }
        public int Birim_No { get; set; }
        public DateTime Kayit_Tarihi { get; set; }
        public int Alt_Birim_No { get; set; }
        public int SERVERCOMPANYID { get; set; }
    }

    public class ENPOS_UrunFiyat
    {
        public int SERVERCOMPANYID { get; set; }
        public string Stok_Kodu { get; set; }
        public int URUNID { get; set; }
        public int Sube_No { get; set; }
        public int Birim_No { get; set; }
        public int Fiyat_No { get; set; }
        public double Fiyat { get; set; }
        public double Toptan_Fiyat { get; set; }
        public DateTime Kayit_Tarihi { get; set; }
    }

    /// <summary>
    /// Filled column by column in Get_ENPOS_KASALAR. LASTSIGNALFIXED has a value even for a
    /// register that never signalled, because the query replaces a null with one hour before now.
    /// </summary>
    public class ENPOS_KasaListesi
    {
        public int SERVERCASHREGISTERID { get; set; }
        public int CASHREGISTERNO { get; set; }
        public string DISPLAY { get; set; }
        public DateTime LASTSIGNALFIXED { get; set; }
        public string REGISTERCODE { get; set; }
        public int TYPE { get; set; }
        public int SERVERAFFILIATEID { get; set; }
        public string NAME { get; set; }
    }

    /// <summary>
    /// Grup_Sira and ID get the same value when the "kisayolgrup" write builds the rows, since both
    /// come from ROW_NUMBER over Id.
    /// </summary>
    public class ENPOS_ETIKET_GRUP
    {
        public string Grup_Adi { get; set; }
        public int Grup_Sira { get; set; }
        public int ID { get; set; }
    }

    /// <summary>
    /// Filled by Dapper from the GetENPOSHAREKET procedure, with amounts split between decimal and
    /// double properties.
    /// </summary>
    public class ENPOS_HAREKET
    {
        public long Stok_Id { get; set; }
        public decimal Miktar { get; set; }
        public double Fiyat { get; set; }
        public decimal Vergisiz { get; set; }
        public decimal Oran { get; set; }
        public decimal Vergi { get; set; }
        public decimal Tutar { get; set; }
        public string Stok_Kodu { get; set; }
        public string Aciklama { get; set; }
        public string Birim { get; set; }
        public decimal Indirim { get; set; }
        public int Iptal { get; set; }
        public string Barkod { get; set; }
        public string Urun_Adi { get; set; }
        public double Kdv { get; set; }
        public double Adet { get; set; }
        public double Ind_Miktar { get; set; }
        public DateTime Tarih { get; set; }
    }

    public class ENPOS_BELGE
    {
        public int Id { get; set; }
        /// <summary>
        /// Key for the transfer lookup in Get_ENPOS_BELGE, compared with
        /// Haberlesme_Aktarim.BelgeId.
        /// </summary>
        public string Belge_ID { get; set; }
        public DateTime Satis_Tarihi { get; set; }
        public int Kasa_Based { get; set; }
        public int Yat_No { get; set; }
        public string Kasiyer { get; set; }
        public string Sicil_No { get; set; }
        public decimal Toplam { get; set; }
        public int Alt_Firma_Based { get; set; }
        public int Iptal_Based { get; set; }
        public int Iade_Based { get; set; }
        public int Odeme_Yontem { get; set; }
        public int Fatura_Based { get; set; }
        public int Odm_Tip_Based { get; set; }
        public int Pusula_Based { get; set; }
        public string Aciklama { get; set; }
        public int Masa_Based { get; set; }

        /// <summary>
        /// Set after loading: the matched row's LocalBelgeId with Durum true, or -1 with Durum
        /// false when no transfer row exists.
        /// </summary>
        public int LocalBelgeId { get; set; }
        public bool Durum { get; set; }
        public int Iptal { get; set; }
        public DateTime Tarih { get; set; }
        public double CASHTOTAL { get; set; }
        public double CREDITTOTAL { get; set; }

        /// <summary>
        /// Not filled by the methods that load receipts, so these lists stay null until other code
        /// assigns them.
        /// </summary>
        public List<ENPOS_HAREKET> Hareketlerim { get; set; }
        public List<ENPOS_ODEME> Odemelerim { get; set; }
    }

    /// <summary>
    /// Holds one payment line of a receipt, with amounts as decimals and the order and method as
    /// long values.
    /// </summary>
    public class ENPOS_ODEME
    {
        public long Odm_Sira_No { get; set; }
        public decimal Aktarilan { get; set; }
        public decimal Tutar { get; set; }
        public decimal Aktarma { get; set; }
        public string ODM_TIP_ACIKLAMA { get; set; }
        public long Odm_Yontemi { get; set; }
    }
}
