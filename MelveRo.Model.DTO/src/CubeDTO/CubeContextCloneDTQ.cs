/*
 * Carries the code of a cube context and a name for cloning it.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextCloneDTQ : QueryDTO
    {
        public long Code { get; set; }
        public string Name { get; set; }
    }
}
