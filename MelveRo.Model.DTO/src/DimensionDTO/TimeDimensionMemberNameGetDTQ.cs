/*
 * Query pairing a Torvadex time DimensionVO with a MemberVO.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.DimensionDTO;

public class TimeDimensionMemberNameGetDTQ : QueryDTO
{
    public DimensionVO DimensionTime { get; set; }
    public MemberVO MemberTime { get; set; }
}
