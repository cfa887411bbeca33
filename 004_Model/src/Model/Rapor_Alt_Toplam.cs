/*
 * Describes one column by name, field name and data type string, plus an int RowHandle.
 */
namespace Model
{
    public class Rapor_Alt_Toplam
    {
        public string ColumnName { get; set; }
        public string FieldName { get; set; }
        public string DataType { get; set; }
        public int RowHandle { get; set; }
    }
}
