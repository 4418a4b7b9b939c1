/*
 * Query identifying one object to clone by its code, kept in a plain backing field.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectCloneDTQ : QueryDTO
    {
        private long _objectCode;

        public long ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }
    }
}
