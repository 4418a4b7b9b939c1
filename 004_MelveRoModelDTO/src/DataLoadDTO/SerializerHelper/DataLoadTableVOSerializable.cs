using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO.SerializerHelper
{
    /// <summary>
    /// A data load table in serializable form: its columns and each row's cell values.
    /// </summary>
    public class DataLoadTableVOSerializable
    {
        public DataLoadTableColumnCollectionVO Columns { get; set; } = new DataLoadTableColumnCollectionVO();

        public List<List<object>> Rows { get; set; } = new List<List<object>>();
    }
}
