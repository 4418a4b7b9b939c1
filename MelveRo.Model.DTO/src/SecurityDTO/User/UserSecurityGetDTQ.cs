using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.IdentityDTO;
using MelveRo.Model.DTO.ManagerDTO.Provider;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Security;
using ClaimVO = MelveRo.Model.DTO.ManagerDTO.Provider.ClaimVO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para busca de um ou vários usuários
    /// <para>Caso o usuário seja passado, será verificado se o usuário possui acesso aos usuários filhos da aplicação, do tipo usuário, para retornar os atuais e respectivos atributos</para>
    /// </summary>
    public class UserSecurityGetDTQ : QueryDTO
    {
        /// <summary>
        /// Informações do usuário do Identity
        /// </summary>
        public ClaimVO Claim { get; set; }

        /// <summary>
        /// Tipo do provedor do identity
        /// </summary>
        public IdentityAuthenticationProviderType IdentityAuthenticationProviderType { get; set; }

        /// <summary>
        /// Indica se há licença de planejamento disponível
        /// </summary>
        public bool HasAvailablePlanningLicense { get; set; }

        /// <summary>
        /// Indica se há licença de consolidação disponível
        /// </summary>
        public bool HasAvailableConsolidationLicense { get; set; }

        /// <summary>
        /// Perfil principal de uso do usuário
        /// </summary>
        public UserProfileType UserProfileType { get; set; }

        /// <summary>
        /// Perfil de consolidação
        /// </summary>
        public UserProfileConsolidationType UserProfileConsolidationType { get; set; }

        /// <summary>
        /// Código da aplicação
        /// </summary>
        public int? ApplicationCode { get; set; }

        /// <summary>
        /// Cultura
        /// </summary>
        public string Culture { get; set; }
    }
}
