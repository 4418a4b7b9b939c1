/*
 * Query naming a dimension id and an optional, nullable application code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DataTableDTO;

public class DataTableDimensionDTQ : QueryDTO
{
    public string DimensionId { get; set; }
    public long? ApplicationCode { get; set; }
}
