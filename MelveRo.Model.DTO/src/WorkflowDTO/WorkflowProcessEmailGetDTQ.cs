/*
 * A query carrying only DataTableCode, an int that defaults to 0.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessEmailGetDTQ : QueryDTO
    {
        public int DataTableCode { get; set; }
    }
}
