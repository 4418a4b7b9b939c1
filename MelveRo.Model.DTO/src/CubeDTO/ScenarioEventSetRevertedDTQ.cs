/*
 * Query object pairing an EventCode with a RevertedByEventCode, both long values.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventSetRevertedDTQ : QueryDTO
    {
        public long EventCode { get; set; }
        public long RevertedByEventCode { get; set; }
    }
}
