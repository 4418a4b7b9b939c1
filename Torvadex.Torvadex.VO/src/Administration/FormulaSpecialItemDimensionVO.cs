/*
 * Groups the member and function entries chosen for one dimension of an operand, kept in insertion
 * order with repeated objects rejected. Members flattens them into a member list, resolving each
 * function entry through its own GetMembers, while HasFunction, HasFunctionNotRecognized and
 * GetFunctionNotRecognized inspect only the function entries. The item contributes no formula text
 * and can be cloned only through the overload that also takes the new operand.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemDimensionVO : FormulaSpecialItemVO, IEnumerable<FormulaSpecialItemDimensionItemVO>
    {
        private FormulaSpecialItemOperandVO operand;
        public FormulaSpecialItemOperandVO Operand { get { return operand; } }

        private DimensionVO dimension;
        public DimensionVO Dimension { get { return dimension; } }

        private List<FormulaSpecialItemDimensionItemVO> dimensionItems = new List<FormulaSpecialItemDimensionItemVO>();

        public int Count { get { return dimensionItems.Count; } }
        /// <summary>
        /// Out-of-range indexes return null instead of throwing.
        /// </summary>
        public FormulaSpecialItemDimensionItemVO this[int index]
        {
            get
            {
                if (index < 0 || index >= dimensionItems.Count)
                    return null;
                return dimensionItems[index];
            }
        }

        /// <summary>
        /// Retorna os membros desta dimensão do item de operand
        /// </summary>
        public List<MemberVO> Members
        {
            get
            {
                List<MemberVO> retorno = new List<MemberVO>();

                // Function results are checked against what is already collected, but member
                // entries are appended without a check, so a member entry that repeats an earlier
                // result appears twice.
                foreach (FormulaSpecialItemDimensionItemVO item in this)
                {
                    // An unrecognized function still contributes, since its GetMembers then
                    // returns the whole dimension.
                    if (item.IsFunction)
                    {
                        FormulaSpecialItemDimensionFunctionVO function = item as FormulaSpecialItemDimensionFunctionVO;
                        foreach (MemberVO member in function.GetMembers())
                        {
                            if (!retorno.Contains(member))
                                retorno.Add(member);
                        }
                    }

                    if (item.IsMember)
                    {
                        FormulaSpecialItemDimensionMemberVO member = item as FormulaSpecialItemDimensionMemberVO;
                        retorno.Add(member.Member);
                    }
                }

                return retorno; 
            }
        }

        /// <summary>
        /// Retorna se este bloco da fórmula possui alguma função
        /// </summary>
        public bool HasFunction
        {
            get
            {
                foreach (FormulaSpecialItemDimensionItemVO item in this)
                {
                    if (item.IsFunction)
                        return true;

                }
                return false;
            }
        }

        /// <summary>
        /// Tests only function entries and stops at the first one whose pattern cannot be resolved;
        /// each test runs that function's lookup and fills its cache.
        /// </summary>
        public bool HasFunctionNotRecognized
        {
            get
            {
                foreach (FormulaSpecialItemDimensionItemVO item in this)
                {
                    if (!item.IsFunction)
                        continue;

                    FormulaSpecialItemDimensionFunctionVO function = item as FormulaSpecialItemDimensionFunctionVO;
                    if (!function.IsFunctionRecognized)
                        return true;
                }
                return false;
            }
        }

        public FormulaSpecialItemDimensionVO(FormulaSpecialBlockVO parent, FormulaSpecialItemOperandVO operand, DimensionVO dimension)
            : base(parent)
        {
            this.operand = operand;
            this.dimension = dimension;
        }

        /// <summary>
        /// Each entry is cloned with the new item as its owner, so the copy's entries point back to
        /// the copy rather than to the original.
        /// </summary>
        public FormulaSpecialItemDimensionVO Clone(FormulaSpecialBlockVO parentBlock, FormulaSpecialItemOperandVO operand)
        {
            FormulaSpecialItemDimensionVO parent = new FormulaSpecialItemDimensionVO(parentBlock, operand, Dimension);

            foreach (FormulaSpecialItemDimensionItemVO item in dimensionItems)
            {
                parent.Add(item.Clone(parent));
            }

            return parent;
        }

        /// <summary>
        /// The single-argument clone always throws; callers must use the overload above, which also
        /// supplies the new operand.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            throw new InvalidCastException();
        }


        public override string GetFormulaText(CubeVO cube)
        {
            return string.Empty;
        }

        public override string GetTextHighLevel(CubeVO cube)
        {
            return GetFormulaText(cube);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<FormulaSpecialItemDimensionItemVO> GetEnumerator()
        {
            // Walks by index through the bounds-checked indexer, rereading Count each step, so
            // entries added during iteration are visited too.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }

        /// <summary>
        /// Adiciona um novo items de dimension neste o item operand
        /// </summary>
        /// <param name="dimensionItem">Item de dimension que será incluido</param>
        public bool Add(FormulaSpecialItemDimensionItemVO dimensionItem)
        {
            // Contains uses Equals, which none of the shown entry types override, so adding the
            // same object again returns false and changes nothing.
            if (dimensionItems.Contains(dimensionItem))
                return false;
            dimensionItems.Add(dimensionItem);
            return true;
        }

        /// <summary>
        /// Returns the text of the first unresolvable function, or an empty string when there are
        /// no functions or all of them resolve.
        /// </summary>
        public string GetFunctionNotRecognized()
        {
            foreach (FormulaSpecialItemDimensionItemVO item in this)
            {
                if (item.IsFunction)
                {
                    FormulaSpecialItemDimensionFunctionVO function = item as FormulaSpecialItemDimensionFunctionVO;
                    if (!function.IsFunctionRecognized)
                        return function.Function;
                }
            }
            return string.Empty;
        }
    }
}
