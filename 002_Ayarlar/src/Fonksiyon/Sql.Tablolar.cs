/*
 * Holds the table definitions in the compact "Table|Column:type" form as three lists. Sistem lists
 * shared tables. Firma lists tables that the views of Set_Views read under the F{f}_ prefix. Donem
 * lists tables read under F{f}_{d}_, per firm and period. The column names here must match the
 * names that view, procedure and function text in Sql.Gorunum uses, so renaming a column here also
 * means changing that SQL. An entry such as "Sys_Donem|FirmaId:i,DonemKodu:s50,DonemAdi:s50"
 * describes Id int IDENTITY(1,1) PRIMARY KEY, FirmaId int, and two nvarchar(50) columns.
 */
namespace Ayarlar.Fonksiyon
{
    // "Tablo|Kolon:tip,..." Every table also gets Id int IDENTITY(1,1) PRIMARY KEY.
    // Types: i int, f float, b bit, t datetime, r image, m nvarchar(max), sN nvarchar(N); "=x" is the DEFAULT.
    // Columns that the SQL computes under the same name (Bakiye, Gun, CariAdi, KdvDahil of a line...) are left out on purpose.
    public partial class Sql
    {
        /// <summary>
        /// Tables that the SQL reads without a firm prefix, such as Sys_Para_Birimi and
        /// Sys_Doviz_Kuru behind V_DovizKuru. "Varsayilan:b=0" is a bit with DEFAULT 0. V_DovizKuru
        /// uses Kur directly only when Varsayilan is 1. Otherwise it takes the newest positive rate
        /// from Sys_Doviz_Kuru, whose Para_Birimi column holds the currency's Id, and falls back to
        /// Kur when there is none. Sys_Donem pairs a firm with a DonemKodu, which becomes the d
        /// part of the period prefix.
        /// </summary>
        static readonly string[] Sistem =
        {
            "Sys_Firma|Firma_Kodu:s50,Firma_Adi:s250,Aktif_Donem:i,Vergi_Dairesi:s100,Vergi_No:s50,Telefon:s50,Adresi:s500,Il:s50,Ilce:s50,BinaNo:s50,PostaKodu:s20,Web:s250,Eposta:s250,Faks:s50,Adi:s100,Soyadi:s100",
            "Sys_Donem|FirmaId:i,DonemKodu:s50,DonemAdi:s50",
            "Sys_Kullanici|KullaniciKodu:s50,Sifre:s250,Yetki:s500,SonOturum:t,Adi:s100,Soyadi:s100",
            "Sys_Para_Birimi|Kodu:s10,Para_Birimi:s50,Varsayilan:b=0,Kur:f,Tarih:t",
            "Sys_Doviz_Kuru|Para_Birimi:i,Kur:f,Tarih:t",
            "Sys_EFaturaSeri|FirmaId:i,Seri:s10,Aciklama:s250,BelgeTuru:s50",
            "Sys_KdvMuafiyet|Kodu:s10,Aciklama:s500",
            "Sys_Terminal|Terminal:s100,TermNo:i,Adi:s100,Modul:i",
            "GidenFatura|BelgeId:i,FirmaId:i,Donem:s50,ETTN:s50,FaturaNo:s50,Taslak:b,Turu:s50,Unvan:s250,Izahat:s100,Tarih:t,Tutar:f,XML:m",
            "Tab_Bekleyen_Fis|BelgeNo:s50,Tarih:t,Aciklama:s500,BirimId:i,Miktar:f,Indirim:f,BirimFiyati:f,CariId:i,UzakId:i,Aktarim_Kilit:b=0,AygitNo:s50",
            "Temp_Satis_Ekrani|BelgeNo:s50,Tarih:t,Islem:i,BirimId:i,CariId:i,Sira:i,Miktar:f,BirimFiyati:f,Indirim:f,OKC:b",
            "Tab_Birim_Tanimlari|BirimAdi:s50,KdvDahil:b,Carpan:f,Kodu:s10",
            "Tanim_Stok_Boyut|BoyutKodu:s50,BoyutAdi:s100",
            "Planlar|Turu:i,BasTarih:t,BitTarih:t,TumGun:b,Konu:s250,Yer:s250,Aciklama:m,Durum:i,Baslik:i,KaynakId:i,Kaynaklar:m,Hatirlatma:m,Yenileme:m,ZamanBolgeId:s100,OzelKod:s100",
            "Kaynaklar|KaynakId:i,KaynakAdi:s100,Renk:i,Resim:r,OzelKod:s100",
            "MesajSablonu|SablonAdi:s100,Sablon:m",
            "Terminal_Veri|Musteri:s100,Belge:s50,Barkod:s50,Miktar:f,Islem:s50,ExId:s50,Terminal:s100,Tarih:t",
            "POS_BELGE|BelgeId:s50,KasaNo:s50,Matrah:f,Kdv:f,Toplam:f,Nakit:f,Kredi:f,Ikram:f,Iptal:f,Kullanici:s50,LocalBelgeId:i,Donem:s50,BelgeTipi:s50,Tarih:t",
            "POS_HAREKET|BelgeId:s50,Barkod:s50,UrunAdi:s250,Miktar:f,Fiyat:f,Kdv:f,Indirim:f,Tutar:f,Iptal:b",
            "POS_MESAJ|KasaNo:s50,Mesaj:i,Sonuc:s500,Alindi:i,Tarih:t,KullaniciId:i,AlindiTarihi:t",
            "POS_URUNLER|Barkod:s50,Trz:i,UrunAdi:s250,Ok1:s100,Ok2:s100,UrunId:s50,BirimId:s50,Resim:r,Fiyat:f,EkAdi:s100,Carpan:f,BirimAdi:s50,Kdv:f",
            "POS_Kasiyer|KullaniciKodu:s50,Sifre:s250,Yetki:s500,Adi:s100,Soyadi:s100,DepoId:i",
        };

