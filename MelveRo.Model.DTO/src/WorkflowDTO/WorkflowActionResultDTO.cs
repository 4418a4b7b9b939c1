/*
 * Result of a workflow action: its type plus the affected instances, which every constructor
 * places in a new list.
 */
using System.Collections.Generic;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowActionResultDTO
    {
        public WorkflowActionType ActionType { get; set; }

        public List<WorkflowInstanceVO> Instances { get; set; }

        public WorkflowActionResultDTO()
        {
            Instances = new List<WorkflowInstanceVO>();
        }

        public WorkflowActionResultDTO(WorkflowActionType actionType, WorkflowInstanceVO instance)
        {
            ActionType = actionType;
            Instances = new List<WorkflowInstanceVO> { instance };
        }

        public WorkflowActionResultDTO(WorkflowActionType actionType, List<WorkflowInstanceVO> instances)
        {
            ActionType = actionType;
            // Copies the references into a new list, so later changes to the caller's list don't
            // alter Instances; a null argument throws ArgumentNullException.
            Instances = new List<WorkflowInstanceVO>(instances);
        }
    }
}
