using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para busca de um usuario
    /// </summary>
    public class UserDTQ : QueryDTO
    {
        /// <summary>
        /// Nullable fields leave the user code and the application code unset when no value is
        /// given. The booleans default to false, so email and full name are left out unless they
        /// are asked for.
        /// </summary>
        private long? _userCode;
        private string _userLogin;
        private string _userEmail;
        private bool _showEmail;
        private bool _protectEmail;
        private bool _showFullName;
        private int? _applicationCode;

        /// <summary>
        /// Código do usuario
        /// </summary>
        public long? UserCode { get => _userCode; set => _userCode = value; }

        /// <summary>
        /// Login do usuario
        /// </summary>
        public string UserLogin { get => _userLogin; set => _userLogin = value; }

        /// <summary>
        /// Email do usuario
        /// </summary>
        public string UserEmail { get => _userEmail; set => _userEmail = value; }

        /// <summary>
        /// Identifica se deve que trazer o email
        /// </summary>
        public bool ShowEmail { get => _showEmail; set => _showEmail = value; }

        /// <summary>
        /// Identifica se deve aplicar mascara de proteção ao e-mail
        /// </summary>
        public bool ProtectEmail { get => _protectEmail; set => _protectEmail = value; }

        /// <summary>
        /// Identifica se deve que trazer o nome completo
        /// </summary>
        public bool ShowFullName { get => _showFullName; set => _showFullName = value; }

        /// <summary>
        /// Código da aplicação
        /// </summary>
        public int? ApplicationCode { get => _applicationCode; set => _applicationCode = value; }

        /// <summary>
        /// Cria e popula um novo DTQ
        /// </summary>
        /// <param name="query">DTQ completo, que o usuário está logado</param>
        /// <param name="userLogin">Usuário a ser consultado</param>
        /// <returns>DTQ criado</returns>
        public static UserDTQ Create(QueryDTO query, string userLogin)
        {
            // Starts from the logged-in query converted with To. Only the login to look up is set
            // here, so the remaining filters keep their defaults.
            var userDTQ = query.To<UserDTQ>();
            userDTQ.UserLogin = userLogin;

            // The other flags stay false and the codes stay null unless the caller sets them.
            return userDTQ;
        }
    }
}
