/*
 * Query carrying a workflow instance code, an action, an optional object code and a note on top of
 * the QueryDTO fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowActionExecuteDTQ : QueryDTO
    {
        private long _instanceCode;

        public long InstanceCode
        {
            get { return _instanceCode; }
            set { _instanceCode = value; }
        }

        private WorkflowActionDTO _action;

        public WorkflowActionDTO Action
        {
            get { return _action; }
            set { _action = value; }
        }

        /// <summary>
        /// Nullable, so null means no object code was given, unlike InstanceCode, which reads 0
        /// when unset.
        /// </summary>
        private long? _objectCode;

        public long? ObjectCode
        {
            get { return _objectCode; }
            set { _objectCode = value; }
        }

        private WorkflowInstanceNoteDTO _note;

        public WorkflowInstanceNoteDTO Note
        {
            get { return _note; }
            set { _note = value; }
        }
    }
}
