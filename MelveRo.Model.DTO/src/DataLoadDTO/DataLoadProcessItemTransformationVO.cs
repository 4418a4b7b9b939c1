/*
 * Process item in the middle of a flow, with one incoming slot and one outgoing slot.
 */
namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadProcessItemTransformationVO : DataLoadProcessItemVO, IDataLoadProcessIncomingConnection, IDataLoadProcessOutgoingConnection
    {
        public DataLoadProcessConnectionVO IncomingConnection { get; set; }

        public DataLoadProcessConnectionVO OutgoingConnection { get; set; }
    }
}
