using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para o reset de senha de um usuário
    /// </summary>
    public class UserPasswordResetDTQ : QueryDTO
    {
        /// <summary>
        /// Login do usuario
        /// </summary>
        public string UserLogin { get; set; }
        /// <summary>
        /// Código de reset do usuario (login)
        /// </summary>
        public string ResetCode { get; set; }
        /// <summary>
        /// Senha do usuario (login)
        /// </summary>
        public string Password { get; set; }
    }
}