        /// <summary>
        /// Per-firm tables read under F{f}_. With f = 3, the Stoklar view reads F3_Stok_Kart,
        /// F3_Stok_Birim and F3_Stok_Ortak_Barkod, and F3_Aktarim reads F3_Haberlesme_Aktarim.
        /// Stoklar depends on Stk_Adi, Indirim, Durum and BirimId of Stok_Kart, and on Barkod,
        /// StkAdiEki, SatisFiyati1 and FiyatDegisimTarihi of Stok_Birim. It lists only cards with
        /// Durum = 1. The DEFAULT '' on StkAdiEki and the ISNULL check in the view both leave a
        /// name without an added suffix.
        /// </summary>
        static readonly string[] Firma =
        {
            "Cari_Kart|Kodu:s50,Adi:s250,Firma_Unvani:s250,Turu:s50,Adresi:s500,Il:s50,Ilce:s50,Vd:s100,Vn:s20,TcKimlik:s20,Telefon:s50,Fax:s50,Mobil:s50,Eposta:s250,Yetkili:s100,Resim:r,KayitTarihi:t,Ok1:s100,Ok2:s100,Ok3:s100,Satis_Sekli:i,Iskonto:i,Aciklama:s500,Durum:b,Borc:f=0,Alacak:f=0,Limit:f,Vade:i,Para_Birimi:i,EFatura:b,EFaturaSenaryo:s50",
            "Stok_Kart|Stk_Kodu:s50,Stk_Adi:s250,Dept_Id:i,BirimId:i,AlisKdvOrani:f,AlisFiyati:f,Maliyet:f,Ok1:s100,Ok2:s100,Ok3:s100,Ok4:s100,Ok5:s100,Ok6:s100,Ok7:s100,Ok8:s100,KayitTarihi:t,DuzenlemeTarihi:t,KullaniciId:i,Stk_Tipi:s50,Indirim:f,Durum:b,Stk_Resim:r,Para_Birimi:i,KritikSeviye:i,AltSeviye:i,DepoSeviye:i,SeriNo:b,Degersiz:b,RafOmru:i,Giren:f,Cikan:f",
            "Stok_Birim|Stk_Id:i,BirimAdi:s50,BirimCarpan:f,Barkod:s50,PluNo:s20,Brkd_Tipi:s50,StkAdiEki:s100='',KisayolKodu:s20,KisayolAdi:s100='',SatisFiyati1:f,SatisFiyati2:f,SatisFiyati3:f,Sf1_ParaBirimi:i,Sf2_ParaBirimi:i,Sf3_ParaBirimi:i,Sf2_KdvOrani:f,KdvDahil:b,FiyatDegisimTarihi:t,Agirlik:f",
            "Stok_Departman|DepartmanAdi:s100,KdvOrani:f,PluNo:s20",
            "Stok_Ortak_Barkod|Stk_Id:i,Barkod:s50,StokAdiEki:s100",
            "Stok_Gramaj|Bayrak:i,Barkod_Uzunluk:i,Miktar_Uzunluk:i,Gramaj_Uzunluk:i",
            "Stok_Barkod|BarkodTuru:s50,BarkodBaslangic:s50,SonBarkod:s50",
            "Stok_Protokol|GrupKodu:s50,Kodu:s50,Stok:m,Turu:s50,Deger:f,ProBasTarihi:t,ProBitTarihi:t,KullaniciId:i,KayitTarihi:t",
            "Stok_Hal_Kunye_Fiyati|BirimId:i,KunyeId:i,SatisFiyati:f",
            "Depo|DepoAdi:s100,DepoAdresi:s500",
            "Kasa|KasaAdi:s100,Para_Birimi:i",
            "Kasa_Islem_Tanimlari|Islem:s100,GC_Kodu:s5,Islem_Turu:s50",
            "Banka_Kart|Banka_Kodu:s50,Banka_Adi:s100,Sube:s100,MTemsilcisi:s100,Telefon:s50,Aciklama:s500,Logo:r",
            "Personel|Personel_Kodu:s50,Personel_Adi:s100,Prim:f,Durum:b",
            "Ozel_Kodlar|Modul:i,Kod_Adi:s20,Ozel_Kodu:s100,CariId:i",
            "FiyatAnlasma|CariId:i,BirimId:i,Turu:i,ATarih:t,BTarih:t,Fiyat:f,StokAdi:s250,KdvDahil:b,Para_Birimi:i",
            "Hal_Hammaliye|BirimCinsi:s50,Carpan:f,BirimFiyati:f",
            "Haberlesme|AygitAdi:s100,PosNo:s50,PosDizini:s500,DepoId:i,KasaId:i,GuncelZaman:t,SonIslem:s250,Kod:s500,Aciklama:s500,StokOlustur:b,VarsayilanStokId:i,Adet:s100,Gramaj:s100,Kisayol:s50,SonSinyalZamani:t,Ciro:f",
            "Haberlesme_Aktarim|BelgeId:s50,LocalBelgeId:i",
            "Veri_Transfer|ST_BelgeId:i,Uzak_ST_BelgeId:i,CH_BelgeId:i,Uzak_CH_BelgeId:i,KH_BelgeId:i,Uzak_KH_BelgeId:i",
            "Pazaryeri_Kategori|KategoriId:i,UstKategoriId:i,Adi:s250,Pazaryeri:s50",
            "Musteri_Karti|Kodu:s50,CariId:i",
            "Servis_Belge|CariId:i,IslemNo:s50,Tarih:t,Aciklama:m,IslemAciklama:m,Toplam:f,DurumId:i,KullaniciId:i,ServisKullaniciId:i,ServisTuru:i",
            "Servis_Belge_Hareket|BelgeId:i,BirimId:i,ServisKullaniciId:i,CariId:i,Aciklama:s500,Miktar:f,BirimFiyati:f,Tutar:f",
            "Servis_Parca_Listesi|BelgeId:i,ParcaId:i,Aciklama:s500,Kontrol:s500,Miktar:f",
            "Servis_Parca_Karti|Kodu:s50,SeriNo:s100,Marka:s100,Model:s100,Yil:s10,BakimTarihi:t,Uyari:b",
            "Servis_Tamamlanan|BelgeId:i,CariId:i,KullaniciId:i,Tarih:t,TeslimAlan:s100,Donem:s50,Stok_BelgeId:i",
            "Servis_Giden_Mesajlar|CariId:i,KullaniciId:i,MesajTarihi:t,Mesaj:m,Gonderildi:b",
        };

