/*
 * Query holding the values for saving a workflow image: an optional code, a file type, a file
 * name, the data as a string, and optional object and parent object codes.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowImageSaveDTQ : QueryDTO
    {
        public int? Code { get; set; }

        public string FileType { get; set; }

        public string FileName { get; set; }

        public string Data { get; set; }

        public long? ObjectCode { get; set; }

        public long? ParentObjectCode { get; set; }
    }
}
