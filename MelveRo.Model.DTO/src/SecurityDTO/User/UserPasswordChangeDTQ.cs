using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTA para mudar a senha de um usuário
    /// </summary>
    public class UserPasswordChangeDTQ : QueryDTO
    {
        /// <summary>
        /// Flag para informar que pode devolver mensagem ao usuário
        /// </summary>
        public bool AllowMessage { get; set; }

        /// <summary>
        /// Login do usuário
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// Senha antiga do usuário (atual)
        /// </summary>
        public string OldPassword { get; set; }

        /// <summary>
        /// Senha nova do usuário
        /// </summary>
        public string NewPassword { get; set; }
    }
}
