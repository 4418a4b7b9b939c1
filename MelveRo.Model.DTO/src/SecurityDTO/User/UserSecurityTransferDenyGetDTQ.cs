using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para buscar os itens que não estão disponíveis para transferência
    /// </summary>
    public class UserSecurityTransferDenyGetDTQ : QueryDTO
    {
        /// <summary>
        /// Código do usuário que será transferido os itens
        /// </summary>
        public long SourceUserCode { get; set; }

        /// <summary>
        /// Códigos dos usuários de destino
        /// </summary>
        public List<long> DestinationUsersCode { get; set; }
    }
}
