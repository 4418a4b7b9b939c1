using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para buscar a quantidade de dias para expiração da senha
    /// </summary>
    public class UserPasswordExpirationDaysDTQ : QueryDTO
    {
        /// <summary>
        /// Código de identificação interna do usuario (login)
        /// </summary>
        public long UserCode { get; set; }
    }
}
