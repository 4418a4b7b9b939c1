/*
 * Represents an operand as a tuple of per-dimension entries, each holding members or functions for
 * one dimension. The enumerator, Members and HasFunction all read through the index accessor, so
 * they see the entries in insertion order. GetFormulaText writes a parenthesized tuple whose
 * dimension parts become brace-delimited sets when they hold more than one item, and the
 * high-level text is the same string.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemOperandVO : FormulaSpecialItemVO, IEnumerable<FormulaSpecialItemDimensionVO>
    {
        private List<FormulaSpecialItemDimensionVO> itemDimensions = new List<FormulaSpecialItemDimensionVO>();
        private string _function = string.Empty;

        public FormulaSpecialItemOperandVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            // Each entry is cloned against both the given parent block and the new operand, so the
            // copies point at their new owner.
            var item = new FormulaSpecialItemOperandVO(parent);
            foreach (var itemDimension in itemDimensions)
            {
                item.itemDimensions.Add(itemDimension.Clone(parent, item));
            }
            item.Function = Function;
            return item;
        }

        #region Collecton

        public int Count
        {
            get { return itemDimensions.Count; }
        }

        /// <summary>
        /// Returns null for an out-of-range index instead of throwing.
        /// </summary>
        public FormulaSpecialItemDimensionVO this[int index]
        {
            get
            {
                if (index < 0 || index >= itemDimensions.Count) return null;
                return itemDimensions[index];
            }
        }

        /// <summary>
        /// Flattens the members of every entry into a new list, in entry order.
        /// </summary>
        public List<MemberVO> Members
        {
            get
            {
                var list = new List<MemberVO>();
                foreach (var itemDimension in this)
                {
                    list.AddRange(itemDimension.Members);
                }
                return list;
            }
        }

        #endregion

        public bool HasFunction
        {
            get
            {
                foreach (var item in this)
                {
                    if (item.HasFunction) return true;
                }
                return false;
            }
        }

        public string Function
        {
            get { return _function; }
            set { _function = value; }
        }

        #region IEnumerable implementation

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<FormulaSpecialItemDimensionVO> GetEnumerator()
        {
            for (var i = 0; i < Count; i++)
                yield return this[i];
        }

        #endregion

        /// <summary>
        /// The new entry gets this operand's Parent block and the operand itself as owner. A
        /// dimension already present is not checked for, so it can appear twice.
        /// </summary>
        public FormulaSpecialItemDimensionVO Add(DimensionVO dimension)
        {
            var itemDimension = new FormulaSpecialItemDimensionVO(Parent, this, dimension);
            itemDimensions.Add(itemDimension);
            return itemDimension;
        }

        public bool RemoveAt(int index)
        {
            if (index < 0 || index >= Count) return false;
            itemDimensions.RemoveAt(index);
            return true;
        }

        public bool IsDimensionUsed(DimensionVO dimension)
        {
            return GetItemDimensionByDimension(dimension) != null;
        }

        /// <summary>
        /// Matches by dimension id and returns the first entry, or null when none matches.
        /// </summary>
        public FormulaSpecialItemDimensionVO GetItemDimensionByDimension(DimensionVO dimension)
        {
            foreach (var itemDimension in itemDimensions)
            {
                if (itemDimension.Dimension.getId() == dimension.getId()) return itemDimension;
            }
            return null;
        }

        /// <summary>
        /// Joins only the names found in Members, separated by commas.
        /// </summary>
        public string GetFriendlyFormulaText()
        {
            var sb = new StringBuilder();
            foreach (var item in Members)
            {
                if (sb.Length > 0) sb.Append(",");
                sb.Append(item.getName());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Parentheses appear only for two or more entries, and braces only around an entry with
        /// two or more items. Example: entries {m1, m2} and {m3} give ({m1,m2},m3). A function item
        /// on dimension Time with function PrevMember is written as [Time].[Time].PrevMember.
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            var sb = new StringBuilder();
            if (Count > 1) sb.Append("(");
            for (var i = 0; i < Count; i++)
            {
                var itemDimension = this[i];
                if (i > 0) sb.Append(",");
                if (itemDimension.Count > 1) sb.Append("{");
                for (var e = 0; e < itemDimension.Count; e++)
                {
                    if (e > 0) sb.Append(",");
                    var item = itemDimension[e];
                    if (item.IsMember)
                    {
                        sb.Append(((FormulaSpecialItemDimensionMemberVO)item).Member.GenerateUniqueIdShorter(itemDimension.Dimension));
                    }
                    else
                    {
                        sb.AppendFormat("[{0}].[{0}].{1}", itemDimension.Dimension.getName(), ((FormulaSpecialItemDimensionFunctionVO)item).Function);
                    }
                }
                if (itemDimension.Count > 1) sb.Append("}");
            }
            if (Count > 1) sb.Append(")");
            return sb.ToString();
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            return GetFormulaText(cube);
        }
    }
}
