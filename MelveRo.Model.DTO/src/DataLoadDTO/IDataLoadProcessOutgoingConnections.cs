namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// A process item that takes a list of outgoing connections.
    /// </summary>
    public interface IDataLoadProcessOutgoingConnections
    {
        /// <summary>
        /// Returns whether the connection was added.
        /// </summary>
        bool AddOutgoingConnection(DataLoadProcessConnectionVO connection);

        int CountOutgoingConnections();

        /// <summary>
        /// Index runs from 0 to CountOutgoingConnections() minus one.
        /// </summary>
        DataLoadProcessConnectionVO GetOutgoingConnection(int index);
    }
}
