/*
 * Query object locating one state value by application, by time dimension id and time member id,
 * and by scenario dimension id and scenario member id.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioStateGetValueDTQ : QueryDTO
    {
        #region [ Propriedades ]
        public int ApplicationCode { get; set; }
        public string DimensionTimeId { get; set; }
        public long TimeMemberId { get; set; }
        public string DimensionScenarioId { get; set; }
        public long ScenarioMemberId { get; set; }
        #endregion
    }
}
