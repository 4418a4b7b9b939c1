namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A row of a data load table.
    /// </summary>
    public class DataLoadTableRowVO
    {
    }
}
