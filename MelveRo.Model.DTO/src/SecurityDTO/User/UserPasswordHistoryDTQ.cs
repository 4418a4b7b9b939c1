using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para verificar se a senha informada está na quantidade de histórico de senhas
    /// </summary>
    public class UserPasswordHistoryDTQ : QueryDTO
    {
        /// <summary>
        /// Login do usuário
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// Senha do usuário
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Quantidade de histórico de senhas
        /// </summary>
        public int? QuantityPasswordHistory { get; set; }
    }
}
