/*
 * A query holding one WorkflowProcessCode, a long that stays 0 until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessDeleteDTQ: QueryDTO
    {
        private long _workflowProcessCode;

        public long WorkflowProcessCode
        {
            get { return _workflowProcessCode; }
            set { _workflowProcessCode = value; }
        }
    }
}
