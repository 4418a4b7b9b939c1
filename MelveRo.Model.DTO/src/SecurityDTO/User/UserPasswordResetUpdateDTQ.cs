using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para o update do código de reset de senha do usuário
    /// </summary>
    public class UserPasswordResetUpdateDTQ : QueryDTO
    {
        /// <summary>
        /// Login do usuario
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// Data do reset do usuario (login)
        /// </summary>
        public System.DateTime? ResetDate { get; set; }

        /// <summary>
        /// Código de reset do usuario (login)
        /// </summary>
        public string ResetCode { get; set; }
    }
}
