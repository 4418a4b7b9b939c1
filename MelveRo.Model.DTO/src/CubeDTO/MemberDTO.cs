/*
 * Builds a plain Id, Name and Children tree from a MemberVO hierarchy. CreateFrom copies the id
 * and name through the VO's getters and then recurses into ChildMembers, so the result mirrors the
 * source tree to its full depth.
 */
using System.Collections.Generic;
using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Model.DTO.CubeDTO
{
    public class MemberDTO
    {
        string _id;
        string _name;

        List<MemberDTO> _children = new List<MemberDTO>();

        public string Id { get => _id; set => _id = value; }
        public string Name { get => _name; set => _name = value; }
        public List<MemberDTO> Children { get => _children; set => _children = value; }

        /// <summary>
        /// The member must not be null, because its getters are called first. Recursion goes one
        /// call deeper for each level of ChildMembers.
        /// </summary>
        public static MemberDTO CreateFrom(MemberVO member)
        {
            var memberDTO = new MemberDTO()
            {
                Id = member.getId(),
                Name = member.getName(),
                Children = new List<MemberDTO>(),
            };

            // A null ChildMembers gives an empty Children list rather than null. For example, a
            // leaf member yields a node with zero children.
            if (member.ChildMembers != null)
                foreach (var childMember in member.ChildMembers)
                {
                    memberDTO.Children.Add(CreateFrom(childMember));
                }

            return memberDTO;
        }
    }
}
