/*
 * Holds the names and ids used to read scenario consolidation data. ScenarioId is optional.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioConsolidationGetDTQ : QueryDTO
    {
        public string DimensionScenarioId { get; set; }
        public string DimensionTimeId { get; set; }
        public string FactScenarioTableName { get; set; }
        /// <summary>
        /// A null ScenarioId is kept distinct from 0.
        /// </summary>
        public int? ScenarioId { get; set; }
    }
}
