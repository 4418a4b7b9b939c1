/*
 * Same shape as the insert query but without the inserted-members list and Start: a dimension,
 * members, a Stack of values, and updated and deleted lists.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class TimeDimensionMembersUpdateDTQ : QueryDTO
    {
        public DimensionVO Dimension { get; set; }
        public List<MemberVO> Members { get; set; }
        public Stack<MemberVO> Values { get; set; }
        public List<MemberVO> UpdatedMembers { get; set; }
        public List<MemberVO> DeletedMembers { get; set; }
        /// <summary>
        /// Copies each property by reference onto the object from To&lt;T&gt;(), so the collections
        /// and the Stack stay shared with the original.
        /// </summary>
        public TimeDimensionMembersUpdateDTQ Clone()
        {
            var clone = To<TimeDimensionMembersUpdateDTQ>();
            clone.Dimension = Dimension;
            clone.Members = Members;
            clone.Values = Values;
            clone.UpdatedMembers = UpdatedMembers;
            clone.DeletedMembers = DeletedMembers;
            return clone;
        }
    }
}
