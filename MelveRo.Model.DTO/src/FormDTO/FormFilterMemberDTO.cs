/*
 * Carries one member selection of a form filter: a member id, an optional hierarchy code and the
 * relationship to apply. The converters map it to FormFilterMemberVO and store Relationship as
 * Aggregation. MemberName and RelationshipName stay on the DTO.
 */
using MelveRo.Model.DTO.DataFormDTO;
using Torvadex.Torvadex.VO.Forms;
using System.Collections.Generic;
using FormFilterMemberVO = Torvadex.Torvadex.VO.Forms.FormFilterMemberVO;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormFilterMemberDTO
    {
        public int? HierarchyCode { get; set; }
        public string MemberId { get; set; }
        public string MemberName { get; set; }
        public MemberRelationship Relationship { get; set; }
        public string RelationshipName { get; set; }

        /// <summary>
        /// Uses the same field mapping as the member loop in
        /// FormFilterDTO.ConvertToTorvadexFormFilterVO.
        /// </summary>
        public static FormFilterMemberVO ConvertToTorvadexFormFilterMemberVO(FormFilterMemberDTO formFilterMember)
        {
            return new FormFilterMemberVO
            {
                HierarchyCode = formFilterMember.HierarchyCode,
                MemberId = formFilterMember.MemberId,
                Aggregation = formFilterMember.Relationship
            };
        }

        /// <summary>
        /// Keeps the order and length of the input.
        /// </summary>
        public static List<FormFilterMemberVO> ConvertToTorvadexFormFilterMembersVO(List<FormFilterMemberDTO> formFilterMembers)
        {
            var formFilterMembersVO = new List<FormFilterMemberVO>();
            foreach (var formFilterMember in formFilterMembers)
            {
                var formFilterMemberVO = ConvertToTorvadexFormFilterMemberVO(formFilterMember);
                formFilterMembersVO.Add(formFilterMemberVO);
            }
            return formFilterMembersVO;
        }
        public FormFilterMemberDTO()
        {
        }
    }
}
