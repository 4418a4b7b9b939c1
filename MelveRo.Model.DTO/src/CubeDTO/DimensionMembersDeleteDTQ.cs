/*
 * Carries a cube, dimension and member, plus inserted, updated and deleted member lists, for a
 * member delete. Each of the three lists starts empty, not null.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionMembersDeleteDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        public DimensionVO Dimension { get; set; }
        public MemberVO Member { get; set; }
        public List<MemberVO> InsertedMembers { get; set; } = new List<MemberVO>();
        public List<MemberVO> UpdatedMembers { get; set; } = new List<MemberVO>();
        public List<MemberVO> DeletedMembers { get; set; } = new List<MemberVO>();
    }
}
