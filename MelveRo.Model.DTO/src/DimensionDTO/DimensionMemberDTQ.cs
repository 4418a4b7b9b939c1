/*
 * Query for a dimension's members by id and application, with a Flat flag.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;

namespace MelveRo.Model.DTO.DimensionDTO;

public class DimensionMemberDTQ : QueryDTO
{
    public string DimensionId { get; set; }
    public long ApplicationCode { get; set; }
    public bool Flat { get; set; }
}
