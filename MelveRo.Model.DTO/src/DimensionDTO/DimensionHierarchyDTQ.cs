/*
 * Query naming a dimension by id within an application given by long code.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionDTO;

public class DimensionHierarchyDTQ : QueryDTO
{
    public long ApplicationCode { get; set; }
    public string DimensionId { get; set; }
}
