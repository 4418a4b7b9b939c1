using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para buscar os usuários em determinada grupo
    /// </summary>
    public class UserGroupGetDTQ : QueryDTO 
    {
        /// <summary>
        /// Código do grupo que será atribuído o usuário
        /// </summary>
        public int GroupCode { get; set; }
    }
}
