namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A column of a data load table.
    /// </summary>
    public class DataLoadTableColumnVO
    {
        public string Name { get; set; }
    }
}
