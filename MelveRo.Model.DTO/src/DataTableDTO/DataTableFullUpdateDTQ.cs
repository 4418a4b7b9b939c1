/*
 * Query carrying a DataTableVO to update and a flag for also updating its source table.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableFullUpdateDTQ : QueryDTO
{
    public DataTableVO DataTable { get; set; }
    public bool CanUpdateSourceTable { get; set; }
}
