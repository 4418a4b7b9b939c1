/*
 * Query carrying two license availability flags, both false by default.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationLimitsGetDTQ : QueryDTO
    {
        public bool HasAvailablePlanningLicense { get; set; }
        public bool HasAvailableConsolidationLicense { get; set; }
    }
}
