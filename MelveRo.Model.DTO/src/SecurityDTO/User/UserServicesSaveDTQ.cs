using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para salvar serviços
    /// </summary>
    public class UserServicesSaveDTQ : QueryDTO
    {
        /// <summary>
        /// Código do usuário ao qual os serviços pertencem
        /// </summary>
        public long UserCode { get; set; }
        /// <summary>
        /// Serviços do usuario
        /// </summary>
        public List<UserServiceVO> Services { get; set; }
    }
}
