/*
 * Adds no members to QueryDTO, so it carries only the base query's fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessCreateDTQ: QueryDTO
    {
    }
}
