/*
 * Query object carrying a dimension and its members, a Stack of member values, lists of inserted,
 * updated and deleted members, and an optional integer Start.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class TimeDimensionMembersInsertDTQ : QueryDTO
    {
        public DimensionVO Dimension { get; set; }
        public List<MemberVO> Members { get; set; }
        public Stack<MemberVO> Values { get; set; }
        public List<MemberVO> InsertedMembers { get; set; }
        public List<MemberVO> UpdatedMembers { get; set; }
        public List<MemberVO> DeletedMembers { get; set; }
        public int? Start { get; set; }

        /// <summary>
        /// Each property is assigned by reference onto the instance from To&lt;T&gt;(). The clone
        /// therefore shares the same lists and Stack with this object, and popping Values through
        /// one affects the other.
        /// </summary>
        public TimeDimensionMembersInsertDTQ Clone()
        {
            var clone = To<TimeDimensionMembersInsertDTQ>();
            clone.Dimension = Dimension;
            clone.Members = Members;
            clone.Values = Values;
            clone.InsertedMembers = InsertedMembers;
            clone.UpdatedMembers = UpdatedMembers;
            clone.DeletedMembers = DeletedMembers;
            clone.Start = Start;
            return clone;
        }
    }
}
