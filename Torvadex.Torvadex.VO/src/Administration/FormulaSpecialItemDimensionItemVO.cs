/*
 * Abstract base for the entries of a dimension operand, each bound to the dimension item that owns
 * it. IsMember and IsFunction compare the exact runtime type, so a further subclass of either type
 * would report false for both.
 */
#region

using System;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public abstract class FormulaSpecialItemDimensionItemVO
    {
        private FormulaSpecialItemDimensionVO itemDimension;
        public FormulaSpecialItemDimensionVO ItemDimension { get { return itemDimension; } }

        public bool IsMember { get { return GetType() == typeof(FormulaSpecialItemDimensionMemberVO); } }
        public bool IsFunction { get { return GetType() == typeof(FormulaSpecialItemDimensionFunctionVO); } }

        protected FormulaSpecialItemDimensionItemVO(FormulaSpecialItemDimensionVO itemDimension)
        {
            this.itemDimension = itemDimension;
        }

        public abstract FormulaSpecialItemDimensionItemVO Clone(FormulaSpecialItemDimensionVO itemDimension);
    }
}
