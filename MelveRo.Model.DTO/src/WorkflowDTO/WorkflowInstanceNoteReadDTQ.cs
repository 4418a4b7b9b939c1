/*
 * A query naming one note by NoteCode. The code is nullable, so a query built without setting it
 * carries null, not 0.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowInstanceNoteReadDTQ : QueryDTO
    {
        private long? _noteCode;
        public long? NoteCode
        {
            get { return _noteCode; }
            set { _noteCode = value; }
        }
    }
}
