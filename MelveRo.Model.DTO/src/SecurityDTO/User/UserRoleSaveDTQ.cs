using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para dar a um ou mais usuários a determinada permissão
    /// </summary>
    public class UserRoleSaveDTQ : QueryDTO 
    {
        /// <summary>
        /// Código da permissão que será atribuída ao usuário
        /// </summary>
        public int RoleCode { get; set; }

        /// <summary>
        /// Códigos dos usuários que serão vinculados
        /// </summary>
        public List<long> UsersCode { get; set; }

        /// <summary>
        /// Inicia a instancia
        /// </summary>
        public UserRoleSaveDTQ()
        {
            // Starts with an empty list so codes can be added without a null check. An empty list
            // assigns the role to no users.
            UsersCode = new List<long>();
        }
    }
}
