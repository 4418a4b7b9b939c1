using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para busca de diversos usuários
    /// </summary>
    public class UsersDTQ : QueryDTO
    {
        /// <summary>
        /// The list starts empty, not null. ShowEmail and ShowFullName default to false.
        /// </summary>
        private List<UserDTQ> _usersCode = new List<UserDTQ>();
        private bool _showEmail;
        private bool _showFullName;
        private long? _applicationCode;

        /// <summary>
        /// Códigos dos usuários que serão consultados
        /// </summary>
        public List<UserDTQ> UsersCode { get => _usersCode; set => _usersCode = value; }

        /// <summary>
        /// Flag para trazer o e-mail do usuário
        /// </summary>
        public bool ShowEmail { get => _showEmail; set => _showEmail = value; }

        /// <summary>
        /// Flag para trazer o nome completo do usuário
        /// </summary>
        public bool ShowFullName { get => _showFullName; set => _showFullName = value; }

        /// <summary>
        /// Código da aplicação
        /// </summary>
        public long? ApplicationCode { get => _applicationCode; set => _applicationCode = value; }

        /// <summary>
        /// Cria e popula um novo DTQ
        /// </summary>
        /// <param name="query">DTQ completo, que o usuário está logado</param>
        /// <param name="applicationCode">Código da aplicação que será feita a busca</param>
        /// <returns>DTQ criado</returns>
        public static UsersDTQ Create(QueryDTO query, long? applicationCode = null)
        {
            // Starts from the logged-in query converted with To. Only ApplicationCode is set here,
            // and it is null when the argument is omitted.
            var usersDTQ = query.To<UsersDTQ>();
            usersDTQ.ApplicationCode = applicationCode;

            return usersDTQ;
        }
    }
}
