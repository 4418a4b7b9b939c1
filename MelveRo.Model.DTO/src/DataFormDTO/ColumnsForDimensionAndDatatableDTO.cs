/*
 * Carries one column's name and numeric code, paired with a dimension code.
 */
namespace MelveRo.Model.DTO.DataFormDTO
{
    public class ColumnsForDimensionAndDatatableDTO
    {
        public string ColumnName { get; set; }

        public int ColumnCode { get; set; }

        public string DimensionCode { get; set; }
    }
}
