/*
 * Carries the application code whose cube contexts are listed.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextGetListDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
    }
}
