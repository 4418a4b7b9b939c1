/*
 * Query that identifies a data table by its long code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableCreateTableFromDataTableDTQ : QueryDTO
{
    public long DataTableCode { get; set; }
}
