using System;

namespace  MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// Dto para reset de senha de usuário
    /// </summary>
    public class UserPasswordResetDTO 
    {
        /// <summary>
        /// Data da solicitação do reset da senha do usuario
        /// </summary>
        public DateTime? ResetDate { get; set; }

        /// <summary>
        /// Código gerado para validação do link de reset de senha
        /// </summary>
        public string ResetCode { get; set; }

        /// <summary>
        /// Código de identificação interna do usuario (login)
        /// </summary>
        public long UserCode { get; set; }
    }
}
