/*
 * Holds an application's state settings as non-nullable values, so unset IDs read as 0 and the
 * alert email flag reads as false. Unlike ApplicationStateDTQ, it cannot mark a value as omitted.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationStateDTO
    {
        private int _applicationCode;
        private int _defaultScenarioId;
        private bool _sendAlertEmailResponsables;

        public int ApplicationCode { get => _applicationCode; set => _applicationCode = value; }
        public int DefaultScenarioId { get => _defaultScenarioId; set => _defaultScenarioId = value; }
        public bool SendAlertEmailResponsables { get => _sendAlertEmailResponsables; set => _sendAlertEmailResponsables = value; }
    }
}
