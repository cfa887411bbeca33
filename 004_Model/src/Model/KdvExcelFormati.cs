/*
 * Flat row of text fields from FaturaTuru through Unvan, with FaturaTarihi held as a string rather
 * than a DateTime, followed by a double Tutar and Matrah pair for each rate.
 */
using FastMember;

namespace Model
{
    public class KdvExcelFormati
    {
        #region Obje
        public string FaturaTuru { get; set; }
        public string FaturaTipi { get; set; }
        public string FaturaNo { get; set; }
        public string FaturaTarihi { get; set; }
        public string VergiNo { get; set; }
        public string VergiDairesi { get; set; }
        public string Unvan { get; set; }
        public double Kdv_0_Tutar { get; set; }
        public double Kdv_0_Matrah { get; set; }
        public double Kdv_1_Tutar { get; set; }
        public double Kdv_1_Matrah { get; set; }
        public double Kdv_8_Tutar { get; set; }
        public double Kdv_8_Matrah { get; set; }
        public double Kdv_18_Tutar { get; set; }
        public double Kdv_18_Matrah { get; set; }
        public double Kdv_10_Tutar { get; set; }
        public double Kdv_10_Matrah { get; set; }
        public double Kdv_20_Tutar { get; set; }
        public double Kdv_20_Matrah { get; set; }
        /// <summary>
        /// This rate is the only one with a Tutar but no matching Matrah property.
        /// </summary>
        public double OIV_7_5_Tutar { get; set; }
        /// <summary>
        /// Stored rather than summed from the rate columns, so callers must keep it consistent with
        /// them.
        /// </summary>
        public double FaturaToplam { get; set; } 
        #endregion
    }
}
