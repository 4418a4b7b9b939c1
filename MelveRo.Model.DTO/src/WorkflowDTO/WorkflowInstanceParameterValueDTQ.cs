/*
 * A query naming one workflow instance by InstanceCode, plus a DataFormID string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceParameterValueDTQ : QueryDTO
    {
        public long InstanceCode { get; set; }
        public string DataFormID { get; set; }
    }
}
