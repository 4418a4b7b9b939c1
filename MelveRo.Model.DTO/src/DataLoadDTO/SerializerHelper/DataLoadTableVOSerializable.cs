namespace MelveRo.Model.DTO.DataLoadDTO.SerializerHelper
{
    /// <summary>
    /// A data load table in serializable form.
    /// </summary>
    public class DataLoadTableVOSerializable
    {
    }
}
