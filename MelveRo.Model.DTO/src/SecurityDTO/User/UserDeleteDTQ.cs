using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User 
{
    /// <summary>
    /// DTQ para exclusão um usuário
    /// </summary>
    public class UserDeleteDTQ : QueryDTO 
    {
        /// <summary>
        /// Código do usuário a ser excluído
        /// </summary>
        public long Code { get; set; }
    }
}
