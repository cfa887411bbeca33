/*
 * Holds plain data classes, mostly auto-properties with no constructors, so each field starts at
 * its type's default until a caller assigns it. Four classes compute derived values in property
 * accessors. Fiyat_Degisim_Baslik rebuilds a status sentence when Durum is set.
 * Fiyat_Degisim_Hareket recomputes KarOrani whenever AlisFiyati, Maliyet, SatisFiyati1 or KdvOrani
 * is set. Tab_Haberlesme picks an online icon when SonSinyalZamani is set, and Evrak_Listesi
 * extracts part of a ';'-separated string when BankaAdi is read. These setters read other
 * properties as they are at that moment, so the order of assignment matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Model {
    #region Cari Evrak Akışı (Yeni)

    /// <summary>
    /// Like most classes here, it has no constructor or logic, so every property starts at 0, null
    /// or the default DateTime until assigned.
    /// </summary>
    public class Views_Cari_Evrak_Hareket {
        public int Id { get; set; }
        public int CariId { get; set; }
        public string Islem { get; set; }
        public string Aciklama { get; set; }
        public DateTime IslemTarihi { get; set; }
        public double Tutar { get; set; }
        public double EvTut { get; set; }
        public double KalEvTut { get; set; }
    }

    #endregion

    /// <summary>
    /// GirisFiyat and CikisFiyat are strings rather than doubles, so nothing here checks or
    /// converts their content.
    /// </summary>
    public class Sayim_Baslik {
        public int DepoId { get; set; }
        public string GirisFiyat { get; set; }
        public string CikisFiyat { get; set; }
        public string Aciklama { get; set; }
        public DateTime EnvanterTarihi { get; set; }
    }

    /// <summary>
    /// Plain doubles with no setter logic; unlike Fiyat_Degisim_Hareket, assigning these computes
    /// nothing.
    /// </summary>
    public class StokKartiFiyatHesapla {
        public double Kdv { get; set; }
        public double AlisFiyati { get; set; }
        public double Sf1 { get; set; }
        public double Sf2 { get; set; }
        public double Sf3 { get; set; }
    }

    #region Stok Kart Ekleme, Güncelleme

    public class Stk_List {
        public string Barkod { get; set; }
        public string Stk_Adi { get; set; }
        public double KdvOrani { get; set; }
        public double AlisFiyati { get; set; }
        public double SatisFiyati { get; set; }
        public double SK_SatisFiyati { get; set; }
        public string OzelKod { get; set; }
        public string OzelKod2 { get; set; }
        public string OzelKod3 { get; set; }
        public string OzelKod4 { get; set; }
    }
    #endregion

    public class Vt_Info {
        public int Id { get; set; }
        public string Versiyon { get; set; }
        public int ProjeId { get; set; }
    }

    public class Dokum_TekRapor {
        public string Islem { get; set; }
        public double Tutar { get; set; }
        public double Indirim { get; set; }
        public double Maliyet { get; set; }
        public double NetTutar { get; set; }
        public double Kar { get; set; }
        public string Aciklama { get; set; }
    }

    public class Stok_Protokol {
        public int Id { get; set; }
        public string GrupKodu { get; set; }
        public string Kodu { get; set; }
        public string Stok { get; set; }
        public string Turu { get; set; }
        public double Deger { get; set; }
        public DateTime ProBasTarihi { get; set; }
        public DateTime ProBitTarihi { get; set; }
        public int KullaniciId { get; set; }
        public DateTime KayitTarihi { get; set; }
        public int StokNo { get; set; }
    }

    #region Depo Hareketleri
    /// <summary>
    /// Ids (Stk_Id, BirimId) and display text (Stk_Adi, BirimAdi) sit side by side; nothing here
    /// keeps them matching, so changing an id does not update its name.
    /// </summary>
    public class Depo_Hareket {
        public int Id { get; set; }
        public int Stk_Id { get; set; }
        public int BirimId { get; set; }
        public string Stk_Adi { get; set; }
        public string Stk_Kodu { get; set; }
        public string Barkod { get; set; }
        public string BirimAdi { get; set; }
        public double BirimMiktar { get; set; }
        public double Miktar { get; set; }
        public int BelgeId { get; set; }
        public double BirimFiyati { get; set; }
        public double Tutar { get; set; }
        /// <summary>
        /// Starts false for every new instance and this class never changes it, so it stays false
        /// until a caller sets it.
        /// </summary>
        public bool Duzenlendi { get; set; } = false;
        public double Indirim { get; set; }
    }
    #endregion

    #region KDV

    /// <summary>
    /// Kdv, Matrah and KdvTutari are independent doubles; KdvTutari is not derived from the other
    /// two here, so whoever fills the row must keep all three consistent.
    /// </summary>
    public class KdvToplam {
        public double Kdv { get; set; }
        public double Matrah { get; set; }
        public double KdvTutari { get; set; }
        public string MuafiyetKodu { get; set; }
        public string MuafiyetAciklama { get; set; }
    }

    public class KdvMuafiyet {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Aciklama { get; set; }
        public bool Duzenle { get; set; }

    }

    #endregion

    #region Stok Maliyet Ekranı
    public class MaliyetTablo {
        public DateTime Tarih { get; set; }
        public string Islem { get; set; }
        public string GcKodu { get; set; }
        public double Miktar { get; set; }
        public double Maliyet { get; set; }
    }
    #endregion

    #region Depo Hareket Ekleme,Guncelleme
    public class Depo_Hareket_Baslik {
        public int Id { get; set; }
        public int KaynakDepoId { get; set; }
        public int HedefDepoId { get; set; }
        public string BelgeNo { get; set; }
        public DateTime SevkTarihi { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// Starts false and is not changed by anything in this class.
        /// </summary>
        public bool Duzenlendi { get; set; } = false;
    }
    #endregion

    #region Firma ve Dönem

    public class Sys_Firma {
        public int Id { get; set; }
        public string Firma_Kodu { get; set; }
        public string Firma_Adi { get; set; }
        public int AktifDonem { get; set; }
        public string Vergi_Dairesi { get; set; }
        public string Vergi_No { get; set; }
        public string Telefon { get; set; }
        public string Adresi { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        public string BinaNo { get; set; }
        public string PostaKodu { get; set; }
        public string Web { get; set; }
        public string Eposta { get; set; }
        public string Faks { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }

        public string DonemKodu { get; set; }
    }

    public class Sys_Donem {
        public int Id { get; set; }
        /// <summary>
        /// Unlike the other id fields in this file, FirmaId is int?, so a row can carry no firm at
        /// all; check HasValue before using it.
        /// </summary>
        public int? FirmaId { get; set; }
        public string DonemKodu { get; set; }
        public string DonemAdi { get; set; }
        public string Durum { get; set; }
    }

    #endregion

    #region Döviz Kuru

    public class Sys_Doviz_Kuru {
        public int Id { get; set; }
        public int Para_Birimi { get; set; }//Dövizin Id numarası
        public double Kur { get; set; }
        public DateTime Tarih { get; set; }

    }

    #endregion

    #region Stok Boyut
    public class Stok_Boyut {
        public int Id { get; set; }
        
        public string BoyutKodu { get; set; }
    
        public string BoyutAdi { get; set; }
    }
    #endregion

    #region Cari Kartı

    #region Cari kartını listelerken kullanılan model
    /// <summary>
    /// Resim and Bilgi are System.Drawing.Image objects, so this model depends on System.Drawing
    /// and holds images themselves, not paths or bytes.
    /// </summary>
    public class Cari_Kart {
        public int Id { get; set; }
        public string Kodu { get; set; }
        public string Adi { get; set; }
        public string Firma_Unvani { get; set; }
        public string Turu { get; set; }
        public string Adresi { get; set; }
        public string Vd { get; set; }
        public string Vn { get; set; }
        public string Telefon { get; set; }
        public string Fax { get; set; }
        public string Yetkili { get; set; }
        public string Mobil { get; set; }
        public System.Drawing.Image Resim { get; set; }
        public DateTime KayitTarihi { get; set; }
        public DateTime SonIslemTarihi { get; set; }
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Eposta { get; set; }
        public int Satis_Sekli { get; set; } //0: Nakit, 1:Kredi Karti, 2: Acik Hesap
        public int Iskonto { get; set; }
        public string Aciklama { get; set; }
        public bool Durum { get; set; }
        public string Il { get; set; }
        public string Ilce { get; set; }
        /// <summary>
        /// Bakiye, Borc and Alacak are separate stored values; this class computes none of them
        /// from the others.
        /// </summary>
        public double Bakiye { get; set; }
        public double Borc { get; set; }
        public double Alacak { get; set; }
        public double Limit { get; set; }
        public int Vade { get; set; }
        public string Para_Birim_Kodu { get; set; }
        public int Para_Birimi { get; set; }
        public string TcKimlik { get; set; }
        public bool EFatura { get; set; }
        public string EFaturaSenaryo { get; set; }
        public System.Drawing.Image Bilgi { get; set; }
        public bool Secildi { get; set; }
    }

    #endregion

    #region Cari Bakiyeleri

    /// <summary>
    /// Balances sit in fixed fields for three currencies; another currency needs new fields here
    /// rather than a new entry in a collection.
    /// </summary>
    public class Cari_Bakiye {
        public double TLBorc { get; set; }
        public double TLAlacak { get; set; }
        public double TLBakiye { get; set; }
        public double USDBorc { get; set; }
        public double USDAlacak { get; set; }
        public double USDBakiye { get; set; }
        public double EURBorc { get; set; }
        public double EURAlacak { get; set; }
        public double EURBakiye { get; set; }
    }

    #endregion

    #region Fiyat Anlaşması

    /// <summary>
    /// StokAdi and BirimAdi are stored beside StokId and BirimId; nothing here validates the ints
    /// or keeps the names in step with the ids.
    /// </summary>
    public class FiyatAnlasma {
        public int Id { get; set; }
        public DateTime ATarih { get; set; }
        public DateTime BTarih { get; set; }
        public int BirimId { get; set; }
        public int StokId { get; set; }
        public double Fiyat { get; set; }
        public string StokAdi { get; set; }
        public bool KdvDahil { get; set; }
        public int CariId { get; set; }
        public int Turu { get; set; }
        public int Para_Birimi { get; set; }
        public string BirimAdi { get; set; }
    }

    #endregion

    #region Fiyat Anlaşma Türü
    public class FiyatAnlasma_Turu {
        public int Id { get; set; }
        public string Adi { get; set; }
    }
    #endregion

    #region Cari Hareket
    public class Cari_Hareket {
        public int Id { get; set; }
        public int CariId { get; set; }
        public DateTime IslemTarihi { get; set; }
        public string IslemTipi { get; set; }//Fatura..
        public string BelgeNo { get; set; }
        public string Aciklama { get; set; }
        public double Borc { get; set; }
        public double Alacak { get; set; }
        /// <summary>
        /// Stored value, not computed from Borc and Alacak in this class.
        /// </summary>
        public double Kumulatif { get; set; }
    }
    #endregion

    #endregion

    #region Barkod Listesi
    public class Dosya_Barkod_Listesi {
        public string Barkod { get; set; }
        public double Miktar { get; set; }
        public string KunyeNo { get; set; }
    }
    #endregion

    #region Tab_Ortak_Barkod
    /// <summary>
    /// Bu tablo tam bir barkod tablosu değildir. Sadece 3.Kişilerden barkod okuyacağımız zaman kullanılır.
    /// </summary>
    public class Tab_Ortak_Barkod {
        public int Id { get; set; }
        public int Stk_Id { get; set; }
        public string Barkod { get; set; }
        public string StokAdiEki { get; set; }
    }
    #endregion

    #region Depo-Ozel-Kod Filtre
    /// <summary>
    /// DepoId is explicitly 0, the same as int's own default; the four Ok fields start null.
    /// </summary>
    public class RaporFiltre {
        public int DepoId { get; set; } = 0;
        public string Ok1 { get; set; }
        public string Ok2 { get; set; }
        public string Ok3 { get; set; }
        public string Ok4 { get; set; }
    }
    #endregion

    #region Belge Seri
    public class Belge_Seri {
        public string BelgeNo { get; set; }
    }
    #endregion

    #region Fiyat Degistir
    public class Fiyat_Degisim_Baslik {
        public int Id { get; set; }
        public string BelgeNo { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public string Aciklama { get; set; }
        /// <summary>
        /// Backing field for Durum; going through the Durum setter keeps Durum_Str in step, while
        /// writing this field directly would skip the text update.
        /// </summary>
        bool durum;
        public bool Durum {
            get => durum;
            set {
                durum = value;
                // The text uses UygulananTarih as it is at this moment, formatted
                // day.month.four-digit-year with literal dots, so assign UygulananTarih before
                // Durum; if it is still default the message shows DateTime.MinValue. When value is
                // false the date is not used.
                Durum_Str = value ? string.Format("{0:dd.MM.yyyy}", UygulananTarih) + " Tarihinde Fiyat Uygulanmış." : "Henüz Fiyat Uygulanmadı.";
            }
        }
        /// <summary>
        /// A direct assignment replaces the text built by Durum, and later changes to
        /// UygulananTarih never refresh it.
        /// </summary>
        public string Durum_Str { get; set; }

        public int KullaniciId { get; set; }
        public DateTime UygulananTarih { get; set; }
        public bool Duzenlendi { get; set; } = false;

    }

    public class Fiyat_Degisim_Hareket {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int BirimId { get; set; }
        public string Barkod { get; set; }
        public string StokAdi { get; set; }
        public string BirimAdi { get; set; }
        /// <summary>
        /// Setting AlisFiyati, Maliyet, SatisFiyati1 or KdvOrani each reruns Hesapla, which
        /// recomputes KarOrani from all four current values. In an object initializer the
        /// intermediate results are overwritten, so the final KarOrani reflects the values present
        /// after the last of the four is set.
        /// </summary>
        double alis; public double AlisFiyati {
            get => alis;
            set {
                alis = value;
                Hesapla();
            }
        }
        double maliyet; public double Maliyet {
            get => maliyet;
            set {
                maliyet = value;
                Hesapla();
            }
        }
        /// <summary>
        /// No setter logic and not read by Hesapla; the rate used for the margin is KdvOrani.
        /// </summary>
        public double AlisKdv { get; set; }
        double sf1; public double SatisFiyati1 {
            get => sf1;
            set {
                sf1 = value;
                Hesapla();
            }
        }
        /// <summary>
        /// Only SatisFiyati1 feeds the margin, so changing SatisFiyati2 or SatisFiyati3 leaves
        /// KarOrani as it is.
        /// </summary>
        public double SatisFiyati2 { get; set; }
        public double SatisFiyati3 { get; set; }
        /// <summary>
        /// The Eski_ fields are plain stored values; nothing in this class copies current prices
        /// into them or compares against them.
        /// </summary>
        public double Eski_SatisFiyati1 { get; set; }
        public double Eski_SatisFiyati2 { get; set; }
        public double Eski_SatisFiyati3 { get; set; }
        public double Eski_AlisFiyati { get; set; }
        public double Eski_Maliyet { get; set; }
        double kdvorani; public double KdvOrani { get => kdvorani; set { kdvorani = value; Hesapla(); } }
        public double IndirimOrani { get; set; }
        public double IndirimTutari { get; set; }
        /// <summary>
        /// Overwritten by Hesapla each time one of the four triggering properties is set, so a
        /// value assigned directly lasts only until the next such assignment. IndirimOrani and
        /// IndirimTutari do not enter the calculation.
        /// </summary>
        public double KarOrani { get; set; }

        //Kar Oranını hesaplayan kod satiri
        void Hesapla() {
            // Computes the margin as a percentage over the VAT-inclusive cost. Example: Maliyet 0,
            // AlisFiyati 100, KdvOrani 20, SatisFiyati1 150. Cost is 0, so the purchase price is
            // used: 100 × 1.2 = 120, and KarOrani = (150 / 120 − 1) × 100 = 25.
            try {
                // KdvOrani is a percentage, so 18 becomes a multiplier of 1.18; a Maliyet of zero
                // or below counts as absent and yields 0.
                var kdvDahilMaliyet = Maliyet > 0 ? Maliyet * ((KdvOrani / 100) + 1) : 0;
                var kdvDahilAlis = AlisFiyati > 0 ? AlisFiyati * ((KdvOrani / 100) + 1) : 0;
                // Cost wins when positive; otherwise the VAT-inclusive purchase price is used, and
                // if both are zero or below tmaliyet is 0.
                var tmaliyet = kdvDahilMaliyet > 0 ? kdvDahilMaliyet : kdvDahilAlis;
                // With tmaliyet 0 this is double division, which yields infinity (or NaN when
                // SatisFiyati1 is also 0) rather than throwing, and KarOrani takes that value.
                KarOrani = ((SatisFiyati1 / tmaliyet) - 1) * 100;
            }
            catch {

            }

        }

        /// <summary>
        /// Starts false and is not changed by Hesapla or any setter in this class.
        /// </summary>
        public bool Duzenlendi { get; set; } = false;
    }
    #endregion

    #region Laptop-RaporMaliyet
    public class Stok_Maliyet_Tablosu {
        public int Stk_Id { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public string Stk_Adi { get; set; }
        public double Miktar { get; set; }
        public double AlisFiyati { get; set; }
        public double Maliyet_Fiyati { get; set; }
        public double Tutar { get; set; }
    }
    #endregion

    #region Terazi_Gramaj

    /// <summary>
    /// teraziden aldigim 10 haneli koda ait tablodur. Barkod degildir.
    /// </summary>
    public class Terazi_Gramaj_Kodu {
        public int Id { get; set; }
        public int BayrakKodu { get; set; }//3 hane baslangic kodu
        /// <summary>
        /// Barkod, Miktar and Gramaj are ints, so leading zeros are not kept and each value must
        /// fit in int range.
        /// </summary>
        public int Barkod { get; set; }
        public int Miktar { get; set; }
        public int Gramaj { get; set; }
        public int Kontrol { get; set; }//whileda do atma kontrol kodu.
    }
    #endregion

    #region Tab_Haberlesme
    /// <summary>
    /// DepoId, KasaId and VarsayilanStokId are explicitly 0 and StokOlustur false; Adet and Gramaj
    /// are strings, not numbers.
    /// </summary>
    public class Tab_Haberlesme {
        public int Id { get; set; }
        public string AygitAdi { get; set; }
        public string PosNo { get; set; }
        public string PosDizini { get; set; }
        public int DepoId { get; set; } = 0;
        public DateTime GuncelZaman { get; set; }
        public string SonIslem { get; set; }
        public string Kod { get; set; }
        public string Aciklama { get; set; }
        public int KasaId { get; set; } = 0;
        public bool StokOlustur { get; set; } = false;
        public int VarsayilanStokId { get; set; } = 0;
        public string DepoAdi { get; set; }
        public string Adet { get; set; }
        public string Gramaj { get; set; }
        public bool Duzenlendi { get; set; } = false;
        public string Kisayol { get; set; }

        /// <summary>
        /// The setter chooses the Online icon once, at assignment; the icon does not age on its
        /// own, so a connected icon stays until the property is set again. OnlineHesapla also reads
        /// AygitAdi, so set AygitAdi first.
        /// </summary>
        DateTime sonsinyal; public DateTime SonSinyalZamani { get => sonsinyal; set { sonsinyal = value; OnlineHesapla(); } }
        /// <summary>
        /// Holds one of three shared resource images chosen by OnlineHesapla; a direct assignment
        /// is replaced by the next SonSinyalZamani update.
        /// </summary>
        public System.Drawing.Image Online { get; set; }

        public double Ciro { get; set; }

        /// <summary>
        /// Picks the icon in two checks. First, AygitAdi must exactly match one of the accepted
        /// names (ordinal, case-sensitive; a null name never matches), otherwise the blank image is
        /// used whatever the time. Second, the last signal must be at most 21 seconds old by local
        /// DateTime.Now. A signal 20 s ago plus 21 s lies 1 s in the future, giving the connected
        /// image; a signal 30 s ago lands 9 s in the past, giving the not-connected image.
        /// </summary>
        void OnlineHesapla() {
            // The array is rebuilt on every call; adding a name here makes that device's rows show
            // a connection state instead of the blank image.
            string[] KabulEdilenPosAdlari = { "Asistan POS v1", "AntPOS" };
            if (KabulEdilenPosAdlari.Contains(AygitAdi))
                Online = sonsinyal.AddSeconds(21) >= DateTime.Now ? CekirdekLib.Properties.Resources.baglanti : CekirdekLib.Properties.Resources.baglanti_yok;
            else
                Online = CekirdekLib.Properties.Resources.bos;
        }
    }
    #endregion

    #region Tab_Personel

    public class Tab_Personel {
        public int Id { get; set; }
        public string Personel_Kodu { get; set; }
        public string Personel_Adi { get; set; }
        public double Prim { get; set; }
        public bool Durum { get; set; }
    }

    #endregion

    #region Tab_Stok_Departman
    public class Tab_Stok_Departman {
        public int Id { get; set; }
        public double KdvOrani { get; set; }
        public string DepartmanAdi { get; set; }
        public string PluNo { get; set; }
    }
    #endregion

    #region Tab_Stok_Barkod
    public class Tab_Stok_Barkod {
        public int Id { get; set; }
        public string BarkodTuru { get; set; }
        public string BarkodBaslangic { get; set; }
        public string SonBarkod { get; set; }
    }
    #endregion

    #region Sys_Kullanici
    public class Sys_Kullanici {
        public int Id { get; set; }
        public string KullaniciKodu { get; set; }
        public string Sifre { get; set; }
        public string Yetki { get; set; }
        public DateTime SonOturum { get; set; }
        public string Adi { get; set; }
        public string Soyadi { get; set; }
    }
    #endregion

    #region Tab_Depo

    public class Tab_Depo {
        public int Id { get; set; }
        public string DepoAdi { get; set; }
        public string DepoAdresi { get; set; }
    }
    #endregion

    #region Views_Cari_Hareket

    /// <summary>
    /// Cari Hareketleri sorgusunda kullanılan view veri cekme modeli
    /// </summary>
    public class Views_Cari_Hareket {
        public int Id { get; set; }
        public int Cari_Id { get; set; }
        public string GC_Kodu { get; set; }
        public string Belge_No { get; set; }
        public string Belge_OK1 { get; set; }
        public string Belge_OK2 { get; set; }
        public string Aciklama { get; set; }
        public string ExId { get; set; }
        public string Yer { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public DateTime Belge_Duzenleme_Tarihi { get; set; }
        public double BelgeToplam { get; set; }
        public int Para_Birimi { get; set; }
        public double Doviz_Kuru { get; set; }
        public string Izahat { get; set; }
        public double Borc { get; set; }
        public double Alacak { get; set; }
        /// <summary>
        /// Stored value; nothing here computes it from Borc and Alacak.
        /// </summary>
        public double Kumulatif { get; set; }
        public string FaturaNo { get; set; }
        public string Kullanici { get; set; }

        public System.Drawing.Image EFaturaDurum { get; set; }
    }

    #endregion

    #region Ozel_Kod

    public class Ozel_Kod {
        public int Id { get; set; }
        public int Modul { get; set; }
        public string Ozel_Kodu { get; set; }
        public string Kod_Adi { get; set; }
        public int CariId { get; set; }
    }

    #endregion

    #region Tab_Banka

    /// <summary>
    /// The account fields from HesapId through Kredi_Karti repeat those of Tab_Banka_Hesaplar, with
    /// HesapId in place of BankaId; nothing here copies values between the two classes.
    /// </summary>
    public class Tab_Banka {
        public int Id { get; set; }

        public string Banka_Kodu { get; set; }
        public string Banka_Adi { get; set; }
        public string Sube { get; set; }
        public string MTemsilcisi { get; set; }
        public string Telefon { get; set; }
        public string Aciklama { get; set; }

        public System.Drawing.Image Logo { get; set; }

        public int HesapId { get; set; }
        public string Sube_Kodu { get; set; }
        public string HesapNo { get; set; }
        public string Iban { get; set; }
        public int Para_Birimi { get; set; }
        public string Para_Birimi_Kodu { get; set; }
        public double Hesap_Limiti { get; set; }
        /// <summary>
        /// Plain int with no range check.
        /// </summary>
        public int HesapKesim_Gunu { get; set; }
        public double Bakiye { get; set; }
        public double Cikan { get; set; }
        public double Giren { get; set; }
        public bool Kredi_Karti { get; set; }
    }

    public class Tab_Banka_Hesaplar {
        public int Id { get; set; }
        public int BankaId { get; set; }
        public string Sube_Kodu { get; set; }
        public string HesapNo { get; set; }
        public string Iban { get; set; }
        public int Para_Birimi { get; set; }
        public string Para_Birimi_Kodu { get; set; }
        public double Hesap_Limiti { get; set; }
        public int HesapKesim_Gunu { get; set; }
        public bool Kredi_Karti { get; set; }
    }

    #endregion

    #region Banka_Hareket_Baslik

    public class Banka_Hareket_Baslik {
        public int Id { get; set; }
        public string Belge_No { get; set; }
        public string Belge_OK1 { get; set; }
        public string Belge_OK2 { get; set; }
        public string Belge_OK3 { get; set; }
        public string Aciklama { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public DateTime Belge_Duzenleme_Tarihi { get; set; }
        public double BelgeToplam { get; set; }
        public int Para_Birimi { get; set; }
        public double Doviz_Kuru { get; set; }
        public string Izahat { get; set; }
        public int KullaniciId { get; set; }
        public string KullaniciKodu { get; set; }
        public string Oturum { get; set; }
    }

    #endregion

    #region Banka_Hareket_Views

    public class Banka_Hareket_Views {
        public int Id { get; set; }
        public int HesapId { get; set; }
        public string Belge_No { get; set; }
        public string Izahat { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public string Aciklama { get; set; }
        public string CariAdi { get; set; }
        public string Yer { get; set; }
        public string ExId { get; set; }
        public double Giren { get; set; }
        public double Cikan { get; set; }
        public double Kumulatif { get; set; }
    }

    #endregion

    #region Banka_Hareket

    /// <summary>
    /// Tutar, Doviz_Tutar, GercekTutar and Komisyon are stored independently; no amount here is
    /// derived from another.
    /// </summary>
    public class Banka_Hareket {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int HesapId { get; set; }
        public DateTime Tarih { get; set; }
        public string Islem { get; set; }
        public string Aciklama { get; set; }
        public double Komisyon { get; set; }
        public double Tutar { get; set; }
        public double Doviz_Tutar { get; set; }
        public double GercekTutar { get; set; }
        public double EnYuksekDeger { get; set; }
        public string Banka_Adi { get; set; }
        public string HesapNo { get; set; }
        public int KasaId { get; set; }
        public string GC_Kodu { get; set; }
        public int Transfer_BankaId { get; set; }
    }

    #endregion

    #region Banka_Kart_Tahsil

    public class Banka_Kart_Tahsil {
        public DateTime Tarih { get; set; }
        public int BankaId { get; set; }
        public int IslemAdeti { get; set; }
        public double KalanTahsil { get; set; }
    }

    #endregion

    #region VisaCekimListesi
    /// <summary>
    /// Date and time of day sit in separate fields; Belge_Tarihi.Date + Saat gives one DateTime
    /// when a single instant is needed.
    /// </summary>
    public class Visa_Cekim_Listesi {
        public DateTime Belge_Tarihi { get; set; }
        public TimeSpan Saat { get; set; }
        public string BankaAdi { get; set; }
        public double Giren { get; set; }
        public double Cikan { get; set; }
        public string CariAdi { get; set; }
    }

    #endregion

    #region Cari_Hareket_Baslik

    public class Tab_Cari_Hareket_Baslik {
        public int Id { get; set; }
        public int CariId { get; set; }
        public string GC_Kodu { get; set; }
        public string BelgeNo { get; set; }
        public string Belge_OK1 { get; set; }
        public string Belge_OK2 { get; set; }
        public string Belge_OK3 { get; set; }
        public string Aciklama { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public DateTime Belge_Duzenleme_Tarihi { get; set; }
        public double BelgeToplam { get; set; }
        public int Para_Birimi { get; set; }
        public double Doviz_Kuru { get; set; }
        public string Izahat { get; set; }
        public int KullaniciId { get; set; }
        public string KullaniciKodu { get; set; }
        public string Oturum { get; set; }
        /// <summary>
        /// Starts false and is not changed by anything in this class.
        /// </summary>
        public bool Duzenlendi { get; set; } = false;

        /// <summary>
        /// OncekiBakiye and SonrakiBakiye are stored values; nothing in the class derives one from
        /// the other or from BelgeToplam.
        /// </summary>
        public double OncekiBakiye { get; set; }
        public double SonrakiBakiye { get; set; }
        public bool Aktarim_Kilit { get; set; }//Cari hareketlerden banka verilerini ektar tablosuna aktarmak için olusturulmustur.

    }

    #endregion

    #region Cari Hareket

    /// <summary>
    /// CariId and Cari_Id are separate properties, and nothing here keeps them equal, so readers
    /// must use the one their writer filled.
    /// </summary>
    public class Tab_Cari_Hareket {
        public int Id { get; set; }
        public int BelgeId { get; set; }
        public int BankaId { get; set; }
        public int KullaniciId { get; set; }
        public int KasaId { get; set; }
        public string Aciklama { get; set; }
        public double Tutar { get; set; }
        public DateTime Vade_Tarihi { get; set; }
        public string Islem { get; set; }
        public string GC_Kodu { get; set; }
        public int CariId { get; set; }
        public DateTime Belge_Tarihi { get; set; }
        public string Durum { get; set; }//Ödendi,Ödendi(Kısmi),Ödenmedi
        public string EvrakNo { get; set; }
        public string BankaAdi { get; set; }
        public string CariAdi { get; set; }
        /// <summary>
        /// The explicit 0 defaults on DovizTutar, Islenen and TakasBankaId match what double and
        /// int start at anyway.
        /// </summary>
        public double DovizTutar { get; set; } = 0;

        public string Belge_Turu { get; set; }

        public string Adi { get; set; }
        public string Kodu { get; set; }
        public int TakasBankaId { get; set; } = 0;
        public bool Duzenlendi { get; set; } = false;
        public double Islenen { get; set; } = 0;
        /// <summary>
        /// Has no initializer, so it is null until assigned; check for null before enumerating.
        /// </summary>
        public List<Child_Evrak_Hareket> Hareket { get; set; }
        public int Cari_Id { get; set; }
    }

    public class Child_Evrak_Hareket {
        public int Id { get; set; }
        public string Islem { get; set; }
        public string IslemYeri { get; set; }
        public string Adi { get; set; }
        public string BelgeNo { get; set; }
        public double Tutar { get; set; }
        public DateTime Tarih { get; set; }
    }

    #endregion

    #region Views_Stok_Hareket

    /// <summary>
    /// KdvDahilMaliyet is not derived from Maliyet here, and Giren, Cikan and Kumulatif are stored,
    /// not computed from each other.
    /// </summary>
    public class Views_Stok_Hareket {
        public int Id { get; set; }
        public int HrktId { get; set; }
        public int CariId { get; set; }
        public int StokId { get; set; }
        public string Islem { get; set; }
        public string IslemNo { get; set; }
        public DateTime IslemTarihi { get; set; }
        public DateTime SevkTarihi { get; set; }
        public double Maliyet { get; set; }
        public double KdvDahilMaliyet { get; set; }
        public double KdvHaricBirimFiyati { get; set; }
        public double Tutar { get; set; }
        public double Miktar { get; set; }
        public string GcKodu { get; set; }
        public string Aciklama { get; set; }
        public string ParaBirimKodu { get; set; }
        public string Musteri { get; set; }
        public double Giren { get; set; }
        public double Cikan { get; set; }
        public double Kumulatif { get; set; }
    }

    #endregion

    #region Evrak_Listesi

    public class Evrak_Listesi {
        /// <summary>
        /// Holds the value exactly as assigned; only the BankaAdi getter interprets it, so reading
        /// back does not return what was set.
        /// </summary>
        string bankaAdi;
        /// <summary>
        /// Banka bilgisi ';' ile parçalanarak atandi
        /// </summary>
        public string BankaAdi {
            // Null gives "". Otherwise the value is split on ';'. With two parts the second is
            // returned, with three parts the third, and any other count gives "". Examples: "A;B"
            // gives "B", "A;B;C" gives "C", and both "AB" and "A;B;C;D" give "".
            get => bankaAdi == null ? "" : bankaAdi.Split(';').Count() == 2 ? bankaAdi.Split(';')[1] : bankaAdi.Split(';').Count() == 3 ? bankaAdi.Split(';')[2] : "";
            set => bankaAdi = value;
        }
    }

    #endregion

    #region Tab_Kasa

    public class Tab_Kasa {
        public int Id { get; set; }
        public string KasaAdi { get; set; }

        public int Para_Birimi { get; set; }
        public string Para_Birimi_Kodu { get; set; }
    }

    #endregion
}
