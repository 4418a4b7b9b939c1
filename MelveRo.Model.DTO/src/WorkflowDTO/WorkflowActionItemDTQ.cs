/*
 * Query pairing one workflow instance code with one WorkflowActionType on top of the QueryDTO
 * fields; until set, the code is 0 and the type is the enum's zero value.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowActionItemDTQ : QueryDTO
    {
        private long _instanceCode;

        public long InstanceCode
        {
            get { return _instanceCode; }
            set { _instanceCode = value; }
        }

        private WorkflowActionType _actionType;

        public WorkflowActionType ActionType
        {
            get { return _actionType; }
            set { _actionType = value; }
        }
    }
}
