using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace  MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para busca o usuario pelo email
    /// </summary>
    public class UserEmailGetDTQ : QueryDTO
    {
        /// <summary>
        /// Email do usuario
        /// </summary>
        public string UserEmail { get; set; }

        /// <summary>
        /// Param., onlyActiveUser
        /// </summary>
        public bool ConsiderOnlyActiveUser { get; set; } = true;
    }
}
