/*
 * Holds a context hash code, a row and a decimal sum for a group-by result.
 */
namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadGroupByDTO
    {
        public int ContextHashCode { get; set; }

        public DataLoadTableRowVO Row { get; set; }

        public decimal Sum { get; set; }
    }
}
