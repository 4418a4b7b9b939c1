/*
 * Query object naming an event by its long EventId.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventRevertDTQ : QueryDTO
    {
        public long EventId { get; set; }
    }
}
