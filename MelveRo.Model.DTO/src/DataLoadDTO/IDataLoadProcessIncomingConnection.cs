namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A process item that takes one incoming connection.
    /// </summary>
    public interface IDataLoadProcessIncomingConnection
    {
        DataLoadProcessConnectionVO IncomingConnection { get; set; }
    }
}
