using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTQ para busca de um ou vários usuários
    /// <para>Caso o usuário seja passado, será verificado se o usuário possui acesso aos usuários filhos da aplicação, do tipo usuário, para retornar os atuais e respectivos atributos</para>
    /// </summary>
    public class UserGetDTQ : QueryDTO
    {
        /// <summary>
        /// Código da aplicação
        /// </summary>
        public int? ApplicationCode { get; set; }

        /// <summary>
        /// Código do pai dos itens a serem listados
        /// <para>Caso o parejão seja null, traz o usuario logado</para>
        /// </summary>
        public long? ObjectCode { get; set; }

        /// <summary>
        /// Flag para trazer o e-mail do usuário
        /// </summary>
        public bool ShowEmail { get; set; }

        /// <summary>
        /// Flag para trazer o nome completo do usuário
        /// </summary>
        public bool ShowFullName { get; set; }

        /// <summary>
        /// Apenas usuarios que estão ativos
        /// </summary>
        public bool OnlyActiveUser { get; set; }
    }
}
