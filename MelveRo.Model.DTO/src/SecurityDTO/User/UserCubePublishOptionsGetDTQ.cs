using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para busca do parametro de configuração de publishoptions,
    /// </summary>
    public class UserCubePublishOptionsGetDTQ : QueryDTO
    {
        /// <summary>
        /// Código do usuário
        /// </summary>
        public long UserCode { get; set; }
        /// <summary>
        /// Código da aplicação
        /// </summary>
        public int ApplicationCode { get; set; }
    }
}
