using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.CubeDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para gravar Configuração de publishOptions
    /// </summary>
    public class UserCubePublishOptionsSaveDTQ : QueryDTO
    {
        /// <summary>
        /// Código do usuário
        /// </summary>
        public long UserCode { get; set; }
        /// <summary>
        /// Código da aplicação
        /// </summary>
        public int ApplicationCode { get; set; }
        /// <summary>
        /// Publishoptions
        /// </summary>
        public CubePublishOptions CubePublishOptions { get; set; }
    }
}
