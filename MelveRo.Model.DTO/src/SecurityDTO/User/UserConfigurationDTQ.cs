using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para gravar Configuração do Usuários
    /// </summary>
    public class UserConfigurationDTQ : QueryDTO
    {
        /// <summary>
        /// Backing field for UserConfiguration, which the constructor fills.
        /// </summary>
        private UserConfigurationDTO _userConfiguration;

        /// <summary>
        /// DTO do usuário
        /// </summary>
        public UserConfigurationDTO UserConfiguration { get => _userConfiguration; set => _userConfiguration = value; }

        /// <summary>
        /// DTQ para gravar Configuração do Usuários
        /// </summary>
        public UserConfigurationDTQ()
        {
            // Starts with an empty configuration so callers can set its fields without first
            // creating the object.
            UserConfiguration = new UserConfigurationDTO();
        }
    }
}
