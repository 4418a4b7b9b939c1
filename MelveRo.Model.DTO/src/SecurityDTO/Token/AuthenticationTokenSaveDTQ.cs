using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.Token
{
    /// <summary>
    /// DTQ para salvar os tokens de autenticação
    /// </summary>
    public class AuthenticationTokenSaveDTQ : QueryDTO
    {
        /// <summary>
        /// Tipo de token
        /// </summary>
        public AuthenticationTokenType Type { get; set; }
        /// <summary>
        /// Código do usuário ao foi gerado o token
        /// </summary>
        public string CodeUser { get; set; }
        /// <summary>
        /// token de autenticação gerado
        /// </summary>
        public string Token { get; set; }
    }
}
