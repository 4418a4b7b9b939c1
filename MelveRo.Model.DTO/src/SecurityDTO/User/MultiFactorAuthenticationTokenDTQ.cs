using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// dados para autenticação do usuario utilizando multifator
    /// </summary>
    public class MultiFactorAuthenticationTokenDTQ:QueryDTO
    {
        /// <summary>
        /// token de autenticação para consulta de dados
        /// </summary>
        public string Token { get; set; }
    }
}
