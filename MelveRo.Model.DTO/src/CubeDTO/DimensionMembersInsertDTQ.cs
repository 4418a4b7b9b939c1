/*
 * Carries a member insert for a cube dimension: change lists, raw members data, hierarchy members
 * keyed by integer and a member hierarchy. It can convert itself into the matching update or
 * delete query.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionMembersInsertDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }
        public DimensionVO Dimension { get; set; }
        public MemberVO Member { get; set; }
        public List<MemberVO> InsertedMembers { get; set; } = new List<MemberVO>();
        public List<MemberVO> UpdatedMembers { get; set; } = new List<MemberVO>();
        public List<MemberVO> DeletedMembers { get; set; } = new List<MemberVO>();
        public List<List<string>> MembersData { get; set; }
        public Dictionary<int, HashSet<string>> HierarchyMembers { get; set; } = new Dictionary<int, HashSet<string>>();
        public HierarchyVO MemberHierarchy { get; set; }

        /// <summary>
        /// Converts this query with To, then copies the cube, dimension, member, three change lists
        /// and MembersData onto the result. HierarchyMembers and MemberHierarchy are not set here.
        /// The lists are assigned by reference, so both queries share the same list objects.
        /// </summary>
        public DimensionMembersUpdateDTQ AsUpdateQuery()
        {
            var query = this.To<DimensionMembersUpdateDTQ>();

            query.Cube = Cube;
            query.Dimension = Dimension;
            query.Member = Member;
            query.InsertedMembers = InsertedMembers;
            query.UpdatedMembers = UpdatedMembers;
            query.DeletedMembers = DeletedMembers;
            query.MembersData = MembersData;

            return query;
        }
        /// <summary>
        /// Works like AsUpdateQuery but leaves out MembersData, which the delete query has no
        /// property for.
        /// </summary>
        public DimensionMembersDeleteDTQ AsDeleteQuery()
        {
            var query = this.To<DimensionMembersDeleteDTQ>();

            query.Cube = Cube;
            query.Dimension = Dimension;
            query.Member = Member;
            query.InsertedMembers = InsertedMembers;
            query.UpdatedMembers = UpdatedMembers;
            query.DeletedMembers = DeletedMembers;

            return query;
        }
    }
}
