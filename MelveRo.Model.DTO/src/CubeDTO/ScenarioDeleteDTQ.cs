/*
 * Query object naming a scenario by its application code and scenario id.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioDeleteDTQ : QueryDTO
    {
        public int ApplicationCode { get; set; }
        public int ScenarioId { get; set; }
    }
}
