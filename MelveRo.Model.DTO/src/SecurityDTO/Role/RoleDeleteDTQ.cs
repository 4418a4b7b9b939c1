using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.Role 
{
    /// <summary>
    /// DTQ para excluir uma role
    /// </summary>
    public class RoleDeleteDTQ : QueryDTO 
    {
        /// <summary>
        /// Código da role que será excluída
        /// </summary>
        public int Code { get; set; }
    }
}
