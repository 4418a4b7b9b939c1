/*
 * Carries optional application and cube context codes; both start null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextDimensionMemberGetDTQ : QueryDTO
    {
        public long? ApplicationCode { get; set; }
        public long? CubeContextCode { get; set; }
    }
}
