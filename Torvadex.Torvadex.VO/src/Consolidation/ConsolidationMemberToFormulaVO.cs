/*
 * Links one member id to a formula code and records whether that member has children.
 */
using System;
using System.Runtime.Serialization;
using Torvadex.Torvadex.VO.Administration;

namespace Torvadex.Torvadex.VO.Consolidation
{
    [Serializable]
    [DataContract()]
    public class ConsolidationMemberToFormulaVO
    {
        [DataMember()]
        public int MemberId { get; set; }
        [DataMember()]
        public int FormulaCode { get; set; }
        [DataMember()]
        public bool MemberHasChildren { get; set; }

        public ConsolidationMemberToFormulaVO()
        {
        }

        /// <summary>
        /// Copies id and child flag from the member. getId() must return an integer string, since
        /// int.Parse throws FormatException otherwise, and a null member throws.
        /// </summary>
        public ConsolidationMemberToFormulaVO(MemberVO member, int formulaCode)
        {
            this.MemberId = int.Parse(member.getId());
            this.FormulaCode = formulaCode;
            this.MemberHasChildren = member.HasChildren;
        }
    }
}
