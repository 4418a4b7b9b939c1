/*
 * Query object selecting one scenario event by its EventCode.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventGetDTQ : QueryDTO
    {
        public long EventCode { get; set; }
    }
}
