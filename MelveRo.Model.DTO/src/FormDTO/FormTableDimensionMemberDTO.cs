/*
 * Represents a dimension member as a node in a form table's member tree, with child nodes in
 * Members and flags for data, calculated and percentage members. HasChildren is derived from the
 * loaded Members list, while HasChildrenInCube is a flag that is set on its own. Clone copies a
 * node together with its subtree.
 */
using Torvadex.Torvadex.VO.Administration;
using System.Collections.Generic;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormTableDimensionMemberDTO
    {
        public string Id { get; set; }
        public string CubeId { get; set; }
        public string Text { get; set; }
        public string Name { get; set; }
        public List<FormTableDimensionMemberDTO> Members { get; set; }
        public MemberVO Member { get; set; }
        public bool IsDataMember { get; set; }
        public bool IsCalculatedMember { get; set; }
        public bool IsPercentage { get; set; }
        public string LevelCaption { get; set; }
        public bool HasChildrenInCube { get; set; }
        public bool HasChildren
        {
            get
            {
                return Members != null && Members.Count > 0;
            }
        }
        /// <summary>
        /// Clones each node in turn. A null list is returned as null, and an empty one as a new
        /// empty list. The method does not read the instance it is called on.
        /// </summary>
        public List<FormTableDimensionMemberDTO> Clone(List<FormTableDimensionMemberDTO> members)
        {
            if (members == null)
            {
                return members;
            }
            var clonedMembers = new List<FormTableDimensionMemberDTO>();
            foreach (var member in members)
            {
                clonedMembers.Add(member.Clone());
            }
            return clonedMembers;
        }
        /// <summary>
        /// Deep-copies the Members tree but shares the Member reference. Only Id, CubeId, Text,
        /// Members, Member, IsDataMember and IsCalculatedMember are copied; the rest take their
        /// defaults, so CalculatedMemberDependencies is a new empty dictionary.
        /// </summary>
        public FormTableDimensionMemberDTO Clone()
        {
            return new FormTableDimensionMemberDTO
            {
                Id = Id,
                CubeId = CubeId,
                Text = Text,
                Members = Clone(Members),
                Member = Member,
                IsDataMember = IsDataMember,
                IsCalculatedMember = IsCalculatedMember,
            };
        }
        public Dictionary<string, int> CalculatedMemberDependencies { get; set; } = new Dictionary<string, int>();
        public FormTableDimensionMemberDTO()
        {
        }
    }
}
