/*
 * Query for an application's consolidation scenarios with an optional scenario ID.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class CubeConsolidationScenariosGetDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public int? ScenarioId { get; set; }
    }
}
