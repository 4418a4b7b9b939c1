using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para criar um novo usuário
    /// </summary>
    public class UserSecurityActiveDirectorySaveDTQ : QueryDTO 
    { 
        /// <summary>
        /// Dados do usuário ad
        /// </summary>
        public UserSecurityActiveDirectoryDTO UserSecurityActiveDirectory { get; set; }

        /// <summary>
        /// Código da aplicação
        /// </summary>
        public int ApplicationCode { get; set; }

        /// <summary>
        /// Perfil principal do usuário
        /// </summary>
        public UserProfileType UserProfileType { get; set; }

        /// <summary>
        /// Perfil de uso (consolidação) do usuarios
        /// </summary>
        public UserProfileConsolidationType UserProfileConsolidationType { get; set; }

        /// <summary>
        /// Cultura
        /// </summary>
        public string Culture { get; set; }
    }
}
