/*
 * Query for executing an action on a workflow process instance. It carries the process, the
 * instance, an automatic-only flag, the action, the action object and text, a note and an
 * execution manager. Create builds it from an existing query. Clone builds a new query from this
 * one the same way and can point it at a different instance while carrying over every other own
 * property.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessExecuteActionDTQ : QueryDTO
    {
        public WorkflowProcessVO Process { get; set; }

        public WorkflowInstanceVO Instance { get; set; }

        public bool OnlyAutomatic { get; set; }

        public WorkflowActionType Action { get; set; }

        public string ActionObject { get; set; }

        public string ActionText { get; set; }

        public string NoteText { get; set; }

        public WorkflowExecutionManagerVO Manager { get; set; }

        /// <summary>
        /// The parameter OnlyAutomatic shares its name with the property but is assigned through
        /// result, so the two do not clash. Every argument is stored as given, without checks.
        /// </summary>
        public static WorkflowProcessExecuteActionDTQ Create(QueryDTO query, WorkflowProcessVO process, WorkflowInstanceVO instance, bool OnlyAutomatic, WorkflowActionType action, string actionObject, string actionText, string noteText, WorkflowExecutionManagerVO manager)
        {
            var result = query.To<WorkflowProcessExecuteActionDTQ>();
            result.Process = process;
            result.Instance = instance;
            result.OnlyAutomatic = OnlyAutomatic;
            result.Action = action;
            result.ActionObject = actionObject;
            result.ActionText = actionText;
            result.NoteText = noteText;
            result.Manager = manager;
            return result;
        }

        /// <summary>
        /// Starts from this.To, then reassigns each own property from this object, so the result
        /// matches it on every own property except possibly Instance.
        /// </summary>
        public WorkflowProcessExecuteActionDTQ Clone(WorkflowInstanceVO instance = null)
        {
            var result = this.To<WorkflowProcessExecuteActionDTQ>();
            result.Process = this.Process;
            // A null argument, which is also the default, keeps the current Instance. A non-null
            // one replaces it, while Action, ActionObject, ActionText and NoteText stay the same.
            result.Instance = instance ?? this.Instance;
            result.OnlyAutomatic = this.OnlyAutomatic;
            result.Action = this.Action;
            result.ActionObject = this.ActionObject;
            result.ActionText = this.ActionText;
            result.NoteText = this.NoteText;
            result.Manager = this.Manager;
            return result;
        }
    }
}
