/*
 * Carries a cube context code and its new description.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextUpdateDTQ : QueryDTO
    {
        public long Code { get; set; }
        public string Description { get; set; }
    }
}
