/*
 * Base for every node in a special formula tree. Each item knows its parent block and finds its
 * neighbours, position and owning formula by asking that parent. The navigation helpers look up
 * the item's index in the parent and step or scan through the siblings. The Is checks compare the
 * runtime type exactly, except IsBlockDescendant, which also accepts subclasses of the block type.
 * Subclasses supply cloning under a new parent and two text renderings, while Code and Identity
 * give short keys built from an assigned index or from the item's place in the tree.
 */
namespace Torvadex.Torvadex.VO.Administration
{
    using System;
    using System.Collections.Generic;

    [Serializable]
    public abstract class FormulaSpecialItemVO
    {
        /// <summary>
        /// Walks up until it reaches the item whose parent has no parent, which is the root block,
        /// and returns that root's FormulaSpecial. An item with no parent throws, because
        /// Parent.Parent is read on the first check.
        /// </summary>
        public FormulaSpecialVO Formula
        {
            get
            {
                FormulaSpecialItemVO item = this;
                while (item.Parent.Parent != null)
                {
                    item = item.Parent;
                }

                return item.Parent.FormulaSpecial;
            }
        }

        /// <summary>
        /// Set only by the constructor; nothing in this class changes it later.
        /// </summary>
        private FormulaSpecialBlockVO parent;
        public FormulaSpecialBlockVO Parent
        {
            get { return this.parent; }
        }

        /// <summary>
        /// Returns the sibling directly after this item. Returns null when this item is last or the
        /// parent reports no index for it. Parent is read without a null check, so the item needs a
        /// parent.
        /// </summary>
        public FormulaSpecialItemVO NextItem
        {
            get
            {
                FormulaSpecialItemVO item = this;
                FormulaSpecialBlockVO block = item.Parent;
                int? index = block.IndexOf(item);

                if (index == null)
                {
                    return null;
                }

                if (index == (block.Count - 1))
                {
                    return null;
                }

                return block[index.Value + 1];
            }
        }