        /// <summary>
        /// Per-period tables read under F{f}_{d}_. For firm 3 and period code A, V3_A_Stok_Hareket
        /// reads F3_A_Stok_Hareket. Hareket:b=0 makes a header inserted without that column count
        /// in both movement views, which keep rows where Hareket is 0 or NULL. A
        /// Cari_Hareket_Baslik header with Izahat 'Virman' also brings in its Cari_Hareket lines
        /// with GC_Kodu reversed. Gider_Hareket rows reach accounts only when HesapTuru is 2 and
        /// HesapId is above 0. GetAktarim joins Stok_Hareket_Baslik by Id under the default period
        /// given to it.
        /// </summary>
        static readonly string[] Donem =
        {
            "Stok_Hareket_Baslik|Cari_Id:i,BelgeNo:s50,Belge_Ok1:s100,Belge_Ok2:s100,Belge_Ok3:s100,Belge_Tarihi:t,Belge_Duzenleme_Tarihi:t,Sevk_Tarihi:t,OdemeGunu:t,IrsaliyeNo:s50,FaturaNo:s50,KdvDahil:b,Kdv_Haric_Toplam:f,KdvToplam:f,Satir_Isk_Tutari:f,Alt_Isk_Tutari:f,BelgeToplam:f,Aciklama:s500,Izahat:s50,KullaniciId:i,Cari_BelgeId:i,GC_Kodu:s5,Para_Birimi:i,Doviz_Kuru:f,Oturum:s50,Fatura_Cari_Unvani:s250,Fatura_Cari_Adresi:s500,Fatura_Cari_Vd:s100,Fatura_Cari_Vn:s20,Telefon:s50,DepoId:i,Hareket:b=0,BelgeTuru:i,UUID:s50,EF_Taslak:b,EF_KullaniciId:i,Tevkifat:b,TevkifatAciklama:s250,Kamu_ParaBirimi:s10,Kamu_IBAN:s50,Kamu_Aciklama:s250,Kamu_OdemeKodu:s50,Kamu_HarcamaBirimi:s250,Stopaj:f,HksTipi:s50,KartKodu:s50,Komisyon:f,Navlun:f,Hammaliye:f,GelirVergisiTevkifat:f,BagkurTevkifat:f,HalRusum:f,TicBorsasi:f,Nakliye:f,MilliSavunmaFon:f,Diger:f,BelgeBirlestir:m,Aktarim_Kilit:b=0",
            "Stok_Hareket|BelgeId:i,Sira:i,Stk_Id:i,BirimId:i,Stk_Kodu:s50,Stk_Adi:s250,Barkod:s50,BirimAdi:s50,Miktar:f,Birim_Miktar:f,KdvOrani:f,Isk1:f,Isk2:f,Isk3:f,Isk4:f,Alt_Isk:f,BirimFiyati:f,Tutar:f,Belge_Maliyet:f,Kdv_Haric_Birim_Fiyati:f,DepoId:i,Personel_Id:i,KdvTevkifOrani:f,DovizTutar:f,DovizBirimFiyati:f,Not1:s250,Not2:s250,Not3:s250,KdvMuafiyetKodu:s10,KdvMuafiyetAciklama:s250,KunyeId:i,AlinanKunyeNo:s50,HammaliyeId:i,HammaliyeMiktar:f,HammaliyeBirimFiyati:f,HammaliyeTutar:f",
            "Cari_Hareket_Baslik|Cari_Id:i,GC_Kodu:s5,Belge_No:s50,Belge_OK1:s100,Belge_OK2:s100,Belge_OK3:s100,Aciklama:s500,Belge_Tarihi:t,Belge_Duzenleme_Tarihi:t,BelgeToplam:f,Para_Birimi:i,Doviz_Kuru:f,Izahat:s50,KullaniciId:i,Oturum:s50,Aktarim_Kilit:b=0",
            "Cari_Hareket|BelgeId:i,Cari_Id:i,BankaId:i,HesapId:i,KasaId:i,Islem:s50,Aciklama:s500,Tutar:f,Vade_Tarihi:t",
            "Evrak_Baslik|Cari_Id:i,Kaynak_CariId:i,GC_Kodu:s5,Belge_No:s50,Belge_OK1:s100,Belge_OK2:s100,Belge_OK3:s100,Aciklama:s500,Belge_Tarihi:t,Belge_Duzenleme_Tarihi:t,BelgeToplam:f,Para_Birimi:i,Doviz_Kuru:f,Izahat:s50,KullaniciId:i,Oturum:s50",
            "Evrak_Hareket|BelgeId:i,HareketId:i,CariId:i,KasaId:i,BankaId:i,Islem:s50,Aciklama:s500,Komisyon:f,Tutar:f,DovizTutar:f,Vade_Tarihi:t",
            "Depo_Hareket_Baslik|BelgeNo:s50,SevkTarihi:t,KaynakDepoId:i,HedefDepoId:i,Aciklama:s500",
            "Depo_Hareket|BelgeId:i,Stk_Id:i,BirimId:i,Stk_Kodu:s50,Stk_Adi:s250,Barkod:s50,BirimAdi:s50,Miktar:f,BirimMiktar:f,BirimFiyati:f,Indirim:f,Tutar:f",
            "Sayim_Baslik|Belge_No:s50,Belge_Tarihi:t,Belge_Duzenleme_Tarihi:t,DepoId:i,GC_Kodu:s5,Izahat:s50,Aciklama:s500,Belge_Ok1:s100,Belge_Ok2:s100,Belge_Ok3:s100,KullaniciId:i,Para_Birimi:i,Doviz_Kuru:f,Kdv_Haric_Toplam:f,KdvToplam:f,BelgeToplam:f",
            "Sayim_Hareket|BelgeId:i,Stk_Id:i,Stk_Kodu:s50,Stk_Adi:s250,BirimAdi:s50,Miktar:f,KdvOrani:f,Isk1:f,BirimFiyati:f,Tutar:f,Kdv_Haric_Birim_Fiyati:f",
            "Kasa_Hareket|KasaId:i,BelgeId:i,Cari_Id:i,Transfer_KasaId:i=-1,KullaniciId:i,Islem:s50,Aciklama:s500,GC_Kodu:s5,Tutar:f,Tarih:t,Para_Birimi:i,DovizKuru:f",
            "Banka_Hareket_Baslik|Belge_No:s50,Belge_OK1:s100,Belge_OK2:s100,Belge_OK3:s100,Aciklama:s500,Belge_Tarihi:t,Belge_Duzenleme_Tarihi:t,BelgeToplam:f,Para_Birimi:i,Doviz_Kuru:f,Izahat:s50,KullaniciId:i,Oturum:s50",
            "Banka_Hareket|BelgeId:i,HesapId:i,KasaId:i,Transfer_BankaId:i,Tarih:t,Islem:s50,Aciklama:s500,GC_Kodu:s5,Komisyon:f,Tutar:f,Doviz_Tutar:f,GercekTutar:f",
            "Gider_Hareket|ExId:s50,Alacak_HesapTuru:i,Alacak_HesapId:i,Borc_HesapTuru:i,Borc_HesapId:i,IslemTarihi:t,OzelKod1:s100,OzelKod2:s100,Aciklama:s500,Islem:s100,Tutar:f,KasaId:i,BankaId:i,KullaniciId:i",
            "Fiyat_Degisim_Baslik|BelgeNo:s50,Belge_Tarihi:t,Aciklama:s500,Durum:b,KullaniciId:i,UygulananTarih:t",
            "Fiyat_Degisim_Hareket|BelgeId:i,BirimId:i,Barkod:s50,StokAdi:s250,AlisFiyati:f,AlisKdv:f,Maliyet:f,KdvOrani:f,SatisFiyati1:f,SatisFiyati2:f,SatisFiyati3:f,Eski_SatisFiyati1:f,Eski_SatisFiyati2:f,Eski_SatisFiyati3:f,Eski_AlisFiyati:f,Eski_Maliyet:f,IndirimOrani:f,IndirimTutari:f,KarOrani:f",
            "Hal_Kunye_Hareket|StokId:i,Stk_Hrkt_Id:i,KunyeNo:s50",
            "Teklif_Baslik|CariId:i,KullaniciId:i,IslemTarihi:t,IslemNo:s50,RevNo:i,TerminSuresi:s100,GecerlilikSuresi:s100,OdemeSekli:s100,TeklifYetkili:s100,TeklifHazirlayan:s100,TeslimatSekli:s100,KdvDahil:b,Aciklama:m,Durumu:i",
            "Teklif_Hareket|BelgeId:i,BirimId:i,Hizmet_UrunAciklama:s500,Miktar:f,BirimAdi:s50,Kdv:f,KdvHaricFiyati:f,BirimFiyati:f,Tutar:f,Kur:f,ParaBirimi:i",
            "Kambiyo|CariId:i,KullaniciId:i,Belge_Tarihi:t,BelgeNo:s50,Ok1:s100,Ok2:s100,Ok3:s100,Aciklama:s500,Kaynak_Kur:f,Kaynak_Para_Birimi:i,Hedef_Kur:f,Hedef_Para_Birimi:i,Miktar:f,Tutar:f",
        };
    }
}
