using System.Collections.Generic;
using System.Text.Json.Serialization;
using MelveRo.Model.DTO.DataLoadDTO.SerializerHelper.Converters;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// The columns of a data load table, written to JSON as an array.
    /// </summary>
    [JsonConverter(typeof(DataLoadTableColumnCollectionVOConverter))]
    public class DataLoadTableColumnCollectionVO : List<DataLoadTableColumnVO>
    {
    }
}
