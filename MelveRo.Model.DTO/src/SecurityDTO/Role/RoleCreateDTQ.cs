using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.Role
{
    /// <summary>
    /// DTQ para criar uma nova Role
    /// </summary>
    public class RoleCreateDTQ : QueryDTO
    {
        /// <summary>
        /// Código da Aplicação
        /// </summary>
        public int? AplicationCode { get; set; }
    }
}
