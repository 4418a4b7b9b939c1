namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTO do usuário
    /// </summary>
    public class UserDTO
    {
        /// <summary>
        /// Código do usario
        /// </summary>
        public long UserCode { get; set; }

        /// <summary>
        /// Login do usuario
        /// </summary>
        public string CodUser { get; set; }

        /// <summary>
        /// Nome do usuario
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Email do usuario
        /// </summary>
        public string Email { get; set; }
    }
}
