using System.Collections.Generic;

namespace MelveRo.Model.DTO.DataLoadDTO
{
    /// <summary>
    /// Represents the process graph of a Data load.
    /// </summary>
    public class DataLoadProcessVO
    {
        /// <summary>
        /// Get the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Get the template code.
        /// </summary>
        public long TemplateCode { get; set; }

        /// <summary>
        /// Get the items.
        /// </summary>
        public List<DataLoadProcessItemVO> Items { get; } = new List<DataLoadProcessItemVO>();

        /// <summary>
        /// Get the connections.
        /// </summary>
        public List<DataLoadProcessConnectionVO> Connections { get; } = new List<DataLoadProcessConnectionVO>();

        /// <summary>
        /// Connects two items together.
        /// </summary>
        /// <param name="itemSource">The item to connect from.</param>
        /// <param name="itemDestination">The item to connect to.</param>
        /// <returns>The new connection. Null if connection is not possible.</returns>
        public DataLoadProcessConnectionVO Connect(DataLoadProcessItemVO itemSource, DataLoadProcessItemVO itemDestination)
        {
            // Both ends are checked before either item is changed, so a refused connection leaves
            // both items and the list untouched.
            if (!itemSource.CanConnectOutgoing())
            {
                return null;
            }

            if (!itemDestination.CanConnectIncoming())
            {
                return null;
            }

            // The connection is registered on both items and then in the graph list, so all three
            // stay in step.
            DataLoadProcessConnectionVO connection = new DataLoadProcessConnectionVO();
            itemSource.ConnectOutgoing(connection);
            itemDestination.ConnectIncoming(connection);

            this.Connections.Add(connection);

            return connection;
        }
    }
}
