namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTO para execução do serviços de um usuário
    /// </summary>
    public class UserServiceExecuteDTO
    {
        /// <summary>
        /// Token do usuario (serviço)
        /// </summary>
        public string Token { get; set; }

        /// <summary>
        /// metodo do verbo (GET, POST, etc)
        /// </summary>
        public string Verb { get; set; }

        /// <summary>
        /// Endereço a ser chamado do serviço
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// Parametros a serem passados no corpo da requisição
        /// </summary>
        public object Data { get; set; }
    }
}
