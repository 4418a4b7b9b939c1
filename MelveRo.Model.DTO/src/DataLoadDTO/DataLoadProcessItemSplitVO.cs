/*
 * Process item with one incoming slot and an unbounded list of outgoing connections. The base
 * CanConnectOutgoing always allows another outgoing connection for a list-based item.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadProcessItemSplitVO : DataLoadProcessItemVO, IDataLoadProcessIncomingConnection, IDataLoadProcessOutgoingConnections
    {
        public DataLoadProcessConnectionVO IncomingConnection { get; set; }

        private readonly List<DataLoadProcessConnectionVO> _outgoingConnections = new List<DataLoadProcessConnectionVO>();

        /// <summary>
        /// Always returns true. ConnectOutgoing has already set the connection's ItemSource before
        /// calling this.
        /// </summary>
        public bool AddOutgoingConnection(DataLoadProcessConnectionVO connection)
        {
            _outgoingConnections.Add(connection);

            return true;
        }

        public int CountOutgoingConnections()
        {
            return _outgoingConnections.Count;
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to CountOutgoingConnections()
        /// - 1.
        /// </summary>
        public DataLoadProcessConnectionVO GetOutgoingConnection(int index)
        {
            return _outgoingConnections[index];
        }

        public bool RemoveOutgoingConnection(DataLoadProcessConnectionVO connection)
        {
            return _outgoingConnections.Remove(connection);
        }
    }
}
