using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.ManagerDTO.Provider;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;
using ClaimVO = MelveRo.Model.DTO.ManagerDTO.Provider.ClaimVO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para buscar o token do usuario
    /// </summary>
    public class UserSecurityTokenGetDTQ : QueryDTO
    {
        /// <summary>
        /// Usuario do provedor para buscar o login e nome.
        /// </summary>
        public ClaimVO Claim { get; set; }

        /// <summary>
        /// Código da Aplicação para verificar a licença.
        /// </summary>
        public int? ApplicationCode { get; set; }

        /// <summary>
        /// Tipo da aplicação, para separar as novas funcionalidades que não existem na automatic
        /// </summary>
        public ApplicationType ApplicationType { get; set; }

        /// <summary>
        /// Culture do usuario
        /// </summary>
        public string Culture { get; set; }

        /// <summary>
        /// Perfil principal de uso do usuário
        /// </summary>
        public UserProfileType UserProfileType { get; set; }

        /// <summary>
        /// Perfil de consolidação
        /// </summary>
        public UserProfileConsolidationType UserProfileConsolidationType { get; set; }
    }
}
