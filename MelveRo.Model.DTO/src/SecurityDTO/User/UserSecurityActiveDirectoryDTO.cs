namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTO com as informações de um usuário ad
    /// </summary>
    public class UserSecurityActiveDirectoryDTO
    {
        /// <summary>
        /// Login do usuário
        /// </summary>
        public string Login { get; set; }
        /// <summary>
        /// Nome do usuário
        /// </summary>
        public string FirsName { get; set; }
        /// <summary>
        /// Nome do meio do usuário
        /// </summary>
        public string MiddleName { get; set; }
        /// <summary>
        /// Sobrenome do usuário
        /// </summary>
        public string LastName { get; set; }
        /// <summary>
        /// Email
        /// </summary>
        public string Email { get; set; }
    }
}
