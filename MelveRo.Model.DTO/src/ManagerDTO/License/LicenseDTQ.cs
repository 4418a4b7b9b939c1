/*
 * Query carrying a version string, which is null unless assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.License
{
    public class LicenseDTQ : QueryDTO
    {
        public string Version { get; set; }
    }
}
