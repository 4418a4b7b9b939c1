using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para salvar um usuário
    /// </summary>
    public class UserSaveDTQ : QueryDTO 
    {
        /// <summary>
        /// Objeto de valor do usuario
        /// </summary>
        public UserVO User { get; set; }

        /// <summary>
        /// Código da aplicação
        /// </summary>
        public int ApplicationCode { get; set; }

        /// <summary>
        /// Cultura
        /// </summary>
        public string Culture { get; set; }
    }
}
