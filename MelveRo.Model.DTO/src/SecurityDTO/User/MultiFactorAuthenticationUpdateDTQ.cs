using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// dados para autenticação do usuario utilizando multifator
    /// </summary>
    public class MultiFactorAuthenticationUpdateDTQ: QueryDTO
    {
        /// <summary>
        /// Login do usuário
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// token de autenticação para consulta de dados
        /// </summary>
        public string Token { get; set; }
  
        /// <summary>
        /// cliente
        /// </summary>
        public string Client { get; set; }
        
    }
}
