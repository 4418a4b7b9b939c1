using System.Collections.Generic;
using System.Security.Claims;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTO para buscar as informações do usuario no identity
    /// </summary>
    public class UserSecurityClaimGetDTQ
    {
        /// <summary>
        /// Lista de claims que contém a chave do usuario, username, nome, email, e-mail confirmado, etc
        /// </summary>
        public IEnumerable<Claim> Claims { get; set; }
    }
}
