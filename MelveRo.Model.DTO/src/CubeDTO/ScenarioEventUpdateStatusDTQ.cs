/*
 * Query object carrying an event id together with a status value and its description text.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventUpdateStatusDTQ : QueryDTO
    {
        public long EventId { get; set; }
        public SimpleProcessStatusType Status { get; set; }
        public string StatusDescription { get; set; }
    }
}
