using Torvadex.Torvadex.VO.Security;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para salvar ou editar um usuário de explorer
    /// </summary>
    public class UserExplorerSaveDTO
    {
        /// <summary>
        /// Backing field for User. It stays null until it is assigned.
        /// </summary>
        private UserVO _user;

        /// <summary>
        /// Dto do usuário
        /// </summary>
        public UserVO User { get => _user; set => _user = value; }
    }
}
