namespace Ayarlar.Fonksiyon
{
    public partial class Sql
    {
        /// <summary>(Re)creates the views the SQL reads: V{f}_{d}_Stok_Hareket, V{f}_{d}_Cari_Hareket, F{f}_Aktarim,
        /// and the unprefixed V_DovizKuru and Stoklar (price-checker list, of this firm); the procedure GetAktarim.</summary>
        public void Set_Views(int f, string d)
        {
            string F = "F" + f + "_", D = F + d + "_", V = "V" + f + "_" + d + "_";
            Gorunum("V_DovizKuru", @"SELECT P.Id, P.Kodu, (CASE WHEN P.Varsayilan = 1 THEN P.Kur ELSE ISNULL((SELECT TOP 1 K.Kur FROM Sys_Doviz_Kuru K
                WHERE K.Para_Birimi = P.Id AND K.Kur > 0 ORDER BY K.Tarih DESC), P.Kur) END) Kur FROM Sys_Para_Birimi P");
            // Sql_Run writes the class Haberlesme_Aktarim to F{f}_Haberlesme_Aktarim; the SQL reads it as F{f}_Aktarim.
            Gorunum(F + "Aktarim", "SELECT Id, BelgeId, LocalBelgeId FROM " + F + "Haberlesme_Aktarim");
            // GetAktarim (Get_Aktarim): a firm's links read as Get_Aktarim_Toplu reads them, @SqlQuery a condition without WHERE.
            Calistir(@"CREATE OR ALTER PROCEDURE GetAktarim @FirmaId int, @DefaultDonem nvarchar(50), @SqlQuery nvarchar(max) = ''
AS
BEGIN
    DECLARE @F nvarchar(20) = 'F' + CAST(@FirmaId AS nvarchar(10)) + '_'
    DECLARE @Sql nvarchar(max) = 'SELECT * FROM (SELECT A.Id, A.LocalBelgeId, A.BelgeId FROM ' + @F + 'Aktarim A LEFT JOIN ' + @F + @DefaultDonem
        + '_Stok_Hareket_Baslik S ON A.LocalBelgeId = S.Id) T' + (CASE WHEN ISNULL(@SqlQuery, '') = '' THEN '' ELSE ' WHERE ' + @SqlQuery END)
    EXEC (@Sql)
END");
            Gorunum("Stoklar", string.Format(@"SELECT B.Barkod, A.Stk_Adi + (CASE WHEN ISNULL(B.StkAdiEki, '') = '' THEN '' ELSE ' ' + B.StkAdiEki END) StokAdi,
                    B.SatisFiyati1 Fiyat, A.Indirim, B.FiyatDegisimTarihi Tarih
                FROM {0}Stok_Kart A INNER JOIN {0}Stok_Birim B ON B.Stk_Id = A.Id WHERE A.Durum = 1
                UNION ALL
                SELECT C.Barkod, A.Stk_Adi + (CASE WHEN ISNULL(C.StokAdiEki, '') = '' THEN '' ELSE ' ' + C.StokAdiEki END),
                    B.SatisFiyati1, A.Indirim, B.FiyatDegisimTarihi
                FROM {0}Stok_Kart A INNER JOIN {0}Stok_Birim B ON A.BirimId = B.Id INNER JOIN {0}Stok_Ortak_Barkod C ON C.Stk_Id = A.Id WHERE A.Durum = 1", F));
            // Stock quantities by document: GC is G (in) or C (out), Birim_Miktar in the card's base unit.
            Gorunum(V + "Stok_Hareket", string.Format(@"SELECT A.Id, A.BelgeId, A.Stk_Id, A.BirimId, B.DepoId, B.Belge_Tarihi, B.Izahat, B.GC_Kodu GC, A.Birim_Miktar, 'Stok' Yer
                FROM {0}Stok_Hareket A INNER JOIN {0}Stok_Hareket_Baslik B ON A.BelgeId = B.Id WHERE B.Hareket = 0 OR B.Hareket IS NULL
                UNION ALL
                SELECT A.Id, A.BelgeId, A.Stk_Id, -1, B.DepoId, B.Belge_Tarihi, B.Izahat, B.GC_Kodu, A.Miktar, 'Sayim'
                FROM {0}Sayim_Hareket A INNER JOIN {0}Sayim_Baslik B ON A.BelgeId = B.Id
                UNION ALL
                SELECT A.Id, A.BelgeId, A.Stk_Id, A.BirimId, B.KaynakDepoId, B.SevkTarihi, 'Depo Hareket', 'C', A.BirimMiktar, 'Depo'
                FROM {0}Depo_Hareket A INNER JOIN {0}Depo_Hareket_Baslik B ON A.BelgeId = B.Id
                UNION ALL
                SELECT A.Id, A.BelgeId, A.Stk_Id, A.BirimId, B.HedefDepoId, B.SevkTarihi, 'Depo Hareket', 'G', A.BirimMiktar, 'Depo'
                FROM {0}Depo_Hareket A INNER JOIN {0}Depo_Hareket_Baslik B ON A.BelgeId = B.Id", D));
            // Account documents, one row per account and document: GC_Kodu C is debit (Borc), G credit (Alacak);
            // a transfer ('Virman') also counts, reversed, for the accounts on its lines. Amounts are in TL.
            Gorunum(V + "Cari_Hareket", string.Format(@"SELECT A.Id, A.Cari_Id, A.GC_Kodu, A.Belge_No, A.Belge_OK1, A.Belge_OK2, A.Aciklama, 'Cari' Yer,
                    A.Belge_Tarihi, A.Belge_Duzenleme_Tarihi, A.BelgeToplam, A.Para_Birimi, A.Doviz_Kuru, A.Izahat, A.BelgeToplam BelgeToplamTL
                FROM {0}Cari_Hareket_Baslik A
                UNION ALL
                SELECT A.Id, B.Cari_Id, (CASE WHEN A.GC_Kodu = 'C' THEN 'G' ELSE 'C' END), A.Belge_No, A.Belge_OK1, A.Belge_OK2, B.Aciklama, 'Virman',
                    A.Belge_Tarihi, A.Belge_Duzenleme_Tarihi, B.Tutar, A.Para_Birimi, A.Doviz_Kuru, A.Izahat, B.Tutar
                FROM {0}Cari_Hareket_Baslik A INNER JOIN {0}Cari_Hareket B ON A.Id = B.BelgeId WHERE A.Izahat = 'Virman'
                UNION ALL
                SELECT A.Id, A.Cari_Id, A.GC_Kodu, A.Belge_No, A.Belge_OK1, A.Belge_OK2, A.Aciklama, 'Evrak',
                    A.Belge_Tarihi, A.Belge_Duzenleme_Tarihi, A.BelgeToplam, A.Para_Birimi, A.Doviz_Kuru, A.Izahat, A.BelgeToplam
                FROM {0}Evrak_Baslik A
                UNION ALL
                SELECT A.Id, A.Alacak_HesapId, 'G', A.ExId, A.OzelKod1, A.OzelKod2, A.Aciklama, 'Gider', A.IslemTarihi, A.IslemTarihi, A.Tutar, 1, 1, A.Islem, A.Tutar
                FROM {0}Gider_Hareket A WHERE A.Alacak_HesapTuru = 2 AND A.Alacak_HesapId > 0
                UNION ALL
                SELECT A.Id, A.Borc_HesapId, 'C', A.ExId, A.OzelKod1, A.OzelKod2, A.Aciklama, 'Gider', A.IslemTarihi, A.IslemTarihi, A.Tutar, 1, 1, A.Islem, A.Tutar
                FROM {0}Gider_Hareket A WHERE A.Borc_HesapTuru = 2 AND A.Borc_HesapId > 0
                UNION ALL
                SELECT A.Id, A.Cari_Id, A.GC_Kodu, A.BelgeNo, A.Belge_Ok1, A.Belge_Ok2, A.Aciklama, 'Stok',
                    A.Belge_Tarihi, A.Belge_Duzenleme_Tarihi, A.BelgeToplam, A.Para_Birimi, A.Doviz_Kuru, A.Izahat, A.BelgeToplam
                FROM {0}Stok_Hareket_Baslik A WHERE A.Hareket = 0 OR A.Hareket IS NULL", D));
        }

        static void Gorunum(string ad, string govde)
        {
            Calistir("DROP VIEW IF EXISTS " + ad);
            Calistir("CREATE VIEW " + ad + " AS " + govde);
        }

        /// <summary>dbo.Ayrac(@Metin, @Ayrac): table function splitting the text at the separator, one row per piece
        /// in column Metin (used as Ayrac(Stok, ';') and Ayrac((… FOR XML PATH('')), ',')).</summary>
        public void Set_Sql_Fonksiyon_Ayrac()
        {
            Calistir("DROP FUNCTION IF EXISTS dbo.Ayrac");
            Komut(@"CREATE FUNCTION dbo.Ayrac (@Metin nvarchar(max), @Ayrac nvarchar(10))
RETURNS @Sonuc TABLE (Metin nvarchar(max))
AS
BEGIN
    DECLARE @Uzunluk int = DATALENGTH(@Ayrac) / 2
    DECLARE @i int = CHARINDEX(@Ayrac, @Metin)
    WHILE @i > 0
    BEGIN
        INSERT INTO @Sonuc (Metin) VALUES (LTRIM(RTRIM(SUBSTRING(@Metin, 1, @i - 1))))
        SET @Metin = SUBSTRING(@Metin, @i + @Uzunluk, LEN(@Metin))
        SET @i = CHARINDEX(@Ayrac, @Metin)
    END
    IF LEN(@Metin) > 0 INSERT INTO @Sonuc (Metin) VALUES (LTRIM(RTRIM(@Metin)))
    RETURN
END");
        }

        /// <summary>dbo.Oran(@Deger, @Toplam): @Deger as a percentage of @Toplam, 0 when @Toplam is 0 or NULL.</summary>
        public void Set_Sql_Fonksiyon_Oran()
        {
            Calistir("DROP FUNCTION IF EXISTS dbo.Oran");
            Komut(@"CREATE FUNCTION dbo.Oran (@Deger float, @Toplam float)
RETURNS float
AS
BEGIN
    RETURN (CASE WHEN ISNULL(@Toplam, 0) = 0 THEN 0 ELSE ISNULL(@Deger, 0) * 100 / @Toplam END)
END");
        }
    }
}
