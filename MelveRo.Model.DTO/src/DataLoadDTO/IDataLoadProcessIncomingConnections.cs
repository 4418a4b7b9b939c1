namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A process item that takes a list of incoming connections.
    /// </summary>
    public interface IDataLoadProcessIncomingConnections
    {
        /// <summary>
        /// Returns whether the connection was added.
        /// </summary>
        bool AddIncomingConnection(DataLoadProcessConnectionVO connection);

        int CountIncomingConnections();

        /// <summary>
        /// Index runs from 0 to CountIncomingConnections() minus one.
        /// </summary>
        DataLoadProcessConnectionVO GetIncomingConnection(int index);
    }
}
