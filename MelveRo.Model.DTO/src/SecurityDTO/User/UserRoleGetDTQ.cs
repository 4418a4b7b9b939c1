using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para trazer os usuários de determinada permissão
    /// </summary>
    public class UserRoleGetDTQ : QueryDTO 
    {
        /// <summary>
        /// Código da permissão que deve trazer os usuário
        /// </summary>
        public int RoleCode { get; set; }
    }
}
