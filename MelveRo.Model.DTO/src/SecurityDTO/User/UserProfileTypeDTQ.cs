using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para buscar o tipo de perfil do usuário
    /// </summary>
    public class UserProfileTypeDTQ : QueryDTO 
    {
        /// <summary>
        /// Perfil principal de uso do usuário
        /// </summary>
        public UserProfileType MainProfile { get; set; }

        /// <summary>
        /// Perfil de consolidação
        /// </summary>
        public UserProfileConsolidationType MainProfileConsolidation { get; set; }
    }
}
