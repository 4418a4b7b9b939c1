/*
 * Query object filtering scenario events by a list of application codes and by an optional
 * scenario, event type and user. Null optionals carry no value.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventsGetDTQ : QueryDTO
    {
        public List<int> ApplicationsCode { get; set; }
        public int? ScenarioId { get; set; }
        public ScenarioEventType? EventType { get; set; }
        public long? UserCode { get; set; }
    }

}
