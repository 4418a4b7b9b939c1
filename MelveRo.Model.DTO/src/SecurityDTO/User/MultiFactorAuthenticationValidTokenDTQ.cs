using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para a validação do token do multi-fator de autenticação
    /// </summary>
    public class MultiFactorAuthenticationValidTokenDTQ : QueryDTO
    {
        /// <summary>
        /// Token de validação
        /// </summary>
        public string Token { get; set; }
        
        /// <summary>
        /// Código do usuário
        /// </summary>
        public long UserCode { get; set; }
    }
}