        /// <summary>
        /// Scans forward starting at this item's own position, so an operator item finds itself.
        /// Otherwise it returns the first operator after it in the same block, or null if there is
        /// none.
        /// </summary>
        public FormulaSpecialItemOperatorVO NextOperator
        {
            get
            {
                FormulaSpecialItemVO item = this;
                FormulaSpecialBlockVO block = item.Parent;
                int? index = block.IndexOf(item);

                if (index == null)
                {
                    return null;
                }

                // Example: siblings [a, +, b] with this being a: index 0 fails the test, and index
                // 1 is the operator and is returned.
                for (int i = index.Value; i < block.Count; i++)
                {
                    FormulaSpecialItemVO nextItem = block[i];

                    // Exact type match, so a subclass of the operator type would be passed over.
                    if (nextItem.GetType() == typeof(FormulaSpecialItemOperatorVO))
                    {
                        return nextItem as FormulaSpecialItemOperatorVO;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// False when no operator follows this item.
        /// </summary>
        public bool IsNextOperatorDivision
        {
            get
            {
                FormulaSpecialItemOperatorVO nextOperator = this.NextOperator;
                return nextOperator != null && nextOperator.Type == FormulaSpecialItemOperatorType.Division;
            }
        }

        public bool IsNextOperatorPower
        {
            get
            {
                FormulaSpecialItemOperatorVO nextOperator = this.NextOperator;
                return nextOperator != null && nextOperator.Type == FormulaSpecialItemOperatorType.Power;
            }
        }

        /// <summary>
        /// Returns the sibling directly before this item. Returns null when there is no parent, no
        /// reported index, or this is the first item.
        /// </summary>
        public FormulaSpecialItemVO PreviousItem
        {
            get
            {
                FormulaSpecialItemVO item = this;
                FormulaSpecialBlockVO block = item.Parent;

                if (block == null)
                {
                    return null;
                }

                int? index = block.IndexOf(item);

                if (index == null)
                {
                    return null;
                }

                if (index == 0)
                {
                    return null;
                }

                return block[index.Value - 1];
            }
        }

        /// <summary>
        /// Mirror of NextOperator: scans backwards from this item's own position down to index 0
        /// and returns the first operator found.
        /// </summary>
        public FormulaSpecialItemOperatorVO PreviusOperator
        {
            get
            {
                FormulaSpecialItemVO item = this;
                FormulaSpecialBlockVO block = item.Parent;

                if (block == null)
                {
                    return null;
                }

                int? index = block.IndexOf(item);

                if (index == null)
                {
                    return null;
                }

                // Example: siblings [a, *, b] with this being b: index 2 is not an operator, but
                // index 1 is and is returned.
                for (int i = index.Value; i >= 0; i--)
                {
                    FormulaSpecialItemVO previusItem = block[i];

                    if (previusItem.GetType() == typeof(FormulaSpecialItemOperatorVO))
                    {
                        return previusItem as FormulaSpecialItemOperatorVO;
                    }
                }

                return null;
            }
        }

        public bool IsPreviusOperatorDivision
        {
            get
            {
                FormulaSpecialItemOperatorVO previusOperator = this.PreviusOperator;
                return previusOperator != null && previusOperator.Type == FormulaSpecialItemOperatorType.Division;
            }
        }

        public bool IsPreviusOperatorPower
        {
            get
            {
                FormulaSpecialItemOperatorVO previusOperator = this.PreviusOperator;
                return previusOperator != null && previusOperator.Type == FormulaSpecialItemOperatorType.Power;
            }
        }

        /// <summary>
        /// True only for the plain block type; blocks such as PMT or Time derive from it but return
        /// false here.
        /// </summary>
        public bool IsBlock
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialBlockVO);
            }
        }

        /// <summary>
        /// Walks the BaseType chain from the runtime type up to object, so the plain block type and
        /// all its subclasses return true.
        /// </summary>
        public bool IsBlockDescendant
        {
            get
            {
                Type type = this.GetType();

                while (type != null)
                {
                    if (type == typeof(FormulaSpecialBlockVO))
                    {
                        return true;
                    }

                    type = type.BaseType;
                }

                return false;
            }
        }

        public bool IsConditional
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemConditionalInlineVO);
            }
        }

        public bool IsNetPresentValue
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemNetPresentValueVO);
            }
        }

        public bool IsMember
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemMemberVO);
            }
        }

        public bool IsOperator
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemOperatorVO);
            }
        }

        public bool IsOperand
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemOperandVO);
            }
        }

        public bool IsNumber
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemNumberVO);
            }
        }

        public bool IsConstant
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemConstantVO);
            }
        }

        public bool IsParameter
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemParameterVO);
            }
        }

        public bool IsComparator
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemConditionalComparatorVO);
            }
        }

        /// <summary>
        /// False for anything that is not exactly a comparator; for a comparator, it checks whether
        /// ComparatorType is Equal.
        /// </summary>
        public bool IsComparatorEqual
        {
            get
            {
                FormulaSpecialItemVO item = this;

                if (this.GetType() != typeof(FormulaSpecialItemConditionalComparatorVO))
                {
                    return false;
                }

                return ((FormulaSpecialItemConditionalComparatorVO)item).ComparatorType == FormulaSpecialItemConditionalComparatorType.Equal;
            }
        }

        public bool IsItemFunction
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemFunctionVO);
            }
        }

        public bool IsFunctionPMT
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemPMTVO);
            }
        }

        public bool IsFunctionIPMT
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemIPMTVO);
            }
        }

        public bool IsFunctionDepreciation
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemDepreciationVO);
            }
        }

        public bool IsMapping
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemMappingVO);
            }
        }

        public bool IsLoadData
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemLoadDataVO);
            }
        }

        public bool IsGetDataTableDataVO
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemGetDataTableDataVO);
            }
        }

        public bool IsGetApplicationData
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemGetApplicationDataVO);
            }
        }

        public bool IsLag
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemLagVO);
            }
        }

        public bool IsLastNonEmpty
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemLastNonEmptyVO);
            }
        }

        public bool IsLog
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemLogVO);
            }
        }

        public bool IsExpand
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemExpandVO);
            }
        }

        public bool IsGroup
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemGroupVO);
            }
        }

        public bool IsAggregate
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemAggregateVO);
            }
        }

        public bool IsCumAdjust
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemCumAdjustVO);
            }
        }

        public bool IsSelector
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemSelectorVO);
            }
        }

        public bool IsCartesian
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemCartesianVO);
            }
        }

        public bool IsFormat
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemFormatVO);
            }
        }

        public bool IsTime
        {
            get
            {
                return this.GetType() == typeof(FormulaSpecialItemTimeVO);
            }
        }

        /// <summary>
        /// Checks every later sibling, not only the next one. It is true as soon as one of them is
        /// a block, a block subclass, a member or an inline conditional; operators and other leaves
        /// are passed over.
        /// </summary>
        public bool HasOperandAfter
        {
            get
            {
                FormulaSpecialItemVO item = this.NextItem;
                while (item != null)
                {
                    if (item.IsBlock || item.IsBlockDescendant || item.IsMember || item.IsConditional)
                    {
                        return true;
                    }

                    item = item.NextItem;
                }

                return false;
            }
        }

        /// <summary>
        /// PositionBegin, PositionEnd and Index stay null until set from outside, since nothing in
        /// this class assigns them.
        /// </summary>
        public int? PositionBegin { get; set; }

        public int? PositionEnd { get; set; }

        public int? Index { get; set; }

        /// <summary>
        /// Empty when Index is unset. Otherwise it is "f" for a member item or "b" for any other
        /// kind, followed by the index. For example, a member with Index 3 gives "f3", and an
        /// operator with Index 3 gives "b3".
        /// </summary>
        public string Code
        {
            get
            {
                if (!this.Index.HasValue)
                {
                    return string.Empty;
                }

                return string.Format("{0}{1}", this.IsMember ? "f" : "b", this.Index.Value);
            }
        }

        /// <summary>
        /// Concatenates the sibling indexes from the root down with no separator. The root gives
        /// "0", its third item "02", and that item's first item "020". An empty string comes back
        /// when the parent reports no index.
        /// </summary>
        public string Identity
        {
            get
            {
                if (this.Parent == null)
                {
                    return "0";
                }

                int? index = this.Parent.IndexOf(this);

                if (index == null)
                {
                    return string.Empty;
                }

                return this.Parent.Identity + index.Value;
            }
        }

        public string Query { get; set; }

        protected FormulaSpecialItemVO(FormulaSpecialBlockVO parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Returns the elements of scope1 that also occur in scope2, in scope1's order, keeping a
        /// repeated element each time it appears. Example: ["a","b","a"] with ["a","c"] gives
        /// ["a","a"]. Contains is a linear search, so the cost grows with the product of the two
        /// sizes.
        /// </summary>
        public List<string> IntersectionScope(List<string> scope1, List<string> scope2)
        {
            List<string> scope = new List<string>();

            foreach (string scope1Item in scope1)
            {
                if (scope2.Contains(scope1Item))
                {
                    scope.Add(scope1Item);
                }
            }

            return scope;
        }

        /// <summary>
        /// Implementations build a copy attached to the given parent.
        /// </summary>
        public abstract FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent);

        public abstract string GetFormulaText(CubeVO cube);

        /// <summary>
        /// Passes a null cube, so every implementation reached from here receives null for it.
        /// </summary>
        public string GetFormulaText()
        {
            return this.GetFormulaText(null);
        }

        public abstract string GetTextHighLevel(CubeVO cube);
    }
}
