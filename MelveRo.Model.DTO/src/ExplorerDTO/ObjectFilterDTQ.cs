/*
 * Query that narrows a filter lookup by object code, object type string, user and application,
 * each of them optional.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectFilterDTQ : QueryDTO
    {
        #region Propriedades Públicas

        public long? ObjectCode { get; set; }

        public string ObjectType { get; set; }

        public long? UserCode { get; set; }

        public long? ApplicationCode { get; set; }
        #endregion
    }
}
