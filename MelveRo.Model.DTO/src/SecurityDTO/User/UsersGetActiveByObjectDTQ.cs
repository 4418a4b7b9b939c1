using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.SecurityDTO.User
{
    /// <summary>
    /// DTO para busca dos usuários
    /// </summary>
    public class UsersGetActiveByObjectDTQ : QueryDTO
    {
        /// <summary>
        /// Backing field for ObjectCode. It defaults to 0 when no value is given.
        /// </summary>
        private long _objectCode;

        /// <summary>
        /// Código do objeto
        /// </summary>
        public long ObjectCode { get => _objectCode; set => _objectCode = value; }
    }
}
