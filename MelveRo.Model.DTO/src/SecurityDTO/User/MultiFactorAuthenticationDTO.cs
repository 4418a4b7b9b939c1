namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// dados para autenticação do usuario utilizando multifator
    /// </summary>
    public class MultiFactorAuthenticationDTO
    {
        /// <summary>
        /// Login representado
        /// </summary>
        public string UserLogin { get; set; }

        /// <summary>
        /// Senha do usuario
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// segundo fator de autenticação
        /// </summary>
        public string SecondFatorAuthencation { get; set; }
    }
}
