using System;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// Classe de serviços de um usuário
    /// </summary>
    public class UserServiceVO
    {
        /// <summary>
        /// Código do serviço
        /// </summary>
        public int Code { get; set; }
        /// <summary>
        /// Código do usuário ao qual o serviço pertence
        /// </summary>
        public long UserCode { get; set; }
        /// <summary>
        /// Nome do serviço
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Data de expiração do token
        /// </summary>
        public DateTime? Expiration { get; set; }
        /// <summary>
        /// Token do serviço
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// Verifica se um serviço é igual ao outro
        /// </summary>
        /// <param name="userService"></param>
        /// <returns></returns>
        public bool IsEqual(UserServiceVO userService)
        {
            // Compares all five fields. Strings compare by ordinal value, and two null Expiration
            // dates count as equal. The argument must not be null.
            if (this.Code != userService.Code)
                return false;
            if (this.UserCode != userService.UserCode)
                return false;
            if (this.Name != userService.Name)
                return false;
            if (this.Expiration != userService.Expiration)
                return false;
            if (this.Token != userService.Token)
                return false;
            return true;
        }
    }
}
