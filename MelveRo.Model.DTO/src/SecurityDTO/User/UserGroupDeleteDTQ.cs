using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para excluir os usuários em determinada grupo
    /// </summary>
    public class UserGroupDeleteDTQ : QueryDTO 
    {
        /// <summary>
        /// Código do grupo que será atribuído o usuário
        /// </summary>
        public int GroupCode { get; set; }
    }
}
