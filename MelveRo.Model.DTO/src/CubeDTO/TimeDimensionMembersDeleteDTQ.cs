/*
 * Query object naming a dimension and a member, with a DeletedMembers list of MemberVO values that
 * is null until set.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;
namespace MelveRo.Model.DTO.CubeDTO
{
    public class TimeDimensionMembersDeleteDTQ : QueryDTO
    {
        public DimensionVO Dimension { get; set; }
        public MemberVO Member { get; set; }
        public List<MemberVO> DeletedMembers { get; set; }
    }
}
