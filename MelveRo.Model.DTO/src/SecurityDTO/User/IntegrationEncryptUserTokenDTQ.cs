using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// Query para geração do token de integração
    /// </summary>
    public class IntegrationEncryptUserTokenDTQ : QueryDTO
    {
        /// <summary>
        /// Chave do usuário
        /// </summary>
        public long? UserCode { get; set; }

        /// <summary>
        /// Login do usuário
        /// </summary>
        public string UserLogin { get; set; }
    }
}
