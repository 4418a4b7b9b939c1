using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Query para verificar se o usuário pertence à role
    /// </summary>
    public class WorkflowRoleIsUserInRoleDTQ : QueryDTO
    {
        /// <summary>
        /// Código de usuário
        /// </summary>
        public long UserCode { get; set; }

        /// <summary>
        /// Código de role
        /// </summary>
        public int RoleCode { get; set; }

        /// <summary>
        /// Retorna um novo QueryDTO
        /// </summary>
        /// <param name="query"></param>
        /// <param name="userCode"></param>
        /// <param name="roleCode"></param>
        /// <returns></returns>
        public static WorkflowRoleIsUserInRoleDTQ Create(QueryDTO query, long userCode, int roleCode)
        {
            // The result is built from the incoming query first, so the shared query data comes
            // from that conversion. Only the user and role codes are set here.
            WorkflowRoleIsUserInRoleDTQ dto = query.To<WorkflowRoleIsUserInRoleDTQ>();
            // The codes are stored as given. Zero or negative codes are not rejected.
            dto.UserCode = userCode;
            dto.RoleCode = roleCode;

            return dto;
        }
    }
}
