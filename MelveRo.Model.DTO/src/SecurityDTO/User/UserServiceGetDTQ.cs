using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para buscar o usuário de serviço
    /// </summary>
    public class UserServiceGetDTQ : QueryDTO
    {
        /// <summary>
        /// Token do usuário de serviço
        /// </summary>
        public string Token { get; set; }
    }
}
