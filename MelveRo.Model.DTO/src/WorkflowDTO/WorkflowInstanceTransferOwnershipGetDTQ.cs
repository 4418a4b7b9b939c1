/*
 * A query carrying only a UserCode string beyond the base QueryDTO members.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceTransferOwnershipGetDTQ : QueryDTO
    {
        public string UserCode { get; set; }
    }
}
