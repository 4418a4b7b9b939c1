using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A row of a data load table: one cell per column.
    /// </summary>
    public class DataLoadTableRowVO
    {
        public List<DataLoadTableCellVO> Cells { get; set; } = new List<DataLoadTableCellVO>();
    }
}
