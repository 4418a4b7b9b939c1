using System.Collections.Generic;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTO com o resultado da trasnferência das configurações de um usuario para outro
    /// </summary>
    public class UserSecurityTransferResultDTO
    {
        /// <summary>
        /// Indica se deve mostrar a tela de erro da transferência
        /// </summary>
        public bool ShowUsersWithCubeLockedMessage
        {
            // True only when the list is non-null and has at least one entry. A null list and an
            // empty list both give false.
            get {
                return this.UsersWithCubeLocked != null && this.UsersWithCubeLocked.Count > 0; }
        }

        /// <summary>
        /// Usuários com cubo bloqueado
        /// </summary>
        public List<string> UsersWithCubeLocked { get; set; }
    }
}
