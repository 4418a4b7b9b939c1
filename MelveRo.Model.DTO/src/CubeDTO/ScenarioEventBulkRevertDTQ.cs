/*
 * Query object naming a scenario within an application, an event code to exclude, and the code of
 * the reverting event.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventBulkRevertDTQ : QueryDTO
    {
        public int ScenarioId { get; set; }
        public int ApplicationCode { get; set; }
        public long ExcludeEventCode { get; set; }
        public long RevertedByEventCode { get; set; }
    }
}
