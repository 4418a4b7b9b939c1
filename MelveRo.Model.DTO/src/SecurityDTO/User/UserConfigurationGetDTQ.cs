using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para busca de Configuração do Usuário,
    /// </summary>
    public class UserConfigurationGetDTQ : QueryDTO
    {
        /// <summary>
        /// Código do usuário
        /// </summary>
        public string CodUser{ get; set; }

        /// <summary>
        /// Cód.da configuração.
        /// </summary>
        public string ConfigurationCode { get; set; }

        /// <summary>
        /// DTQ para busca de Configuração do Usuário,
        /// </summary>
        public UserConfigurationGetDTQ()
        {
        }
    }
}
