/*
 * Query naming a workflow process, one of its instances and a list of action types to filter on.
 * Its Create factory derives it from an existing query and never leaves Filters null.
 */
using System.Collections.Generic;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceActionsTypesDTQ : QueryDTO
    {
        public WorkflowProcessVO Process { get; set; }

        public WorkflowInstanceVO Instance { get; set; }

        public List<WorkflowActionType> Filters { get; set; }

        /// <summary>
        /// Process and instance are stored as given, with no null checks. A null or omitted filter
        /// list becomes a new empty list, so callers can enumerate Filters straight away.
        /// </summary>
        public static WorkflowInstanceActionsTypesDTQ Create(QueryDTO query, WorkflowProcessVO process, WorkflowInstanceVO instance, List<WorkflowActionType> filters = default)
        {
            var result = query.To<WorkflowInstanceActionsTypesDTQ>();
            result.Process = process;
            result.Instance = instance;
            result.Filters = filters ?? new List<WorkflowActionType>();
            return result;
        }
    }
}
