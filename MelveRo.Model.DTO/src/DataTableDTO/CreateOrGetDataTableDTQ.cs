/*
 * Query with three nullable codes: explorer item, explorer parent and data table template id.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class CreateOrGetDataTableDTQ : QueryDTO
{
    public long? ExplorerCode { get; set; }
    public long? ExplorerParentCode { get; set; }
    public long? DataTableTemplateId { get; set; }
}
