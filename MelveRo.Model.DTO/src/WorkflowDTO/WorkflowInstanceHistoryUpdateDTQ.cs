/*
 * Query describing one history update for a workflow instance: the instance, an item code, the
 * action taken, optional action text and the optional state before the change.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceHistoryUpdateDTQ : QueryDTO
    {
        public WorkflowInstanceVO Instance { get; set; }

        public int ItemCode { get; set; }

        public WorkflowActionType Action { get; set; }

        public string ActionText { get; set; }

        public WorkflowInstanceStateType? StateBefore { get; set; }

        /// <summary>
        /// Derives the result from the given query through To, then sets each of its own
        /// properties. When actionText and stateBefore are omitted they are null, so
        /// StateBefore.HasValue is false unless a state is passed.
        /// </summary>
        public static WorkflowInstanceHistoryUpdateDTQ Create(QueryDTO query, WorkflowInstanceVO instance, int itemCode, WorkflowActionType action, string actionText = null, WorkflowInstanceStateType? stateBefore = default)
        {
            var result = query.To<WorkflowInstanceHistoryUpdateDTQ>();
            result.Instance = instance;
            result.ItemCode = itemCode;
            result.Action = action;
            result.ActionText = actionText;
            result.StateBefore = stateBefore;
            return result;
        }
    }
}
