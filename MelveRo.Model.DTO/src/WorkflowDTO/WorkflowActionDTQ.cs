/*
 * Query that adds one workflow instance code, a long defaulting to 0, to the QueryDTO fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowActionDTQ : QueryDTO
    {
        private long _instanceCode;

        public long InstanceCode
        {
            get { return _instanceCode; }
            set { _instanceCode = value; }
        }
    }
}
