/*
 * Wraps a workflow instance note for saving, built on top of an existing QueryDTO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.BPM;
using MelveRo.Infrastructure.Extension;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    /// <summary>
    /// Use this DTO to save instance notes
    /// </summary>
    public class WorkflowInstanceNoteSaveDTQ : QueryDTO
    {
        public WorkflowInstanceNoteVO Note { get; set; }

        /// <summary>
        /// Create turns the base query into this type with the To extension, then stores the given
        /// note by reference in Note.
        /// </summary>
        public static WorkflowInstanceNoteSaveDTQ Create(QueryDTO query, WorkflowInstanceNoteVO Note)
        {
            var myDto = query.To<WorkflowInstanceNoteSaveDTQ>();
            myDto.Note = Note;
            return myDto;
        }
    }
}
