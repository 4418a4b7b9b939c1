/*
 * Names a form and a cube context to apply; ExcludeDimensionId starts empty, not null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeContextApplyContextDTQ : QueryDTO
    {
        public int FormCode { get; set; }
        public int CubeContextCode { get; set; }
        public string ExcludeDimensionId { get; set; } = string.Empty;
    }
}
