/*
 * Query object carrying a scenario id and an application code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventLastNonRevertedDTQ : QueryDTO
    {
        public int ScenarioId { get; set; }
        public int ApplicationCode { get; set; }
    }
}
