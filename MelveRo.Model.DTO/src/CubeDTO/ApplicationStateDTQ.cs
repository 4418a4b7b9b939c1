/*
 * Query for changing an application's state settings.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationStateDTQ : QueryDTO
    {
        private int _applicationCode;
        private int? _defaultScenarioId;
        /// <summary>
        /// Starts as false rather than null, so the alert flag reads as false unless a caller
        /// explicitly sets it, possibly to null.
        /// </summary>
        private bool? _sendAlertEmailResponsables = false;

        public int ApplicationCode { get => _applicationCode; set => _applicationCode = value; }
        public int? DefaultScenarioId { get => _defaultScenarioId; set => _defaultScenarioId = value; }
        public bool? SendAlertEmailResponsables { get => _sendAlertEmailResponsables; set => _sendAlertEmailResponsables = value; }
    }
}
