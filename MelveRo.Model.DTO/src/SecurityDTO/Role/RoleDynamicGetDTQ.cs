using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.Role
{
    /// <summary>
    /// DTQ para buscar as colunas de uma tabela de regra dinâmica
    /// </summary>
    public class RoleDynamicGetDTQ : QueryDTO
    {
        /// <summary>
        /// Nome da tabela
        /// </summary>
        public string TableName { get; set; }
    }
}
