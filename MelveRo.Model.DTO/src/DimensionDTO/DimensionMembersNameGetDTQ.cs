/*
 * Query naming an application code, a dimension code and a dimension type string.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionDTO;

public class DimensionMembersNameGetDTQ : QueryDTO
{
    public int ApplicationCode { get; set; }

    public string DimensionCode { get; set; }

    public string DimensionType { get; set; }
}
