using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para update dos dados da session do usuario
    /// </summary>
    public class UserSessionUpdateDTQ : QueryDTO
    {
        /// <summary>
        /// Identifica se vai atualizar os dados da sessão (dias dos tokens)
        /// </summary>
        public bool UpdateDateSession { get; set; }
    }
}
