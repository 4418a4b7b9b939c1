/*
 * Query carrying a single name string; it is null unless assigned.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ManagerDTO.Certificate
{
    public class CertificateGetDTQ : QueryDTO
    {
        public string Name { get; set; }
    }
}
