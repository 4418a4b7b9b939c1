/*
 * Carries filter text and a cube context code; ExcludeDimensionId starts empty, not null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextApplyDTQ : QueryDTO
    {
        public string Filters { get; set; }
        public int CubeContextCode { get; set; }
        public string ExcludeDimensionId { get; set; } = string.Empty;
    }
}
