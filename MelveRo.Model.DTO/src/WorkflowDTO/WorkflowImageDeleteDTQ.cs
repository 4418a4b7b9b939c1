/*
 * Query naming one image to delete by a long code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowImageDeleteDTQ : QueryDTO
    {
        public long Code { get; set; }
    }
}
