/*
 * Carries a member-maintenance request for one cube dimension, extending the shared query base
 * with the target cube, dimension, member and hierarchy, three member change lists, and raw member
 * data with its lookup tables.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class DimensionMembersUpdateDTQ : QueryDTO
    {
        public CubeVO Cube { get; set; }

        public DimensionVO Dimension { get; set; }

        public MemberVO Member { get; set; }

        /// <summary>
        /// The three change lists start empty, so callers can add to them without a null check.
        /// </summary>
        public List<MemberVO> InsertedMembers { get; set; } = new List<MemberVO>();

        public List<MemberVO> UpdatedMembers { get; set; } = new List<MemberVO>();

        public List<MemberVO> DeletedMembers { get; set; } = new List<MemberVO>();

        public List<List<string>> MembersData { get; set; }

        public Dictionary<string, int> DictionaryMembersData { get; set; }

        public Dictionary<int, int> DictionaryHierarchyMaxLevels { get; set; }

        public HierarchyVO MemberHierarchy { get; set; }
    }
}
