using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace CekirdekLib
{
    public partial class CekirdekLib
    {
        public List<Model.Kisayol_Urun> Get_Urun_Kisayol(int FirmaId, string Sql = "")
        {
            List<Model.Kisayol_Urun> Liste = new();

            try
            {
                string SqlStr = string.Format(@"SELECT * FROM (select A.Id, A.Stk_Id, B.Stk_Resim, (B.Stk_Adi + (CASE WHEN A.StkAdiEki != '' THEN ' ' ELSE '' END) + A.StkAdiEki) Stk_Adi
		                                ,A.Barkod, A.SatisFiyati1, C.Para_Birimi
						                ,(CASE WHEN A.KisayolAdi != '' AND A.KisayolKodu = 'OK1' THEN A.KisayolAdi ELSE Ok1 END) Ok1
						                ,(CASE WHEN A.KisayolAdi != '' AND A.KisayolKodu = 'OK2' THEN A.KisayolAdi ELSE Ok2 END) Ok2
						                ,(CASE WHEN A.KisayolAdi != '' AND A.KisayolKodu = 'OK3' THEN A.KisayolAdi ELSE Ok3 END) Ok3
						                ,(CASE WHEN A.KisayolAdi != '' AND A.KisayolKodu = 'OK4' THEN A.KisayolAdi ELSE Ok4 END) Ok4
                                from F{0}_Stok_Birim A, F{0}_Stok_Kart B, Sys_Para_Birimi C where A.Stk_Id = B.Id and A.Sf1_ParaBirimi = C.Id) T {1}", FirmaId.ToString(), Sql);

                DataTable TabloBilgi = Sql_Tablo_Getir(SqlStr, "");

                for (int i = 0; i < TabloBilgi.Rows.Count; i++)
                {
                    Model.Kisayol_Urun ModelBilgi = new()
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

                    Liste.Add(ModelBilgi);
                }
            }
            catch (Exception ex)
            {
                Hata_Yaz(ex.Message, ex.ToString(), "CekirdekLib // Get_Urun_Kisayol");
            }

            return Liste;
        }

        public List<Model.Iller> Get_Iller()
        {
            List<Model.Iller> TumIller = new()
            {

                new Model.Iller() { Id = 1, Il= "ADANA"}
            ,	new Model.Iller() { Id = 2, Il= "ADIYAMAN"}
            ,	new Model.Iller() { Id = 3, Il= "AFYONKARAHİSAR"}
            ,	new Model.Iller() { Id = 4, Il= "AĞRI"}
            ,	new Model.Iller() { Id = 5, Il= "AMASYA"}
            ,	new Model.Iller() { Id = 6, Il= "ANKARA"}
            ,	new Model.Iller() { Id = 7, Il= "ANTALYA"}
            ,	new Model.Iller() { Id = 8, Il= "ARTVİN"}
            ,	new Model.Iller() { Id = 9, Il= "AYDIN"}
            ,	new Model.Iller() { Id = 10, Il= "BALIKESİR"}
            ,	new Model.Iller() { Id = 11, Il= "BİLECİK"}
            ,	new Model.Iller() { Id = 12, Il= "BİNGÖL"}
            ,	new Model.Iller() { Id = 13, Il= "BİTLİS"}
            ,	new Model.Iller() { Id = 14, Il= "BOLU"}
            ,	new Model.Iller() { Id = 15, Il= "BURDUR"}
            ,	new Model.Iller() { Id = 16, Il= "BURSA"}
            ,	new Model.Iller() { Id = 17, Il= "ÇANAKKALE"}
            ,	new Model.Iller() { Id = 18, Il= "ÇANKIRI"}
            ,	new Model.Iller() { Id = 19, Il= "ÇORUM"}
            ,	new Model.Iller() { Id = 20, Il= "DENİZLİ"}
            ,	new Model.Iller() { Id = 21, Il= "DİYARBAKIR"}
            ,	new Model.Iller() { Id = 22, Il= "EDİRNE"}
            ,	new Model.Iller() { Id = 23, Il= "ELAZIĞ"}
            ,	new Model.Iller() { Id = 24, Il= "ERZİNCAN"}
            ,	new Model.Iller() { Id = 25, Il= "ERZURUM"}
            ,	new Model.Iller() { Id = 26, Il= "ESKİŞEHİR"}
            ,	new Model.Iller() { Id = 27, Il= "GAZİANTEP"}
            ,	new Model.Iller() { Id = 28, Il= "GİRESUN"}
            ,	new Model.Iller() { Id = 29, Il= "GÜMÜŞHANE"}
            ,	new Model.Iller() { Id = 30, Il= "HAKKARİ"}
            ,	new Model.Iller() { Id = 31, Il= "HATAY"}
            ,	new Model.Iller() { Id = 32, Il= "ISPARTA"}
            ,	new Model.Iller() { Id = 33, Il= "MERSİN(İÇEL)"}
            ,	new Model.Iller() { Id = 34, Il= "İSTANBUL"}
            ,	new Model.Iller() { Id = 35, Il= "İZMİR"}
            ,	new Model.Iller() { Id = 36, Il= "KARS"}
            ,	new Model.Iller() { Id = 37, Il= "KASTAMONU"}
            ,	new Model.Iller() { Id = 38, Il= "KAYSERİ"}
            ,	new Model.Iller() { Id = 39, Il= "KIRKLARELİ"}
            ,	new Model.Iller() { Id = 40, Il= "KIRŞEHİR"}
            ,	new Model.Iller() { Id = 41, Il= "KOCAELİ"}
            ,	new Model.Iller() { Id = 42, Il= "KAHRAMANMARAŞ"}
            ,	new Model.Iller() { Id = 43, Il= "KONYA"}
            ,	new Model.Iller() { Id = 44, Il= "KÜTAHYA"}
            ,	new Model.Iller() { Id = 45, Il= "MALATYA"}
            ,	new Model.Iller() { Id = 46, Il= "MANİSA"}
            ,	new Model.Iller() { Id = 47, Il= "MARDİN"}
            ,	new Model.Iller() { Id = 48, Il= "MUĞLA"}
            ,	new Model.Iller() { Id = 49, Il= "MUŞ"}
            ,	new Model.Iller() { Id = 50, Il= "NEVŞEHİR"}
            ,	new Model.Iller() { Id = 51, Il= "NİĞDE"}
            ,	new Model.Iller() { Id = 52, Il= "ORDU"}
            ,	new Model.Iller() { Id = 53, Il= "RİZE"}
            ,	new Model.Iller() { Id = 54, Il= "SAKARYA"}
            ,	new Model.Iller() { Id = 55, Il= "SAMSUN"}
            ,	new Model.Iller() { Id = 56, Il= "SİİRT"}
            ,	new Model.Iller() { Id = 57, Il= "SİNOP"}
            ,	new Model.Iller() { Id = 58, Il= "SİVAS"}
            ,	new Model.Iller() { Id = 59, Il= "TEKİRDAĞ"}
            ,	new Model.Iller() { Id = 60, Il= "TOKAT"}
            ,	new Model.Iller() { Id = 61, Il= "TRABZON"}
            ,	new Model.Iller() { Id = 62, Il= "TUNCELİ"}
            ,	new Model.Iller() { Id = 63, Il= "ŞANLIURFA"}
            ,	new Model.Iller() { Id = 64, Il= "UŞAK"}
            ,	new Model.Iller() { Id = 65, Il= "VAN"}
            ,	new Model.Iller() { Id = 66, Il= "YOZGAT"}
            ,	new Model.Iller() { Id = 67, Il= "ZONGULDAK"}
            ,	new Model.Iller() { Id = 68, Il= "AKSARAY"}
            ,	new Model.Iller() { Id = 69, Il= "BAYBURT"}
            ,	new Model.Iller() { Id = 70, Il= "KARAMAN"}
            ,	new Model.Iller() { Id = 71, Il= "KIRIKKALE"}
            ,	new Model.Iller() { Id = 72, Il= "BATMAN"}
            ,	new Model.Iller() { Id = 73, Il= "ŞIRNAK"}
            ,	new Model.Iller() { Id = 74, Il= "BARTIN"}
            ,	new Model.Iller() { Id = 75, Il= "ARDAHAN"}
            ,	new Model.Iller() { Id = 76, Il= "IĞDIR"}
            ,	new Model.Iller() { Id = 77, Il= "YALOVA"}
            ,	new Model.Iller() { Id = 78, Il= "KARABÜK"}
            ,	new Model.Iller() { Id = 79, Il= "KİLİS"}
            ,	new Model.Iller() { Id = 80, Il= "OSMANİYE"}
            ,	new Model.Iller() { Id = 81, Il= "DÜZCE"}
            };

            return TumIller;
        }
    }
}
