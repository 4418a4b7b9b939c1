/*
 * Query object carrying only the ScenarioId whose events are targeted.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventsDeleteDTQ : QueryDTO
    {
        public int ScenarioId { get; set; }
    }
}
