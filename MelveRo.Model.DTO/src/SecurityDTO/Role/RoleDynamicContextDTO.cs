using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.Role
{
    /// <summary>
    /// DTO com a tabela dinamica 
    /// </summary>
    public class RoleDynamicContextDTO
    {
        /// <summary>
        /// Nome da tabela
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// lista com as colunas
        /// </summary>
        public List<RoleDynamicContextItemDTO> Context { get; set; } = new List<RoleDynamicContextItemDTO>();
    }
}
