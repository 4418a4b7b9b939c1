/*
 * A query holding the fields for saving an email linked to a data table. It has nullable folder
 * and group codes, a non-nullable DataTableCode, and the Name, To, Cc, Subject and Body strings.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.WorkflowDTO
{
    public class WorkflowProcessEmailDataTableSaveDTQ: QueryDTO
    {
        public long? ExplorerParentFolderCode { get; set; }
        public int? WorkflowProcessGroupCode { get; set; }
        public int DataTableCode { get; set; }
        public string Name { get; set; }
        public string To { get; set; }
        public string Cc { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
    }
}
