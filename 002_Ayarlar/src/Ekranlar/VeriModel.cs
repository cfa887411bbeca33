/*
 * Defines a plain data class that pairs two string values, Alan and ExcelAlan.
 */
using CekirdekLib;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Windows.Forms;

namespace Ayarlar.Ekranlar
{
    public class VeriModel
    {
        /// <summary>
        /// Both properties start as empty strings, so a new instance holds no null until one is
        /// assigned.
        /// </summary>
        public string Alan { get; set; } = "";
        public string ExcelAlan { get; set; } = "";
    }
}
