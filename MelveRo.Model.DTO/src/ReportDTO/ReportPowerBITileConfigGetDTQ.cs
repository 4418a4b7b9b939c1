/*
 * Carries only a navigation URL for looking up a tile configuration.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ReportDTO
{
    public partial class ReportPowerBITileConfigGetDTQ : QueryDTO
    {
        public string NavigationUrl { get; set; }
    }
}
