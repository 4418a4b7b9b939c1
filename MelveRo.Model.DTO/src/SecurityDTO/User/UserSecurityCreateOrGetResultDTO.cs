using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.SecurityDTO.User
{   
    /// <summary>
    /// DTO para informar o resultado após ter criado ou buscar um usuário
    /// </summary>
    public class UserSecurityCreateOrGetResultDTO
    {
        /// <summary>
        /// Tipo do resultado
        /// </summary>
        public UserSecurityCreateOrGetResultType Type { get; set; }

        /// <summary>
        /// Usuário após busca ou gravação
        /// </summary>
        public UserVO User { get; set; }
    }
}
