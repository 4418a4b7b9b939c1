namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A process item that takes one outgoing connection.
    /// </summary>
    public interface IDataLoadProcessOutgoingConnection
    {
        DataLoadProcessConnectionVO OutgoingConnection { get; set; }
    }
}
