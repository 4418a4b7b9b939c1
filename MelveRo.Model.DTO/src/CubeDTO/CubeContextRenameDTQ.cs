/*
 * Carries a cube context code and the new name for it.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextRenameDTQ : QueryDTO
    {
        public long Code { get; set; }
        public string Name { get; set; }
    }
}
