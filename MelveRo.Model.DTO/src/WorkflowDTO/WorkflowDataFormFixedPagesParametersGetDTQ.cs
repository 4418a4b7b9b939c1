/*
 * Query carrying one workflow instance code, as an int, on top of the QueryDTO fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowDataFormFixedPagesParametersGetDTQ : QueryDTO
    {
        public int InstanceCode { get; set; }
    }
}
