namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A table flowing between the items of a data load process.
    /// </summary>
    public class DataLoadTableVO
    {
    }
}
