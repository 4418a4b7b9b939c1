/*
 * Query naming a WorkflowActionType, an int instance code and a note text on top of the QueryDTO
 * fields.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowExecuteInstanceActionDTQ : QueryDTO
    {
        public WorkflowActionType Action { get; set; }

        public int InstanceCode { get; set; }

        public string NoteText { get; set; }
    }
}
