/*
 * Carries three strings, Authority, ClientId and ClientSecret, for a parameter upgrade query, with
 * no logic of its own.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ParameterDTO
{
    public partial class ParameterUpgradeDTQ : QueryDTO
    {
        #region Public Properties
        public string Authority { get; set; }
        public string ClientId { get; set; }
        public string ClientSecret { get; set; }
        #endregion
    }
}
