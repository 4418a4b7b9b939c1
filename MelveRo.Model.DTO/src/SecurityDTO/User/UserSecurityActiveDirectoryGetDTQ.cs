using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para buscar o usuario no ladp
    /// </summary>
    public class UserSecurityActiveDirectoryGetDTQ : QueryDTO
    {
        /// <summary>
        /// Login do usuário
        /// </summary>
        public string UserLogin { get; set; }
    }
}
