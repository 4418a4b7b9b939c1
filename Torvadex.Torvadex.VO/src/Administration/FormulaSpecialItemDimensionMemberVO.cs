/*
 * Holds one explicitly chosen member as an entry of a dimension operand. Clone binds it to a new
 * owning dimension item while keeping the same member object.
 */
#region

using System;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemDimensionMemberVO : FormulaSpecialItemDimensionItemVO
    {
        private MemberVO member;
        public MemberVO Member { get { return member; } }

        public FormulaSpecialItemDimensionMemberVO(FormulaSpecialItemDimensionVO itemDimension, MemberVO member)
            : base(itemDimension)
        {
            this.member = member;
        }

        public override FormulaSpecialItemDimensionItemVO Clone(FormulaSpecialItemDimensionVO itemDimension)
        {
            return new FormulaSpecialItemDimensionMemberVO(itemDimension, member);
        }
    }
}
