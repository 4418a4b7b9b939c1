/*
 * Query about column types, with an optional current data type and data table code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataFormDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTablePossibleColumnTypesDTQ : QueryDTO
{
    public DataTableColumnDataType? CurrentType { get; set; }
    public int? DataTableCode { get; set; }
}
