using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para buscar usuário pelo login e email
    /// </summary>
    public class UserLoginEmailGetDTQ : QueryDTO 
    {
        /// <summary>
        /// Login do usuário
        /// </summary>
        public string Login { get;  set; }

        /// <summary>
        /// Email do usuário
        /// </summary>
        public string Email { get; set; }
    }
}
