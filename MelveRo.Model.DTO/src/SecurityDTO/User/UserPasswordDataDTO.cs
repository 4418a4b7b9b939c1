using System;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// Classe DTO de dados de senha de um usuário da aplicação
    /// </summary>
    public class UserPasswordDataDTO
    {
        /// <summary>
        /// Código de identificação interna do usuario (login)
        /// </summary>
        public long UserCode { get; set; }

        /// <summary>
        /// Indica se o usuário possui a senha expirada
        /// </summary>
        public bool ExpirePassword { get; set; }

        /// <summary>
        /// Indica se o usuário irá ser obrigado a no próximo login trocar a senha
        /// </summary>
        public bool ForcePasswordChangeNextLogin { get; set; }

        /// <summary>
        /// Data da última vez que a senha do usuário foi trocada
        /// </summary>
        public DateTime? LastPasswordChange { get; set; }

        /// <summary>
        /// Data da última vez que o usuário efetuou login no sistema
        /// </summary>
        public DateTime? LastLogin { get; set; }
    }
}
