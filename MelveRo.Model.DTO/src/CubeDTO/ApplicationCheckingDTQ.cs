/*
 * Query carrying an optional application code and name. The code is nullable, so null means no
 * code was given, and the name stays null unless it is set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class ApplicationCheckingDTQ : QueryDTO
    {
        private long? _applicationCode;
        private string _applicationName;

        public long? ApplicationCode { get => _applicationCode; set => _applicationCode = value; }
        public string ApplicationName { get => _applicationName; set => _applicationName = value; }
    }
}
