using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A table flowing between the items of a data load process.
    /// </summary>
    public class DataLoadTableVO
    {
        public DataLoadTableColumnCollectionVO Columns { get; set; } = new DataLoadTableColumnCollectionVO();

        public List<DataLoadTableRowVO> Rows { get; set; } = new List<DataLoadTableRowVO>();
    }
}
