/*
 * Query DTO that adds a single integer Code to the shared QueryDTO base.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.IdentityDTO
{
    public class IdentityAuthenticationProviderDeleteDTQ : QueryDTO
    {
        public int Code { get; set; }
    }
}
