/*
 * Builds in-memory model lists for two lookups. The first turns rows of a per-firm stock query
 * into shortcut product items. The second returns a fixed list of provinces. The product lookup
 * runs in three steps: it formats one SQL string, reads it through Sql_Tablo_Getir, then converts
 * each row with the Uzantilar helpers. Failures there are logged through Hata_Yaz rather than
 * thrown, so callers always get a list back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        /// <summary>
        /// FirmaId chooses which firm's tables are read; for example, 3 reads F3_Stok_Birim and
        /// F3_Stok_Kart. Sql is placed verbatim after the outer alias T, so a caller can pass a
        /// clause such as a WHERE on T's columns. The default empty string returns every joined
        /// row.
        /// </summary>
        public List<global::Model.Kisayol_Urun> Get_Urun_Kisayol(int FirmaId, string Sql = "")
        {
            // Created before the try so the method still returns a list, possibly empty, when the
            // query or a conversion fails.
            List<global::Model.Kisayol_Urun> Liste = new();

            try
            {
                // The comma joins act as inner joins, so a unit row without a matching stock card
                // or currency row is left out. Stk_Adi appends StkAdiEki after a single space only
                // when that suffix is non-empty. Each Ok column is replaced by KisayolAdi only
                // when KisayolAdi is non-empty and KisayolKodu names that exact column. For
                // example, KisayolKodu 'OK2' with KisayolAdi 'Cay' yields Ok2 = 'Cay', while Ok1,
                // Ok3 and Ok4 keep their own values.
                string SqlStr = string.Format(@"SELECT * FROM (select A.Id, A.Stk_Id, B.Stk_Resim, (B.Stk_Adi + (CASE WHEN A.StkAdiEki != '' THEN ' ' ELSE '' END) + A.StkAdiEki) Stk_Adi
		                                ,A.Barkod, A.SatisFiyati1, C.Para_Birimi
						                ,(CASE WHEN A.KisayolAdi != '' AND A.KisayolKodu = 'OK1' THEN A.KisayolAdi ELSE Ok1 END) Ok1
						                ,(CASE WHEN A.KisayolAdi != '' AND A.KisayolKodu = 'OK2' THEN A.KisayolAdi ELSE Ok2 END) Ok2
						                ,(CASE WHEN A.KisayolAdi != '' AND A.KisayolKodu = 'OK3' THEN A.KisayolAdi ELSE Ok3 END) Ok3
						                ,(CASE WHEN A.KisayolAdi != '' AND A.KisayolKodu = 'OK4' THEN A.KisayolAdi ELSE Ok4 END) Ok4
                                from F{0}_Stok_Birim A, F{0}_Stok_Kart B, Sys_Para_Birimi C where A.Stk_Id = B.Id and A.Sf1_ParaBirimi = C.Id) T {1}", FirmaId.ToString(), Sql);

                // The outer SELECT * over alias T exposes the computed columns by name, which is
                // what the row lookups below rely on.
                DataTable TabloBilgi = Sql_Tablo_Getir(SqlStr, "");

                for (int i = 0; i < TabloBilgi.Rows.Count; i++)
                {
                    // Each column is read by the alias it has in the query above, so renaming a
                    // column there requires the same change here. The second arguments, -1 for the
                    // ids and 0d for the price, are handed to the Uzantilar converters.
                    global::Model.Kisayol_Urun ModelBilgi = new()
                    {
                        Id = Uzantilar.ObjectToInt(TabloBilgi.Rows[i]["Id"], -1),
                        Stk_Id = Uzantilar.ObjectToInt(TabloBilgi.Rows[i]["Stk_Id"], -1),
                        Stk_Adi = Uzantilar.ObjectToString(TabloBilgi.Rows[i]["Stk_Adi"]),
                        Barkod = Uzantilar.ObjectToString(TabloBilgi.Rows[i]["Barkod"]),
                        SatisFiyati1 = Uzantilar.ObjectToDouble(TabloBilgi.Rows[i]["SatisFiyati1"], 0d),
                        Para_Birimi = Uzantilar.ObjectToString(TabloBilgi.Rows[i]["Para_Birimi"]),
                        Stk_Resim = Uzantilar.ObjectToImage(TabloBilgi.Rows[i]["Stk_Resim"]),
                        Ok1 = Uzantilar.ObjectToString(TabloBilgi.Rows[i]["Ok1"]),
                        Ok2 = Uzantilar.ObjectToString(TabloBilgi.Rows[i]["Ok2"]),
                        Ok3 = Uzantilar.ObjectToString(TabloBilgi.Rows[i]["Ok3"]),
                        Ok4 = Uzantilar.ObjectToString(TabloBilgi.Rows[i]["Ok4"]),
                    };

                    // Rows are added one by one. If a conversion throws partway through, the rows
                    // added before it stay in the returned list.
                    Liste.Add(ModelBilgi);
                }
            }
            catch (Exception ex)
            {
                // The exception is only logged here. Execution continues to the return, so callers
                // cannot tell a failure from an empty result except through the log.
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Urun_Kisayol");
            }

            // Returns the list built so far. It is empty when no rows matched, when the query
            // failed, or when the first row failed to convert.
            return Liste;
        }

        /// <summary>
        /// Uses no database or state, and builds a new list on every call. A caller may therefore
        /// modify the result without affecting any other caller.
        /// </summary>
        public List<global::Model.Iller> Get_Iller()
        {
            // Holds 81 entries with Id values 1 through 81 in ascending order. Entries 68 to 81
            // follow ZONGULDAK, so the list is ordered by Id rather than alphabetically by Il. A
            // caller that needs names in alphabetical order must sort the list itself.
            List<global::Model.Iller> TumIller = new()
            {

                new global::Model.Iller() { Id = 1, Il= "ADANA"}
            ,	new global::Model.Iller() { Id = 2, Il= "ADIYAMAN"}
            ,	new global::Model.Iller() { Id = 3, Il= "AFYONKARAHİSAR"}
            ,	new global::Model.Iller() { Id = 4, Il= "AĞRI"}
            ,	new global::Model.Iller() { Id = 5, Il= "AMASYA"}
            ,	new global::Model.Iller() { Id = 6, Il= "ANKARA"}
            ,	new global::Model.Iller() { Id = 7, Il= "ANTALYA"}
            ,	new global::Model.Iller() { Id = 8, Il= "ARTVİN"}
            ,	new global::Model.Iller() { Id = 9, Il= "AYDIN"}
            ,	new global::Model.Iller() { Id = 10, Il= "BALIKESİR"}
            ,	new global::Model.Iller() { Id = 11, Il= "BİLECİK"}
            ,	new global::Model.Iller() { Id = 12, Il= "BİNGÖL"}
            ,	new global::Model.Iller() { Id = 13, Il= "BİTLİS"}
            ,	new global::Model.Iller() { Id = 14, Il= "BOLU"}
            ,	new global::Model.Iller() { Id = 15, Il= "BURDUR"}
            ,	new global::Model.Iller() { Id = 16, Il= "BURSA"}
            ,	new global::Model.Iller() { Id = 17, Il= "ÇANAKKALE"}
            ,	new global::Model.Iller() { Id = 18, Il= "ÇANKIRI"}
            ,	new global::Model.Iller() { Id = 19, Il= "ÇORUM"}
            ,	new global::Model.Iller() { Id = 20, Il= "DENİZLİ"}
            ,	new global::Model.Iller() { Id = 21, Il= "DİYARBAKIR"}
            ,	new global::Model.Iller() { Id = 22, Il= "EDİRNE"}
            ,	new global::Model.Iller() { Id = 23, Il= "ELAZIĞ"}
            ,	new global::Model.Iller() { Id = 24, Il= "ERZİNCAN"}
            ,	new global::Model.Iller() { Id = 25, Il= "ERZURUM"}
            ,	new global::Model.Iller() { Id = 26, Il= "ESKİŞEHİR"}
            ,	new global::Model.Iller() { Id = 27, Il= "GAZİANTEP"}
            ,	new global::Model.Iller() { Id = 28, Il= "GİRESUN"}
            ,	new global::Model.Iller() { Id = 29, Il= "GÜMÜŞHANE"}
            ,	new global::Model.Iller() { Id = 30, Il= "HAKKARİ"}
            ,	new global::Model.Iller() { Id = 31, Il= "HATAY"}
            ,	new global::Model.Iller() { Id = 32, Il= "ISPARTA"}
            ,	new global::Model.Iller() { Id = 33, Il= "MERSİN(İÇEL)"}
            ,	new global::Model.Iller() { Id = 34, Il= "İSTANBUL"}
            ,	new global::Model.Iller() { Id = 35, Il= "İZMİR"}
            ,	new global::Model.Iller() { Id = 36, Il= "KARS"}
            ,	new global::Model.Iller() { Id = 37, Il= "KASTAMONU"}
            ,	new global::Model.Iller() { Id = 38, Il= "KAYSERİ"}
            ,	new global::Model.Iller() { Id = 39, Il= "KIRKLARELİ"}
            ,	new global::Model.Iller() { Id = 40, Il= "KIRŞEHİR"}
            ,	new global::Model.Iller() { Id = 41, Il= "KOCAELİ"}
            ,	new global::Model.Iller() { Id = 42, Il= "KAHRAMANMARAŞ"}
            ,	new global::Model.Iller() { Id = 43, Il= "KONYA"}
            ,	new global::Model.Iller() { Id = 44, Il= "KÜTAHYA"}
            ,	new global::Model.Iller() { Id = 45, Il= "MALATYA"}
            ,	new global::Model.Iller() { Id = 46, Il= "MANİSA"}
            ,	new global::Model.Iller() { Id = 47, Il= "MARDİN"}
            ,	new global::Model.Iller() { Id = 48, Il= "MUĞLA"}
            ,	new global::Model.Iller() { Id = 49, Il= "MUŞ"}
            ,	new global::Model.Iller() { Id = 50, Il= "NEVŞEHİR"}
            ,	new global::Model.Iller() { Id = 51, Il= "NİĞDE"}
            ,	new global::Model.Iller() { Id = 52, Il= "ORDU"}
            ,	new global::Model.Iller() { Id = 53, Il= "RİZE"}
            ,	new global::Model.Iller() { Id = 54, Il= "SAKARYA"}
            ,	new global::Model.Iller() { Id = 55, Il= "SAMSUN"}
            ,	new global::Model.Iller() { Id = 56, Il= "SİİRT"}
            ,	new global::Model.Iller() { Id = 57, Il= "SİNOP"}
            ,	new global::Model.Iller() { Id = 58, Il= "SİVAS"}
            ,	new global::Model.Iller() { Id = 59, Il= "TEKİRDAĞ"}
            ,	new global::Model.Iller() { Id = 60, Il= "TOKAT"}
            ,	new global::Model.Iller() { Id = 61, Il= "TRABZON"}
            ,	new global::Model.Iller() { Id = 62, Il= "TUNCELİ"}
            ,	new global::Model.Iller() { Id = 63, Il= "ŞANLIURFA"}
            ,	new global::Model.Iller() { Id = 64, Il= "UŞAK"}
            ,	new global::Model.Iller() { Id = 65, Il= "VAN"}
            ,	new global::Model.Iller() { Id = 66, Il= "YOZGAT"}
            ,	new global::Model.Iller() { Id = 67, Il= "ZONGULDAK"}
            ,	new global::Model.Iller() { Id = 68, Il= "AKSARAY"}
            ,	new global::Model.Iller() { Id = 69, Il= "BAYBURT"}
            ,	new global::Model.Iller() { Id = 70, Il= "KARAMAN"}
            ,	new global::Model.Iller() { Id = 71, Il= "KIRIKKALE"}
            ,	new global::Model.Iller() { Id = 72, Il= "BATMAN"}
            ,	new global::Model.Iller() { Id = 73, Il= "ŞIRNAK"}
            ,	new global::Model.Iller() { Id = 74, Il= "BARTIN"}
            ,	new global::Model.Iller() { Id = 75, Il= "ARDAHAN"}
            ,	new global::Model.Iller() { Id = 76, Il= "IĞDIR"}
            ,	new global::Model.Iller() { Id = 77, Il= "YALOVA"}
            ,	new global::Model.Iller() { Id = 78, Il= "KARABÜK"}
            ,	new global::Model.Iller() { Id = 79, Il= "KİLİS"}
            ,	new global::Model.Iller() { Id = 80, Il= "OSMANİYE"}
            ,	new global::Model.Iller() { Id = 81, Il= "DÜZCE"}
            };

            // Each call returns its own new instance, so changes made by one caller never appear
            // in another caller's list.
            return TumIller;
        }
    }
}
