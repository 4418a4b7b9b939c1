/*
 * Process item with one outgoing slot and a list of incoming connections. Its CanConnectIncoming
 * override caps that list at two. The constructor sets it to consume only its main input.
 */
using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadProcessItemJoinVO : DataLoadProcessItemVO, IDataLoadProcessIncomingConnections, IDataLoadProcessOutgoingConnection
    {
        public DataLoadProcessItemJoinVO()
        {
            this.ConsumeOnlyOfTheMainInput = true;
        }

        public DataLoadProcessConnectionVO OutgoingConnection { get; set; }

        private readonly List<DataLoadProcessConnectionVO> _incomingConnections = new List<DataLoadProcessConnectionVO>();

        /// <summary>
        /// Appends without any check and always returns true. The two-connection cap holds only
        /// when callers go through ConnectIncoming, which tests CanConnectIncoming first.
        /// </summary>
        public bool AddIncomingConnection(DataLoadProcessConnectionVO connection)
        {
            _incomingConnections.Add(connection);

            return true;
        }

        public override bool CanConnectIncoming()
        {
            return base.CanConnectIncoming() && _incomingConnections.Count < 2;
        }

        public int CountIncomingConnections()
        {
            return _incomingConnections.Count;
        }

        public DataLoadProcessConnectionVO GetIncomingConnection(int index)
        {
            return _incomingConnections[index];
        }

        /// <summary>
        /// Matches by reference and returns false when the connection is absent. The connection's
        /// ItemDestination is left unchanged.
        /// </summary>
        public bool RemoveIncomingConnection(DataLoadProcessConnectionVO connection)
        {
            return _incomingConnections.Remove(connection);
        }
    }
}
