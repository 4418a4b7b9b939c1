/*
 * Process item that starts a flow: it has one outgoing slot and no incoming side.
 */
namespace MelveRo.Model.DTO.DataLoadDTO
{
    public class DataLoadProcessItemSourceVO : DataLoadProcessItemVO, IDataLoadProcessOutgoingConnection
    {
        public DataLoadProcessConnectionVO OutgoingConnection { get; set; }
    }
}
