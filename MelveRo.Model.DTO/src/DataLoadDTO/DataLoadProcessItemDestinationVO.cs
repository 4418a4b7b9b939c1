/*
 * Process item that ends a flow: it has at most one incoming connection and no outgoing
 * connection.
 */
namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadProcessItemDestinationVO : DataLoadProcessItemVO, IDataLoadProcessIncomingConnection
    {
        public DataLoadProcessConnectionVO IncomingConnection { get; set; }
    }
}
