/*
 * Query object holding the values for a new scenario event: scenario id and name, application
 * code, event type, description, user, status, error text and a ContextFilter string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioCreateEventDTQ : QueryDTO
    {
        public int ScenarioId { get; set; }
        public string ScenarioName { get; set; }
        public int ApplicationCode { get; set; }
        public ScenarioEventType EventType { get; set; }
        public string EventDescription { get; set; }
        public long UserCode { get; set; }
        public SimpleProcessStatusType Status { get; set; }
        public string ErrorDescription { get; set; }
        /// <summary>
        /// Nullable, so an event may carry no notification code.
        /// </summary>
        public long? NotificationCode { get; set; }
        public string ContextFilter { get; set; }
    }
}
