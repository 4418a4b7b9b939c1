/*
 * Read model of a scenario event. It holds the event's identity, scenario and application,
 * creation date, type and status with their description texts, and the acting user. It also holds
 * error text, revert bookkeeping through nullable dates and event codes, and a CanBeReverted flag
 * with its explanation.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System;
using System.Text.Json.Serialization;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class ScenarioEventDTO
    {
        public long EventCode { get; set; }
        public int ScenarioId { get; set; }
        public string ScenarioName { get; set; }
        public int ApplicationCode { get; set; }
        public DateTime CreatedDate { get; set; }
        public ScenarioEventType EventType { get; set; }
        public string EventTypeDescription { get; set; }
        public string Description { get; set; }
        public long UserCode { get; set; }
        public string UserName { get; set; }
        public string UserFullName { get; set; }
        public SimpleProcessStatusType Status { get; set; }
        public string StatusDescription { get; set; }
        public string ErrorDescription { get; set; }
        public DateTime? RevertingDate { get; set; }
        public long? RevertedByEventCode { get; set; }
        public long? NotificationCode { get; set; }
        public bool CanBeReverted { get; set; }
        public string CanBeRevertedExplain { get; set; }
        public long? RevertedEventCode { get; set; }
        /// <summary>
        /// Excluded from System.Text.Json serialization, so that serializer neither writes nor
        /// reads ContextFilter.
        /// </summary>
        [JsonIgnore]
        public string ContextFilter { get; set; }
    }

}
