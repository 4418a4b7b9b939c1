using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para salvar os usuários em determinada grupo
    /// </summary>
    public class UserGroupSaveDTQ : QueryDTO 
    {
        /// <summary>
        /// Código do grupo que será atribuído o usuário
        /// </summary>
        public int GroupCode { get; set; }

        /// <summary>
        /// Códigos dos usuários que serão vinculados
        /// </summary>
        public List<long> UsersCode { get; set; }

        /// <summary>
        /// Inicia a instancia
        /// </summary>
        public UserGroupSaveDTQ()
        {
            // Starts with an empty list so codes can be added without a null check. An empty list
            // links no users.
            UsersCode = new List<long>();
        }
    }
}
