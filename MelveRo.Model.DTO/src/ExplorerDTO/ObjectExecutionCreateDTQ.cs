/*
 * Query carrying a single object code, which is zero until set, for creating an execution entry.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExecutionCreateDTQ : QueryDTO
    {
        private long _objectCode;

        public long ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }
    }
}
