/*
 * Query for executing a user action on an instance identified only by its integer code. It carries
 * the action type, the action object and text, and an execution manager, and its Create factory
 * builds it from an existing query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessExecuteUserActionDTQ : QueryDTO
    {
        public int InstanceCode { get; set; }

        public WorkflowActionType Type { get; set; }

        public string ActionObject { get; set; }

        public string ActionText { get; set; }

        public WorkflowExecutionManagerVO Manager { get; set; }

        /// <summary>
        /// Unlike WorkflowProcessExecuteActionDTQ, this factory takes no process or instance object
        /// and no note or automatic-only flag. Every argument is stored as given, without checks.
        /// </summary>
        public static WorkflowProcessExecuteUserActionDTQ Create(QueryDTO query, int instanceCode, WorkflowActionType type, string actionObject, string actionText, WorkflowExecutionManagerVO manager)
        {
            var result = query.To<WorkflowProcessExecuteUserActionDTQ>();
            result.InstanceCode = instanceCode;
            result.Type = type;
            result.ActionObject = actionObject;
            result.ActionText = actionText;
            result.Manager = manager;
            return result;
        }
    }
}
