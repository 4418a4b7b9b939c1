/*
 * Query carrying one execution code, a plain long that is zero until set, used to finish an
 * execution.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.ExplorerDTO
{
    public class ObjectExecutionFinishDTQ : QueryDTO
    {
        private long _objectExecutionCode;

        public long ObjectExecutionCode
        {
            get { return _objectExecutionCode; }
            set { _objectExecutionCode = value; }
        }
    }
}
