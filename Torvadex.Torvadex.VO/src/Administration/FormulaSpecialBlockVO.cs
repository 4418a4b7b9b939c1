/*
 * Holds one parenthesised level of a parsed special formula as an ordered list of items:
 * operators, numbers, members, nested blocks, and block-like constructs such as lags, inline
 * conditionals and financial functions. It answers questions about that tree, and most Has and Is
 * properties walk the items through the index-based enumerator. Children are cast to
 * FormulaSpecialBlockVO and recursed into, so one query covers the whole subtree. Editing helpers
 * rewrite the list in place, and the text builders print it back as formula text. A few results
 * are cached in fields on first read and keep that value.
 */
using Torvadex.Torvadex.Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    /// <summary>
    /// Marked Serializable so the item tree can be serialized. Only _itemMemberGeneric is
    /// NonSerialized, so a deserialized block rebuilds that cache on first read. The other two
    /// caches travel with the object.
    /// </summary>
    [Serializable]
    public class FormulaSpecialBlockVO : FormulaSpecialItemVO, IEnumerable<FormulaSpecialItemVO>
    {
        /// <summary>
        /// The owning formula. It is set by the constructor that takes a FormulaSpecialVO, or
        /// through the FormulaSpecial property. Blocks built with a parent block leave it null.
        /// </summary>
        private FormulaSpecialVO formulaSpecial;

        /// <summary>
        /// Ordered items of this level. In arithmetic blocks, operands and operators alternate, and
        /// ValueBlock and ProtectDivisionByZeroExcel depend on that when they read the neighbours
        /// at index - 1 and index + 1.
        /// </summary>
        private List<FormulaSpecialItemVO> items = new List<FormulaSpecialItemVO>();

        /// <summary>
        /// Defaults to true. While it is set, IsGrouping is true for a block that sits under a
        /// block descendant which is not a plain block. Both Clone overloads copy it.
        /// </summary>
        private bool _forceGrouping = true;

        /// <summary>
        /// Optional number of rounding digits. When it is set on a nested plain block,
        /// GetFormulaText and GetTextHighLevel print that block as Round(text,n). Both Clone
        /// overloads copy it.
        /// </summary>
        private int? _round;

        /// <summary>
        /// ErrorText and ErrorPosition are plain storage. Nothing else in this class reads them,
        /// and Clone does not copy them.
        /// </summary>
        private string _errorText;

        private int _errorPosition;

        /// <summary>
        /// Lazy cache for DimensionsDiscard. Null means the list has not been built yet.
        /// </summary>
        private List<string> _dimensionsDiscard;

        /// <summary>
        /// Tri-state cache. It stays null until UseFullOuterJoinBlock first runs
        /// GetUseFullOuterJoinBlock, then holds that answer for the life of the object.
        /// </summary>
        private bool? _useFullOuterJoinBlock;

        /// <summary>
        /// Cache for ItemMemberGeneric. Only a non-null result is stored, and the field is skipped
        /// by serialization.
        /// </summary>
        [NonSerialized]
        private FormulaSpecialItemMemberVO _itemMemberGeneric;

        public FormulaSpecialVO FormulaSpecial
        {
            get { return formulaSpecial; }
            set { formulaSpecial = value; }
        }

        /// <summary>
        /// The list stays private, so outside code changes it only through Add, Insert, Remove,
        /// RemoveAt, Replace and Clear.
        /// </summary>
        private List<FormulaSpecialItemVO> Items
        {
            get { return items; }
        }

        public int Count
        {
            get { return Items.Count; }
        }

        /// <summary>
        /// Returns null for an out-of-range index instead of throwing. GetEnumerator and the
        /// neighbour lookups in ProtectDivisionByZeroExcel read through this indexer, so a missing
        /// neighbour shows up there as null.
        /// </summary>
        public FormulaSpecialItemVO this[int index]
        {
            get
            {
                if (index < 0 || index >= items.Count)
                {
                    return null;
                }

                return items[index];
            }
        }

        /// <summary>
        /// True as soon as one direct item is a block or a block descendant. It looks only at this
        /// level, since one such item is enough.
        /// </summary>
        public bool HasBlock
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Searches depth-first for a member item. Nested blocks and inline conditionals answer
        /// through their own HasMember, and any other item counts only when IsMember is set. An
        /// empty block gives false.
        /// </summary>
        public virtual bool HasMember
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasMember)
                            return true;
                        continue;
                    }

                    if (item.IsConditional)
                    {
                        if (((FormulaSpecialItemConditionalInlineVO)item).HasMember)
                            return true;
                        continue;
                    }

                    if (item.IsMember)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Inspects only items that are blocks or block descendants. Such an item counts when it is
        /// itself a lag or holds a lag somewhere inside; items of other kinds are passed over.
        /// </summary>
        public virtual bool HasLag
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (item.IsLag || ((FormulaSpecialBlockVO)item).HasLag)
                            return true;
                        continue;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Same search as HasLag, with IsLastNonEmpty as the flag sought.
        /// </summary>
        public virtual bool HasLastNonEmpty
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (item.IsLastNonEmpty || ((FormulaSpecialBlockVO)item).HasLastNonEmpty)
                            return true;
                        continue;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// The IsLog test runs before the block test. A log item that is also a block descendant is
        /// therefore found without descending into it; other blocks are searched recursively.
        /// </summary>
        public virtual bool HasLog
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {

                    if (item.IsLog)
                        return true;

                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasLog)
                            return true;
                        continue;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Same shape as HasLog, with IsLoadData as the flag sought.
        /// </summary>
        public virtual bool HasLoadData
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {

                    if (item.IsLoadData)
                        return true;

                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasLoadData)
                            return true;
                        continue;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Recurses into items flagged IsBlockDescendant, the same rule
        /// AppendItemsGetApplicationData uses. This is true exactly when GetItemsGetApplicationData
        /// would return a non-empty list.
        /// </summary>
        public virtual bool HasGetApplicationData
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsGetApplicationData)
                        return true;

                    if (item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasGetApplicationData)
                            return true;
                        continue;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Follows the same rule as AppendItemsGetDataTableData, so it agrees with whether
        /// GetItemsGetDataTableData is empty.
        /// </summary>
        public virtual bool HasGetDataTableData
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsGetDataTableDataVO)
                        return true;

                    if (item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasGetDataTableData)
                            return true;
                        continue;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Builds the whole parameter list through GetParameters just to test its count, so each
        /// read walks every block and block descendant.
        /// </summary>
        public virtual bool HasParameters
        {
            get { return GetParameters().Count > 0; }
        }

        /// <summary>
        /// Same search shape as HasLog: the item's own flag first, then recursion into blocks and
        /// block descendants. HasAggregate, HasCumAdjust, HasSelector and HasGroup below follow it
        /// with their own flags.
        /// </summary>
        public virtual bool HasMapping
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsMapping)
                        return true;

                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasMapping)
                            return true;
                        continue;
                    }
                }
                return false;
            }
        }

        public virtual bool HasAggregate
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsAggregate)
                        return true;

                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasAggregate)
                            return true;
                        continue;
                    }
                }
                return false;
            }
        }

        public virtual bool HasCumAdjust
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsCumAdjust)
                        return true;

                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasCumAdjust)
                            return true;
                        continue;
                    }
                }
                return false;
            }
        }

        public virtual bool HasSelector
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsSelector)
                        return true;

                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasSelector)
                            return true;
                        continue;
                    }
                }
                return false;
            }
        }

        public virtual bool HasGroup
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsGroup)
                        return true;

                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasGroup)
                            return true;
                        continue;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Finds a Plus operator at any depth. It reaches it through nested blocks and through the
        /// HasOperatorPlus of inline conditionals.
        /// </summary>
        public virtual bool HasOperatorPlus
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasOperatorPlus)
                            return true;
                        continue;
                    }

                    if (item.IsConditional)
                    {
                        if (((FormulaSpecialItemConditionalInlineVO)item).HasOperatorPlus)
                            return true;
                        continue;
                    }

                    if (item.IsOperator && ((FormulaSpecialItemOperatorVO)item).Type == FormulaSpecialItemOperatorType.Plus)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Universal check. The first nested block or conditional that fails returns false, and so
        /// does any operator other than Plus. Non-operator items are ignored, so a block with no
        /// operators at all, even an empty one, gives true. Example: [A] + [B] - [C] is false at
        /// the Minus.
        /// </summary>
        public virtual bool HasOnlyOperatorPlus
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (!((FormulaSpecialBlockVO)item).HasOnlyOperatorPlus)
                            return false;
                        continue;
                    }

                    if (item.IsConditional)
                    {
                        if (!((FormulaSpecialItemConditionalInlineVO)item).HasOnlyOperatorPlus)
                            return false;
                        continue;
                    }
                    
                    if (item.IsOperator && ((FormulaSpecialItemOperatorVO)item).Type != FormulaSpecialItemOperatorType.Plus)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Like HasOnlyOperatorPlus, but Minus is also allowed. Example: [A] - [B] + 2 is true,
        /// while [A] * 2 is false at the Mult. CanTransformSelfRecursive uses this as its first
        /// filter.
        /// </summary>
        public virtual bool HasOnlyOperatorPlusAndMinus
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (!((FormulaSpecialBlockVO)item).HasOnlyOperatorPlusAndMinus)
                            return false;
                        continue;
                    }

                    if (item.IsConditional)
                    {
                        if (!((FormulaSpecialItemConditionalInlineVO)item).HasOnlyOperatorPlusAndMinus)
                            return false;
                        continue;
                    }

                    if (item.IsOperator)
                    {
                        FormulaSpecialItemOperatorVO itemOperator = (FormulaSpecialItemOperatorVO)item;
                        if (itemOperator.Type != FormulaSpecialItemOperatorType.Plus && itemOperator.Type != FormulaSpecialItemOperatorType.Minus)
                            return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Conditionals, net present value, and the depreciation, PMT and IPMT functions are cast
        /// to FormulaSpecialBlockVO and checked recursively like blocks. Every other item must be a
        /// number, and an empty block gives true.
        /// </summary>
        public bool HasOnlyNumbers
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant || item.IsConditional || item.IsNetPresentValue || item.IsFunctionDepreciation || item.IsFunctionPMT || item.IsFunctionIPMT)
                    {
                        if (!((FormulaSpecialBlockVO)item).HasOnlyNumbers)
                            return false;
                        continue;
                    }
                    if (!item.IsNumber)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Like HasOnlyNumbers, but operators are accepted too. So 2 * 3 + 1 passes, while any
        /// member or comparator fails.
        /// </summary>
        public bool HasOnlyNumbersOrOpereators
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant || item.IsConditional || item.IsNetPresentValue || item.IsFunctionDepreciation || item.IsFunctionPMT || item.IsFunctionIPMT)
                    {
                        if (!((FormulaSpecialBlockVO)item).HasOnlyNumbersOrOpereators)
                            return false;
                        continue;
                    }
                    if (!item.IsNumber && !item.IsOperator)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Mirrors HasOperatorPlus for the Minus operator, recursing through blocks and inline
        /// conditionals.
        /// </summary>
        public virtual bool HasOperatorMinus
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasOperatorMinus)
                            return true;
                        continue;
                    }

                    if (item.IsConditional)
                    {
                        if (((FormulaSpecialItemConditionalInlineVO)item).HasOperatorMinus)
                            return true;
                        continue;
                    }

                    if (item.IsOperator && ((FormulaSpecialItemOperatorVO)item).Type == FormulaSpecialItemOperatorType.Minus)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A function here means a member item whose HasFunction is set. Operators, numbers and
        /// other leaf items never make this true.
        /// </summary>
        public virtual bool HasFunction
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasFunction)
                            return true;
                        continue;
                    }

                    if (item.IsConditional)
                    {
                        if (((FormulaSpecialItemConditionalInlineVO)item).HasFunction)
                            return true;
                        continue;
                    }

                    if (item.IsMember && ((FormulaSpecialItemMemberVO)item).HasFunction)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Searches nested blocks and member items for a member whose HasFunctionYTD is set.
        /// </summary>
        public virtual bool HasFunctionYTD
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasFunctionYTD)
                            return true;
                        continue;
                    }

                    if (item.IsMember && ((FormulaSpecialItemMemberVO)item).HasFunctionYTD)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True if an inline conditional appears at this level, or inside any nested block or block
        /// descendant.
        /// </summary>
        public bool HasConditional
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasConditional)
                            return true;
                        continue;
                    }

                    if (item.IsConditional)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Searches depth-first, left to right. A nested block that holds an operator wins over
        /// later items at this level, and a nested block with none is skipped. Example: ([A] * [B])
        /// + [C] returns the Mult. The result is null when there is no operator anywhere.
        /// </summary>
        public FormulaSpecialItemOperatorVO FirstOperator
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        FormulaSpecialItemOperatorVO itemOperator = ((FormulaSpecialBlockVO)item).FirstOperator;
                        if (itemOperator == null)
                        {
                            continue;
                        }
                        return itemOperator;
                    }

                    if (item.IsOperator)
                        return (FormulaSpecialItemOperatorVO)item;
                }
                return null;
            }
        }

        /// <summary>
        /// True when some member, reached through blocks and inline conditionals, has HasScope set.
        /// </summary>
        public virtual bool HasScopeInMembers
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasScopeInMembers)
                            return true;
                        continue;
                    }

                    if (item.IsConditional)
                    {
                        if (((FormulaSpecialItemConditionalInlineVO)item).HasScopeInMembers)
                            return true;
                        continue;
                    }

                    if (item.IsMember && ((FormulaSpecialItemMemberVO)item).HasScope)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The first read runs GetUseFullOuterJoinBlock and stores the answer. Later calls to Add,
        /// Remove or Replace do not reset _useFullOuterJoinBlock.
        /// </summary>
        public bool UseFullOuterJoinBlock
        {
            get
            {
                if (!_useFullOuterJoinBlock.HasValue)
                {
                    _useFullOuterJoinBlock = GetUseFullOuterJoinBlock();
                }
                return _useFullOuterJoinBlock.Value;
            }
        }

        public int? Round
        {
            get { return _round; }
            set { _round = value; }
        }

        public string ErrorText
        {
            get { return _errorText; }
            set { _errorText = value; }
        }

        public int ErrorPosition
        {
            get { return _errorPosition; }
            set { _errorPosition = value; }
        }

        /// <summary>
        /// Among direct member items, and the generic members reported by nested blocks,
        /// conditionals, depreciation, net present value, PMT and IPMT items, this picks the one
        /// with the smallest CountScope above zero. Ties keep the earliest, because the comparison
        /// is strict. Example: counts 3, 0, 2 in order select the member with 2. A member with no
        /// scope is never chosen, and a null result is not cached, so such a block repeats the walk
        /// on every read.
        /// </summary>
        public FormulaSpecialItemMemberVO ItemMemberGeneric
        {
            get
            {
                if (_itemMemberGeneric == null)
                {
                    FormulaSpecialItemMemberVO itemMemberGeneric = null;
                    int itemMemberMaxScopeCount = 0;

                    foreach (FormulaSpecialItemVO item in this)
                    {
                        if (item.IsMember)
                        {
                            FormulaSpecialItemMemberVO itemMember = (FormulaSpecialItemMemberVO)item;

                            int scopeCount = itemMember.CountScope;
                            // The held count is replaced only by a strictly lower positive count,
                            // or when no member has been picked yet.
                            if (scopeCount > 0 && (itemMemberGeneric == null || itemMemberMaxScopeCount > scopeCount))
                            {
                                itemMemberGeneric = itemMember;
                                itemMemberMaxScopeCount = scopeCount;
                            }
                        }
                        else if (item.IsBlock || item.IsBlockDescendant || item.IsConditional)
                        {
                            // Blocks, block descendants and conditionals are cast to
                            // FormulaSpecialBlockVO and asked for their own ItemMemberGeneric. The
                            // answer then competes under the same rule as a direct member.
                            FormulaSpecialItemMemberVO itemMember = ((FormulaSpecialBlockVO)item).ItemMemberGeneric;
                            if (itemMember != null)
                            {
                                int scopeCount = itemMember.CountScope;
                                if (scopeCount > 0 && (itemMemberGeneric == null || itemMemberMaxScopeCount > scopeCount))
                                {
                                    itemMemberGeneric = itemMember;
                                    itemMemberMaxScopeCount = scopeCount;
                                }
                            }
                        }
                        else if (item.IsFunctionDepreciation)
                        {
                            FormulaSpecialItemMemberVO itemMember = ((FormulaSpecialItemDepreciationVO)item).ItemMemberGeneric;
                            if (itemMember != null)
                            {
                                int scopeCount = itemMember.CountScope;
                                if (scopeCount > 0 && (itemMemberGeneric == null || itemMemberMaxScopeCount > scopeCount))
                                {
                                    itemMemberGeneric = itemMember;
                                    itemMemberMaxScopeCount = scopeCount;
                                }
                            }
                        }
                        else if (item.IsNetPresentValue)
                        {
                            FormulaSpecialItemMemberVO itemMember = ((FormulaSpecialItemNetPresentValueVO)item).ItemMemberGeneric;
                            if (itemMember != null)
                            {
                                int scopeCount = itemMember.CountScope;
                                if (scopeCount > 0 && (itemMemberGeneric == null || itemMemberMaxScopeCount > scopeCount))
                                {
                                    itemMemberGeneric = itemMember;
                                    itemMemberMaxScopeCount = scopeCount;
                                }
                            }
                        }
                        else if (item.IsFunctionPMT)
                        {
                            FormulaSpecialItemMemberVO itemMember = ((FormulaSpecialItemPMTVO)item).ItemMemberGeneric;
                            if (itemMember != null)
                            {
                                int scopeCount = itemMember.CountScope;
                                if (scopeCount > 0 && (itemMemberGeneric == null || itemMemberMaxScopeCount > scopeCount))
                                {
                                    itemMemberGeneric = itemMember;
                                    itemMemberMaxScopeCount = scopeCount;
                                }
                            }
                        }
                        else if (item.IsFunctionIPMT)
                        {
                            FormulaSpecialItemMemberVO itemMember = ((FormulaSpecialItemIPMTVO)item).ItemMemberGeneric;
                            if (itemMember != null)
                            {
                                int scopeCount = itemMember.CountScope;
                                if (scopeCount > 0)
                                {
                                    if (itemMemberGeneric == null || itemMemberMaxScopeCount > scopeCount)
                                    {
                                        itemMemberGeneric = itemMember;
                                        itemMemberMaxScopeCount = scopeCount;
                                    }
                                }
                            }
                        }
                    }

                    // Stored even when null. The guard above only skips the walk once a member has
                    // been found.
                    _itemMemberGeneric = itemMemberGeneric;
                }

                return _itemMemberGeneric;
            }
        }

        /// <summary>
        /// Compares the scope of every member item, and the MembersScope of each block-like child,
        /// with the intersection MembersScope computes for this block. The comparison ignores
        /// order. Items without scope, such as operators and numbers, are skipped, and a block with
        /// at most one scoped item gives true.
        /// </summary>
        public bool IsMembersSameScope
        {
            get
            {
                List<string> membersScopeFirst = MembersScope;
                foreach (FormulaSpecialItemVO item in this)
                {
                    List<string> membersScope = null;
                    if (item.IsMember)
                    {
                        membersScope = ((FormulaSpecialItemMemberVO)item).Scope;
                    }
                    else if (item.IsBlock || item.IsBlockDescendant || item.IsConditional || item.IsFunctionDepreciation || item.IsNetPresentValue || item.IsFunctionPMT || item.IsFunctionIPMT)
                    {
                        membersScope = ((FormulaSpecialBlockVO)item).MembersScope;
                    }
                    else
                    {
                        continue;
                    }
                    if (!IsScopesEqual(membersScopeFirst, membersScope))
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Intersects the scope lists of member items and block-like children, keeping the order of
        /// the first list. Example: [a, b, c], then [b, c, d], then [c] gives [c]. It stops early
        /// once the intersection is empty, and returns a new empty list when no item has a scope.
        /// </summary>
        public List<string> MembersScope
        {
            get
            {
                List<string> membersScopeAll = null;
                foreach (FormulaSpecialItemVO item in this)
                {
                    List<string> membersScope = null;
                    if (item.IsMember)
                    {
                        membersScope = ((FormulaSpecialItemMemberVO)item).Scope;
                    }
                    else if (item.IsBlock || item.IsBlockDescendant || item.IsConditional || item.IsFunctionDepreciation || item.IsNetPresentValue || item.IsFunctionPMT || item.IsFunctionIPMT)
                    {
                        membersScope = ((FormulaSpecialBlockVO)item).MembersScope;
                    }
                    else
                    {
                        continue;
                    }
                    if (membersScopeAll == null)
                    {
                        membersScopeAll = membersScope;
                    }
                    else
                    {
                        // Runs backwards so each RemoveAt does not shift the entries still to be
                        // checked.
                        for (int i = membersScopeAll.Count - 1; i >= 0; i--)
                        {
                            if (!membersScope.Contains(membersScopeAll[i]))
                            {
                                membersScopeAll.RemoveAt(i);
                            }
                        }

                        if (membersScopeAll.Count == 0)
                        {
                            return membersScopeAll;
                        }
                    }
                }
                if (membersScopeAll == null)
                    membersScopeAll = new List<string>();
                return membersScopeAll;
            }
        }

        /// <summary>
        /// Evaluates a block of numbers and operators on a copy of the list, so Items itself is
        /// unchanged. Each pass takes the operator chosen by GetNextOperatorIndex, computes it with
        /// its two neighbours, and puts one number in place of the three entries. Example: 2 + 3 *
        /// 4 first becomes 2 + 12, then 14. Every item must be a number or an operator,
        /// alternating, for the casts to hold.
        /// </summary>
        public decimal ValueBlock
        {
            get
            {
                List<FormulaSpecialItemVO> itens = new List<FormulaSpecialItemVO>(Items);
                while (itens.Count > 1)
                {
                    int index = GetNextOperatorIndex(itens);

                    decimal value = GetValue(((FormulaSpecialItemNumberVO)itens[index - 1]).Number, ((FormulaSpecialItemOperatorVO)itens[index]).Type, ((FormulaSpecialItemNumberVO)itens[index + 1]).Number);

                    // Three RemoveAt calls at the same position drop the left operand, the
                    // operator and the right operand in turn, since each removal shifts the rest
                    // left. The Insert then puts the result where the left operand was.
                    itens.RemoveAt(index - 1);
                    itens.RemoveAt(index - 1);
                    itens.RemoveAt(index - 1);
                    itens.Insert(index - 1, new FormulaSpecialItemNumberVO(this, value));
                }
                return ((FormulaSpecialItemNumberVO)itens[0]).Number;
            }
        }

        /// <summary>
        /// Collects mapping items in order, descending only into items flagged IsBlock. The exact
        /// GetType comparison means subclasses of FormulaSpecialItemMappingVO are not collected.
        /// </summary>
        public List<FormulaSpecialItemMappingVO> Mappings
        {
            get
            {
                List<FormulaSpecialItemMappingVO> mappings = new List<FormulaSpecialItemMappingVO>();
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock)
                    {
                        mappings.AddRange(((FormulaSpecialBlockVO)item).Mappings);
                    }
                    else if (item.GetType() == typeof(FormulaSpecialItemMappingVO))
                        mappings.Add((FormulaSpecialItemMappingVO)item);
                }
                return mappings;
            }
        }

        /// <summary>
        /// True for a lag at any level reached through blocks and block descendants, or for a
        /// member that uses a previous-member function. The lag test runs first, so a lag counts
        /// without looking inside it.
        /// </summary>
        public bool HasIteration
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsLag)
                        return true;

                    if (item.IsBlock || item.IsBlockDescendant)
                    {
                        if (((FormulaSpecialBlockVO)item).HasIteration)
                            return true;
                        continue;
                    }

                    if (item.IsMember && ((FormulaSpecialItemMemberVO)item).HasFunctionPrevMember)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Built once. It starts from the entries of the parent's DimensionsDiscard, so discards
        /// flow down the tree, then adds the dimension of the parent's lag item whose Block is this
        /// block. A lag without a Dimension adds string.Empty as its id. A block without a parent
        /// keeps an empty list.
        /// </summary>
        public List<string> DimensionsDiscard
        {
            get
            {
                /*
                Não serão considerados dimensões de tipo time quando:
                 - É Base de um Lag (Possui suas Iterações isoladas)
                */

                if (_dimensionsDiscard == null)
                {
                    _dimensionsDiscard = new List<string>();
                    if (Parent != null)
                    {
                        foreach (string id in Parent.DimensionsDiscard)
                        {
                            // Skips ids already present, so the list holds no duplicates.
                            if (!_dimensionsDiscard.Contains(id))
                            {
                                _dimensionsDiscard.Add(id);
                            }
                        }
                        foreach (FormulaSpecialItemVO item in Parent)
                        {
                            if (item.IsLag)
                            {
                                FormulaSpecialItemLagVO itemLag = (FormulaSpecialItemLagVO)item;
                                if (itemLag.Block == this)
                                {
                                    string idDimension = itemLag.Dimension == null ? string.Empty : itemLag.Dimension.GetDimension(0).getId();
                                    // Only the first lag that points at this block is used. The
                                    // loop ends whether or not its id was new.
                                    if (_dimensionsDiscard.Contains(idDimension))
                                        break;
                                    _dimensionsDiscard.Add(idDimension);
                                    break;
                                }
                            }
                        }
                    }
                }
                return _dimensionsDiscard;
            }
        }

        public bool CanTransformSelfRecursive
        {
            get
            {
                // Não é possível transformar em recursividade quando:
                // - Possuir outros operadores além de Plus e Minus
                // - Possuir funcionalidade (+[A], +[A].PAI ou -[A], -[A].PAI)
                // - Blocos que não passam na mesma validação
                // - Números além de licalizados no bloco: +[ctoGerencial].PAI ou Periodo.PrimerDia + -1
                // + [ctoGerencial] + 2

                if (!HasOnlyOperatorPlusAndMinus)
                    return false;

                // Plain blocks must pass this same test recursively. Lags get the checks below,
                // and every other kind of block descendant is rejected.
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsBlock)
                    {
                        if (!((FormulaSpecialBlockVO)item).CanTransformSelfRecursive)
                            return false;
                    }
                    else if (item.IsBlockDescendant)
                    {
                        // A lag passes only when all of these hold: its own block passes and holds
                        // no further lag; its period reduces to a literal number not above zero;
                        // that number is exactly -1 if the lag is self-recursive; and its
                        // dimension, when set, is a time dimension. Example: a period written
                        // ((-1)) unwraps to -1 and passes, while a period of 1 fails.
                        if (item.IsLag)
                        {
                            FormulaSpecialItemLagVO itemLag = (FormulaSpecialItemLagVO)item;
                            if (!itemLag.Block.CanTransformSelfRecursive)
                                return false;
                            if (itemLag.Block.HasLag)
                                return false;
                            FormulaSpecialBlockVO blockNumber = (FormulaSpecialBlockVO)itemLag.Period;
                            // Unwraps periods written with extra parentheses, following
                            // single-item plain blocks down to the first real item.
                            while (blockNumber.Count == 1 && blockNumber[0].IsBlock)
                            {
                                blockNumber = (FormulaSpecialBlockVO)blockNumber[0];
                            }
                            if (!blockNumber[0].IsNumber)
                                return false;
                            FormulaSpecialItemNumberVO itemNumber = (FormulaSpecialItemNumberVO)blockNumber[0];
                            if (itemNumber.Number > 0)
                                return false;
                            if (itemLag.IsSelfRecursive)
                            {
                                if (itemNumber.Number != -1)
                                    return false;
                            }
                            if (itemLag.Dimension != null && !itemLag.Dimension.GetDimension(0).isTime())
                                return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (item.IsMember)
                    {
                        // A member passes only when it has no function and IsParentLeftMember is
                        // not set.
                        FormulaSpecialItemMemberVO itemMember = (FormulaSpecialItemMemberVO)item;
                        if (itemMember.HasFunction)
                        {
                            return false;
                        }
                        else
                        {
                            if (itemMember.IsParentLeftMember)
                                return false;
                        }
                    }
                    else if (item.IsNumber)
                    {
                        // A bare number anywhere at this level rules out the transform.
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// True in three cases. The first is when ForceGrouping is on and some ancestor is a block
        /// descendant other than a plain block. The second is when any direct operator is not Mult,
        /// Division or Power. The third is when the block is a single number. Example: [A] * [B]
        /// alone is not grouping, while [A] + [B] is.
        /// </summary>
        public bool IsGrouping
        {
            get
            {
                if (ForceGrouping)
                {
                    if (IsInsideBlockDescendant())
                    {
                        return true;
                    }
                }
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (IsGroupingItem(item))
                    {
                        return true;
                    }
                }
                if (Items.Count == 1 && Items[0].IsNumber)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns false whenever the full outer join path is chosen, so the two modes exclude each
        /// other. Otherwise it defers to IsSingleMemberTerm.
        /// </summary>
        public bool IsBlockSingleMemberTerm
        {
            get
            {
                // A internalização de blocos single member term foi desabilitada porque não estava originalmente no servers
                // e estava trazendo problemas.
                if (UseFullOuterJoinBlock)
                {
                    return false;
                }
                return IsSingleMemberTerm();
            }
        }

        public bool ForceGrouping
        {
            get { return _forceGrouping; }
            set { _forceGrouping = value; }
        }

        /// <summary>
        /// False only when every item is an operator, or a function item that itself needs no
        /// context; an empty block also gives false. Any other item, such as a number or a member,
        /// returns true at once.
        /// </summary>
        public bool IsContextNeeded
        {
            get
            {
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsItemFunction)
                    {
                        if (((FormulaSpecialItemFunctionVO)item).IsContextNeeded)
                            return true;
                        continue;
                    }

                    if (!item.IsOperator)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Every item must be a member or an operator. Each member position must have a non-null
        /// member and dimension, and a member with children is allowed only where
        /// IsMemberDataMember is set. Every member item must also cover the same set of dimensions
        /// as the first one. A block of operators only gives true.
        /// </summary>
        public bool IsMembersSameDimensionsAndMembersAreLeaves
        {
            get
            {
                List<string> idDimensions = null;
                foreach (FormulaSpecialItemVO item in this)
                {
                    if (item.IsMember)
                    {
                        FormulaSpecialItemMemberVO itemMember = (FormulaSpecialItemMemberVO)item;
                        List<string> idDimensionsTmp = new List<string>();
                        for (int j = 0; j < itemMember.Count; j++)
                        {
                            MemberVO member = itemMember.GetMember(j);
                            if (member == null)
                                return false;
                            if (member.HasChildren && !itemMember.IsMemberDataMember(j))
                                return false;
                            DimensionVO dimension = itemMember.GetDimension(j);
                            if (dimension == null)
                                return false;
                            idDimensionsTmp.Add(dimension.getId());
                        }
                        if (idDimensions == null)
                        {
                            idDimensions = idDimensionsTmp;
                        }
                        else
                        {
                            // The dimension lists are compared as sets through IsScopesEqual, so
                            // [Time, Account] matches [Account, Time].
                            if (!IsScopesEqual(idDimensions, idDimensionsTmp))
                                return false;
                        }
                    }
                    else if (!item.IsOperator)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Root constructor. It passes no parent block to the base item and links this block to the
        /// owning formula.
        /// </summary>
        public FormulaSpecialBlockVO(FormulaSpecialVO parent)
            : base(null)
        {
            this.formulaSpecial = parent;
        }

        /// <summary>
        /// Nested constructor. It hands the parent block to the base item, and FormulaSpecial stays
        /// null.
        /// </summary>
        public FormulaSpecialBlockVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Parameterless form, with neither a parent block nor a formula.
        /// </summary>
        public FormulaSpecialBlockVO()
            : base(null)
        {
        }


        /// <summary>
        /// Deep copy for a root block. Each item is cloned with the new block as its parent, and
        /// ForceGrouping and Round are copied. ErrorText, ErrorPosition and the cached fields are
        /// not copied, so the clone rebuilds its caches on demand.
        /// </summary>
        public FormulaSpecialBlockVO Clone(FormulaSpecialVO parent)
        {
            FormulaSpecialBlockVO block = new FormulaSpecialBlockVO(parent);

            block.ForceGrouping = this.ForceGrouping;

            foreach (FormulaSpecialItemVO item in items)
                block.Items.Add(item.Clone(block));
            block.Round = this.Round;
            return block;
        }

        /// <summary>
        /// Same copy as the root overload, but attached to a parent block. Nested blocks are copied
        /// through this overload when their parent clones its items.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            FormulaSpecialBlockVO block = new FormulaSpecialBlockVO(parent);
            block.ForceGrouping = this.ForceGrouping;
            foreach (FormulaSpecialItemVO item in items)
                block.Items.Add(item.Clone(block));
            block.Round = this.Round;
            return block;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// An index-based iterator over the indexer, not the List enumerator, so it does not throw
        /// when the list changes during a foreach. Count is re-read on every step. A Replace at the
        /// current index keeps the walk in step, which TransformSelfRecursive relies on.
        /// </summary>
        public IEnumerator<FormulaSpecialItemVO> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        /// <summary>
        /// Appends with no checks. It is virtual, so subclasses can change how items are added.
        /// </summary>
        public virtual void Add(FormulaSpecialItemVO item)
        {
            Items.Add(item);
        }

        public void Insert(int index, FormulaSpecialItemVO item)
        {
            Items.Insert(index, item);
        }

        public void Remove(FormulaSpecialItemVO item)
        {
            Items.Remove(item);
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
        }

        /// <summary>
        /// Inserts the new item at the old one's position, then removes the old item, which is now
        /// one slot to the right, so the neighbours keep their indices. The lookup uses
        /// List.IndexOf, which goes by Equals, unlike this class's IndexOf. If itemRemove is absent
        /// the index is -1, and Insert throws ArgumentOutOfRangeException.
        /// </summary>
        public void Replace(FormulaSpecialItemVO itemRemove, FormulaSpecialItemVO itemInsert)
        {
            int index = items.IndexOf(itemRemove);
            Insert(index, itemInsert);
            RemoveAt(index + 1);
        }

        public void Clear()
        {
            Items.Clear();
        }

        /// <summary>
        /// Matches by reference only, and returns null rather than -1 when the item is absent.
        /// </summary>
        public int? IndexOf(FormulaSpecialItemVO item)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Object.ReferenceEquals(items[i], item))
                {
                    return i;
                }
            }
            return null;
        }

        /// <summary>
        /// Checks this block's own Identity first, then each direct item, descending only into
        /// items flagged IsBlockDescendant. It returns the first match depth-first, or null.
        /// </summary>
        public FormulaSpecialItemVO GetItemIdentity(string identity)
        {
            if (Identity == identity)
                return this;

            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.Identity == identity)
                {
                    return item;
                }

                if (item.IsBlockDescendant)
                {
                    FormulaSpecialItemVO itemChild = ((FormulaSpecialBlockVO)item).GetItemIdentity(identity);
                    if (itemChild != null)
                    {
                        return itemChild;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// True if any item at any depth uses the dimension. Blocks and block descendants recurse,
        /// and operands and members answer for themselves. Conditionals check the condition, the
        /// true part and the optional false part; net present value checks period, rate and value.
        /// Items of other kinds are ignored.
        /// </summary>
        public bool IsDimensionUsed(DimensionVO dimension)
        {
            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsBlock)
                {
                    if (!((FormulaSpecialBlockVO)item).IsDimensionUsed(dimension))
                        continue;

                    return true;
                }

                if (item.IsOperand)
                {
                    if (!((FormulaSpecialItemOperandVO)item).IsDimensionUsed(dimension))
                        continue;

                    return true;
                }

                if (item.IsMember)
                {
                    if (!((FormulaSpecialItemMemberVO)item).IsDimensionUsed(dimension))
                        continue;

                    return true;
                }

                if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    if (itemConditional.ConditionalStatement.IsDimensionUsed(dimension))
                        return true;

                    if (itemConditional.TrueStatement.IsDimensionUsed(dimension))
                        return true;

                    if (itemConditional.FalseStatement != null && itemConditional.FalseStatement.IsDimensionUsed(dimension))
                        return true;
                    continue;
                }
                if (item.IsNetPresentValue)
                {
                    FormulaSpecialItemNetPresentValueVO itemNetPresentValue = (FormulaSpecialItemNetPresentValueVO)item;
                    if (itemNetPresentValue.Period.IsDimensionUsed(dimension))
                        return true;

                    if (itemNetPresentValue.Rate.IsDimensionUsed(dimension))
                        return true;

                    if (itemNetPresentValue.Value.IsDimensionUsed(dimension))
                        return true;
                    continue;
                }

                if (item.IsBlockDescendant)
                {
                    if (((FormulaSpecialBlockVO)item).IsDimensionUsed(dimension))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches the same parts as IsDimensionUsed for an item that contains the member. Here
        /// block descendants other than plain blocks, conditionals and net present value are not
        /// searched.
        /// </summary>
        public bool Contains(MemberVO member)
        {
            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsBlock)
                {
                    if (!((FormulaSpecialBlockVO)item).Contains(member))
                        continue;
                    return true;
                }

                if (item.IsMember)
                {
                    if (!((FormulaSpecialItemMemberVO)item).Contains(member))
                        continue;
                    return true;
                }

                if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    if (itemConditional.ConditionalStatement.Contains(member))
                        return true;

                    if (itemConditional.TrueStatement.Contains(member))
                        return true;

                    if (itemConditional.FalseStatement != null && itemConditional.FalseStatement.Contains(member))
                        return true;
                    continue;
                }

                if (item.IsNetPresentValue)
                {
                    FormulaSpecialItemNetPresentValueVO itemNetPresentValue = (FormulaSpecialItemNetPresentValueVO)item;
                    if (itemNetPresentValue.Period.Contains(member))
                        return true;

                    if (itemNetPresentValue.Rate.Contains(member))
                        return true;

                    if (itemNetPresentValue.Value.Contains(member))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first member depth-first. A conditional returns whatever its condition part
        /// yields, even null, without looking at later items. Net present value likewise answers
        /// from its Period alone.
        /// </summary>
        public FormulaSpecialItemMemberVO GetFirstItemMember()
        {
            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    FormulaSpecialItemMemberVO itemMember = ((FormulaSpecialBlockVO)item).GetFirstItemMember();
                    if (itemMember == null)
                    {
                        continue;
                    }
                    return itemMember;
                }
                if (item.IsMember)
                {
                    return (FormulaSpecialItemMemberVO)item;
                }
                if (item.IsConditional)
                {
                    return ((FormulaSpecialItemConditionalInlineVO)item).ConditionalStatement.GetFirstItemMember();
                }
                if (item.IsNetPresentValue)
                {
                    return ((FormulaSpecialItemNetPresentValueVO)item).Period.GetFirstItemMember();
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the member item at position index in depth-first order. The count includes
        /// members inside nested blocks, conditional parts (condition, true, then false) and net
        /// present value parts (period, rate, value). Example: [A] + ([B] + [C]) gives [A] for 0
        /// and [C] for 2, and null for an index past the last member.
        /// </summary>
        public FormulaSpecialItemMemberVO GetItemMember(int index)
        {
            int current = 0;
            return GetItemMember(index, ref current);
        }

        /// <summary>
        /// current is shared by reference across the recursion, so the count carries on from one
        /// nested part to the next.
        /// </summary>
        private FormulaSpecialItemMemberVO GetItemMember(int index, ref int current)
        {
            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    FormulaSpecialItemMemberVO itemMember = ((FormulaSpecialBlockVO)item).GetItemMember(index, ref current);
                    if (itemMember == null)
                    {
                        continue;
                    }
                    return itemMember;
                }
                if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    FormulaSpecialItemMemberVO itemMember = itemConditional.ConditionalStatement.GetItemMember(index, ref current);
                    if (itemMember != null)
                    {
                        return itemMember;
                    }
                    itemMember = itemConditional.TrueStatement.GetItemMember(index, ref current);
                    if (itemMember != null)
                    {
                        return itemMember;
                    }
                    if (itemConditional.FalseStatement != null)
                    {
                        itemMember = itemConditional.FalseStatement.GetItemMember(index, ref current);
                        if (itemMember == null)
                        {
                            continue;
                        }
                        return itemMember;
                    }
                    continue;
                }
                if (item.IsNetPresentValue)
                {
                    FormulaSpecialItemNetPresentValueVO itemNetPresentValue = (FormulaSpecialItemNetPresentValueVO)item;
                    FormulaSpecialItemMemberVO itemMember = itemNetPresentValue.Period.GetItemMember(index, ref current);
                    if (itemMember != null)
                    {
                        return itemMember;
                    }
                    itemMember = itemNetPresentValue.Rate.GetItemMember(index, ref current);
                    if (itemMember != null)
                    {
                        return itemMember;
                    }
                    itemMember = itemNetPresentValue.Value.GetItemMember(index, ref current);
                    if (itemMember == null)
                    {
                        continue;
                    }
                    return itemMember;
                }
                if (item.IsMember)
                {
                    // Compares before counting, so current holds the number of members already
                    // passed and moves on only after a member that does not match.
                    if (current == index)
                    {
                        return (FormulaSpecialItemMemberVO)item;
                    }
                    current++;
                }
            }
            return null;
        }

        public List<FormulaSpecialItemMemberVO> GetItemMembers()
        {
            List<FormulaSpecialItemMemberVO> itemMembers = new List<FormulaSpecialItemMemberVO>();
            GetItemMembers(itemMembers);
            return itemMembers;
        }

        /// <summary>
        /// Collects member items depth-first through nested blocks, conditional parts, net present
        /// value parts and other block descendants such as lags. The shared list is appended to in
        /// visiting order.
        /// </summary>
        private void GetItemMembers(List<FormulaSpecialItemMemberVO> itemMembers)
        {
            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    ((FormulaSpecialBlockVO)item).GetItemMembers(itemMembers);
                }
                else if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    itemConditional.ConditionalStatement.GetItemMembers(itemMembers);
                    itemConditional.TrueStatement.GetItemMembers(itemMembers);
                    if (itemConditional.FalseStatement != null)
                    {
                        itemConditional.FalseStatement.GetItemMembers(itemMembers);
                    }
                }
                else if (item.IsNetPresentValue)
                {
                    FormulaSpecialItemNetPresentValueVO itemNetPresentValue = (FormulaSpecialItemNetPresentValueVO)item;
                    itemNetPresentValue.Period.GetItemMembers(itemMembers);
                    itemNetPresentValue.Rate.GetItemMembers(itemMembers);
                    itemNetPresentValue.Value.GetItemMembers(itemMembers);
                }
                else if (item.IsBlockDescendant)
                {
                    ((FormulaSpecialBlockVO)item).GetItemMembers(itemMembers);
                }
                else if (item.IsMember)
                {
                    itemMembers.Add((FormulaSpecialItemMemberVO)item);
                }
            }
        }


        /// <summary>
        /// Returns the running member index of the first member item that either lacks the
        /// dimension or applies a function on it. currentIndex starts at the caller's value and
        /// advances once for each member passed. Example: for time, [A] + [B], where only A has a
        /// time position, gives 1 from a start of 0. Null when every member has the dimension
        /// without a function.
        /// </summary>
        public int? GetIndexFirstItemWhithoutDimension(DimensionVO dimension, ref int currentIndex)
        {
            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    int? result = ((FormulaSpecialBlockVO)item).GetIndexFirstItemWhithoutDimension(dimension, ref currentIndex);
                    if (!result.HasValue)
                    {
                        continue;
                    }
                    return result.Value;
                }
                if (item.IsMember)
                {
                    FormulaSpecialItemMemberVO itemMemberGeneric = (FormulaSpecialItemMemberVO)item;
                    int? indexDimension = itemMemberGeneric.GetDimensionIndex(dimension);
                    if (!indexDimension.HasValue || !string.IsNullOrEmpty(itemMemberGeneric.GetFunction(indexDimension.Value)))
                    {
                        return currentIndex;
                    }
                    currentIndex++;
                    continue;
                }
                if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    int? result = itemConditional.ConditionalStatement.GetIndexFirstItemWhithoutDimension(dimension, ref currentIndex);
                    if (result.HasValue)
                    {
                        return result.Value;
                    }
                    result = itemConditional.TrueStatement.GetIndexFirstItemWhithoutDimension(dimension, ref currentIndex);
                    if (result.HasValue)
                    {
                        return result.Value;
                    }
                    if (itemConditional.FalseStatement != null)
                    {
                        result = itemConditional.FalseStatement.GetIndexFirstItemWhithoutDimension(dimension, ref currentIndex);
                        if (!result.HasValue)
                        {
                            continue;
                        }
                        return result.Value;
                    }
                    continue;
                }
                if (item.IsNetPresentValue)
                {
                    FormulaSpecialItemNetPresentValueVO itemNetPresentValue = (FormulaSpecialItemNetPresentValueVO)item;
                    int? result = itemNetPresentValue.Period.GetIndexFirstItemWhithoutDimension(dimension, ref currentIndex);
                    if (result.HasValue)
                    {
                        return result.Value;
                    }
                    result = itemNetPresentValue.Rate.GetIndexFirstItemWhithoutDimension(dimension, ref currentIndex);
                    if (result.HasValue)
                    {
                        return result.Value;
                    }
                    result = itemNetPresentValue.Value.GetIndexFirstItemWhithoutDimension(dimension, ref currentIndex);
                    if (!result.HasValue)
                    {
                        continue;
                    }
                    return result.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Same walk as GetIndexFirstItemWhithoutDimension, but it collects every such index into
        /// indexList and leaves out members that have a property. currentIndex still advances for
        /// every member, so the indices line up with GetItemMember.
        /// </summary>
        public void GetIndexAllItemsWhithoutDimension(DimensionVO dimension, ref int currentIndex, List<int> indexList)
        {
            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    ((FormulaSpecialBlockVO)item).GetIndexAllItemsWhithoutDimension(dimension, ref currentIndex, indexList);
                }
                else if (item.IsMember)
                {
                    FormulaSpecialItemMemberVO itemMember = (FormulaSpecialItemMemberVO)item;
                    int? indexDimension = itemMember.GetDimensionIndex(dimension);
                    if (!indexDimension.HasValue || !string.IsNullOrEmpty(itemMember.GetFunction(indexDimension.Value)))
                    {
                        if (!itemMember.HasProperty)
                        {
                            indexList.Add(currentIndex);
                        }
                    }
                    currentIndex++;
                }
                else if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    itemConditional.ConditionalStatement.GetIndexAllItemsWhithoutDimension(dimension, ref currentIndex, indexList);
                    itemConditional.TrueStatement.GetIndexAllItemsWhithoutDimension(dimension, ref currentIndex, indexList);
                    if (itemConditional.FalseStatement != null)
                    {
                        itemConditional.FalseStatement.GetIndexAllItemsWhithoutDimension(dimension, ref currentIndex, indexList);
                    }
                }
                else if (item.IsNetPresentValue)
                {
                    FormulaSpecialItemNetPresentValueVO itemNetPresentValue = (FormulaSpecialItemNetPresentValueVO)item;
                    itemNetPresentValue.Period.GetIndexAllItemsWhithoutDimension(dimension, ref currentIndex, indexList);
                    itemNetPresentValue.Rate.GetIndexAllItemsWhithoutDimension(dimension, ref currentIndex, indexList);
                    itemNetPresentValue.Value.GetIndexAllItemsWhithoutDimension(dimension, ref currentIndex, indexList);
                }
            }
        }

        /// <summary>
        /// For each member item that has the dimension, appends its member at that position. It
        /// walks the same parts as the index methods and keeps duplicates.
        /// </summary>
        public void GetFormulaMembers(DimensionVO dimension, List<MemberVO> membersBlock)
        {
            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    ((FormulaSpecialBlockVO)item).GetFormulaMembers(dimension, membersBlock);
                }
                else if (item.IsMember)
                {
                    FormulaSpecialItemMemberVO itemMember = (FormulaSpecialItemMemberVO)item;
                    int? indexDimension = itemMember.GetDimensionIndex(dimension);
                    if (indexDimension.HasValue)
                    {
                        membersBlock.Add(itemMember.GetMember(indexDimension.Value));
                    }
                }
                else if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    itemConditional.ConditionalStatement.GetFormulaMembers(dimension, membersBlock);
                    itemConditional.TrueStatement.GetFormulaMembers(dimension, membersBlock);
                    if (itemConditional.FalseStatement != null)
                    {
                        itemConditional.FalseStatement.GetFormulaMembers(dimension, membersBlock);
                    }
                }
                else if (item.IsNetPresentValue)
                {
                    FormulaSpecialItemNetPresentValueVO itemNetPresentValue = (FormulaSpecialItemNetPresentValueVO)item;
                    itemNetPresentValue.Period.GetFormulaMembers(dimension, membersBlock);
                    itemNetPresentValue.Rate.GetFormulaMembers(dimension, membersBlock);
                    itemNetPresentValue.Value.GetFormulaMembers(dimension, membersBlock);
                }
            }
        }

        /// <summary>
        /// Order-insensitive check: the counts must match and every entry of scope1 must be found
        /// in scope2. Example: [a, b] and [b, a] are equal, while [a] and [a, b] are not. Neither
        /// list may be null.
        /// </summary>
        public bool IsScopesEqual(List<string> scope1, List<string> scope2)
        {
            if (scope1.Count != scope2.Count)
                return false;
            for (int i = 0; i < scope1.Count; i++)
            {
                if (!scope2.Contains(scope1[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the first operator of the highest priority present: Power, then Mult or Division,
        /// then Plus or Minus. Operators of one rank go left to right, so 8 / 2 * 2 gives 8. If the
        /// list holds no operator, indexPlus has no value and .Value throws.
        /// </summary>
        private int GetNextOperatorIndex(List<FormulaSpecialItemVO> items)
        {
            int? indexPower = null;
            int? indexMult = null;
            int? indexPlus = null;
            for (int i = 0; i < items.Count; i++)
            {
                FormulaSpecialItemVO item = items[i];
                if (item.IsOperator)
                {
                    FormulaSpecialItemOperatorVO itemOperator = (FormulaSpecialItemOperatorVO)item;
                    if (itemOperator.Type == FormulaSpecialItemOperatorType.Power)
                    {
                        if (!indexPower.HasValue)
                        {
                            indexPower = i;
                        }
                        continue;
                    }
                    if (itemOperator.Type == FormulaSpecialItemOperatorType.Mult || itemOperator.Type == FormulaSpecialItemOperatorType.Division)
                    {
                        if (!indexMult.HasValue)
                        {
                            indexMult = i;
                        }
                        continue;
                    }
                    if ((itemOperator.Type == FormulaSpecialItemOperatorType.Plus || itemOperator.Type == FormulaSpecialItemOperatorType.Minus) && !indexPlus.HasValue)
                    {
                        indexPlus = i;
                    }
                }
            }

            if (!indexPower.HasValue)
            {
                if (!indexMult.HasValue)
                {
                    return indexPlus.Value;
                }
                return indexMult.Value;
            }
            return indexPower.Value;
        }

        private decimal GetValue(decimal value1, FormulaSpecialItemOperatorType op, decimal value2)
        {
            // Division by zero gives 0 instead of throwing, and an operator type not listed gives
            // 0. Power goes through double Math.Pow and back, so a result outside the decimal
            // range makes Convert.ToDecimal throw OverflowException.
            if (op == FormulaSpecialItemOperatorType.Plus)
                return value1 + value2;
            else if (op == FormulaSpecialItemOperatorType.Minus)
                return value1 - value2;
            else if (op == FormulaSpecialItemOperatorType.Mult)
                return value1 * value2;
            else if (op == FormulaSpecialItemOperatorType.Division)
            {
                if (value2 != 0)
                    return value1 / value2;
                else
                    return 0;
            }
            else if (op == FormulaSpecialItemOperatorType.Power)
                return Convert.ToDecimal(Math.Pow((double)value1, (double)value2));
            else
                return 0;
        }

        /// <summary>
        /// Wraps every member item at this level, and in nested plain blocks, in a lag with period
        /// 0 whose block holds a clone of the member. Example: [A] + [B] becomes Lag([A], 0) +
        /// Lag([B], 0). Replace keeps the index and the enumerator is index-based, so the loop
        /// moves on to the next original item.
        /// </summary>
        public void TransformSelfRecursive()
        {
            // (+ -[Varm.Jan 02].PREVMEMBER(1) + -2) 

            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsBlock)
                {
                    ((FormulaSpecialBlockVO)item).TransformSelfRecursive();
                }
                else if (item.IsMember)
                {
                    FormulaSpecialItemMemberVO itemMember = (FormulaSpecialItemMemberVO)item;

                    // The new lag gets two child blocks parented to it: its Block with the cloned
                    // member, and its Period holding the single number 0.
                    FormulaSpecialItemLagVO itemLag = new FormulaSpecialItemLagVO(this);
                    itemLag.Block = new FormulaSpecialBlockVO(itemLag);
                    itemLag.Block.Add(itemMember.Clone(itemLag.Block));

                    itemLag.Period = new FormulaSpecialBlockVO(itemLag);
                    ((FormulaSpecialBlockVO)itemLag.Period).Add(new FormulaSpecialItemNumberVO((FormulaSpecialBlockVO)itemLag.Period, 0));

                    Replace(item, itemLag);
                }
            }
        }

        /// <summary>
        /// True when some construct at any depth iterates over the dimension: lags, depreciation,
        /// aggregates, last-non-empty items, cumulative adjustments, nested blocks, or members that
        /// report it themselves. Lag and last-non-empty items are tested before the generic block
        /// case, so their own rules apply first.
        /// </summary>
        public bool HasDimensionIteration(DimensionVO dimension)
        {
            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsLag)
                {
                    FormulaSpecialItemLagVO itemLag = (FormulaSpecialItemLagVO)item;
                    DimensionVO dimensionLag = (itemLag.Dimension == null) ? null : itemLag.Dimension.GetDimension(0);
                    // A lag with no explicit dimension is taken to iterate over time, so it
                    // matches any time dimension. A lag that does not match also searches its own
                    // Block.
                    if (dimensionLag == null && dimension.isTime())
                        return true;

                    if (dimensionLag != null && dimensionLag.getId() == dimension.getId())
                        return true;

                    if (itemLag.Block.HasDimensionIteration(dimension))
                        return true;

                    continue;
                }

                // A depreciation item counts for every dimension.
                if (item is FormulaSpecialItemDepreciationVO)
                    return true;

                if (item is FormulaSpecialItemAggregateVO)
                {
                    FormulaSpecialItemAggregateVO itemAggregate = (FormulaSpecialItemAggregateVO)item;
                    // The aggregate's dimension is matched by reference, while lag and
                    // last-non-empty compare ids.
                    if (itemAggregate.Dimension != null && (object)itemAggregate.Dimension.GetDimension(0) == (object)dimension)
                        return true;
                    if (itemAggregate.Dimension == null && dimension.isTime())
                        return true;

                    continue;
                }

                if (item is FormulaSpecialItemLastNonEmptyVO)
                {
                    FormulaSpecialItemLastNonEmptyVO itemLastNonEmpty = (FormulaSpecialItemLastNonEmptyVO)item;
                    DimensionVO dimensionLastNonEmpty = (itemLastNonEmpty.Dimension == null) ? null : itemLastNonEmpty.Dimension.GetDimension(0);
                    if (dimensionLastNonEmpty == null && dimension.isTime())
                        return true;

                    if (dimensionLastNonEmpty != null && dimensionLastNonEmpty.getId() == dimension.getId())
                        return true;

                    if (itemLastNonEmpty.Block.HasDimensionIteration(dimension))
                        return true;

                    continue;
                }

                if (item is FormulaSpecialItemCumAdjustVO)
                {
                    // A cumulative adjustment counts only for time dimensions.
                    if (dimension.isTime())
                        return true;
                    continue;
                }

                if (item.IsBlock || item.IsBlockDescendant)
                {
                    if (((FormulaSpecialBlockVO)item).HasDimensionIteration(dimension))
                        return true;
                    continue;
                }

                if (item.IsMember && ((FormulaSpecialItemMemberVO)item).HasDimensionIteration(dimension))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Asks nested blocks and member items whether they iterate the dimension through a parent.
        /// No other item kind is consulted.
        /// </summary>
        public bool HasDimensionIterationParent(DimensionVO dimension)
        {
            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsBlock || item.IsBlockDescendant)
                {
                    if (((FormulaSpecialBlockVO)item).HasDimensionIterationParent(dimension))
                        return true;
                    continue;
                }

                if (item.IsMember && ((FormulaSpecialItemMemberVO)item).HasDimensionIterationParent(dimension))
                    return true;
            }

            return false;
        }

        // HACK:
        // Esse método é necessário pois, para que o slider funcione, lidando com parâmetros, o FULL OUTER JOIN nos blocos
        // quebra gerando exceção de misura sem definição ao rodar a procedure no BDOracle. Então, caso as condições a seguir
        // sejam atendidas, este método verifica se o bloco deve ou não usar o FULL OUTER JOIN no lugar do DECODE, como estava orignalmente:

        // - O bloco só tem operadores MAIS e MENOS
        // - O bloco não é "membro único" 

        // Na prática, esse método atuará apenas no lidar dos parametros na fórmula dos cells. Todos os outros casos serão ignorados, mantendo
        // o funcionamento que era no servers original.

        // Segue também o caso que falhou ao rodar a consulta sem antes não ter esse cuidado: dimensão A e B., com hierarquia large (1,2,3 e 4) e parent:
        // tempo2019 + Param + TempoPrograma.PAI

        // Ao ajustar a fómula para 
        // TempoPrograma.PAI + Param + tempo2019 tudo funcionou conforme esperado

        public bool GetUseFullOuterJoinBlock()
        {
            // HasOnlyOperatorPlusAndMinus
            foreach (FormulaSpecialItemVO item in this)
            {
                // Operators are checked at this level only, so nested blocks do not change the
                // answer. Example: top-level [A] * [B] returns false here.
                if (item.IsOperator)
                {
                    FormulaSpecialItemOperatorVO itemOperator = (FormulaSpecialItemOperatorVO)item;
                    if (itemOperator.Type != FormulaSpecialItemOperatorType.Plus && itemOperator.Type != FormulaSpecialItemOperatorType.Minus)
                        return false;
                }
            }

            // IsBlockSingleMemberTerm
            FormulaSpecialItemMemberVO itemMember = ItemMemberGeneric;
            // A generic member with a scope count of one or less returns false. When no generic
            // member is found, the answer stays true. Example: [A] + [B] with a generic scope
            // count of 2 gives true.
            if (itemMember != null && itemMember.CountScope <= 1)
                return false;

            return true;
        }

        /// <summary>
        /// Returns a fresh list of get-application-data items, in visiting order, through the same
        /// recursion rule as HasGetApplicationData.
        /// </summary>
        public List<FormulaSpecialItemGetApplicationDataVO> GetItemsGetApplicationData()
        {
            List<FormulaSpecialItemGetApplicationDataVO> items = new List<FormulaSpecialItemGetApplicationDataVO>();
            AppendItemsGetApplicationData(items);
            return items;
        }

        private void AppendItemsGetApplicationData(List<FormulaSpecialItemGetApplicationDataVO> items)
        {
            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsGetApplicationData)
                    items.Add((FormulaSpecialItemGetApplicationDataVO)item);
                else if (item.IsBlockDescendant)
                    ((FormulaSpecialBlockVO)item).AppendItemsGetApplicationData(items);
            }
        }

        /// <summary>
        /// Returns a fresh list of get-data-table-data items, walked the same way as
        /// HasGetDataTableData.
        /// </summary>
        public List<FormulaSpecialItemGetDataTableDataVO> GetItemsGetDataTableData()
        {
            List<FormulaSpecialItemGetDataTableDataVO> items = new List<FormulaSpecialItemGetDataTableDataVO>();
            AppendItemsGetDataTableData(items);
            return items;
        }

        private void AppendItemsGetDataTableData(List<FormulaSpecialItemGetDataTableDataVO> items)
        {
            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsGetDataTableDataVO)
                    items.Add((FormulaSpecialItemGetDataTableDataVO)item);
                else if (item.IsBlockDescendant)
                    ((FormulaSpecialBlockVO)item).AppendItemsGetDataTableData(items);
            }
        }

        /// <summary>
        /// Only operators can mark a block as grouping. Mult, Division and Power do not; every
        /// other type, including Plus, Minus and Unknow, does.
        /// </summary>
        private bool IsGroupingItem(FormulaSpecialItemVO item)
        {
            if (item is FormulaSpecialItemOperatorVO)
            {
                FormulaSpecialItemOperatorVO itemOperator = (FormulaSpecialItemOperatorVO)item;
                return IsGroupingItemOperator(itemOperator);
            }
            return false;
        }

        private bool IsGroupingItemOperator(FormulaSpecialItemOperatorVO itemOperator)
        {
            if (itemOperator.Type == FormulaSpecialItemOperatorType.Mult)
                return false;
            if (itemOperator.Type == FormulaSpecialItemOperatorType.Division)
                return false;
            if (itemOperator.Type == FormulaSpecialItemOperatorType.Power)
                return false;
            return true;
        }

        private bool IsInsideBlockDescendant()
        {
            // Walks up the Parent links to the top, and is true at the first ancestor that is a
            // block descendant but not a plain block.
            FormulaSpecialBlockVO parentCurrent = Parent;
            while (parentCurrent != null)
            {
                if (!parentCurrent.IsBlock && parentCurrent.IsBlockDescendant)
                {
                    return true;
                }
                parentCurrent = parentCurrent.Parent;
            }
            return false;
        }

        private bool IsSingleMemberTerm()
        {
            // Only plain blocks, or blocks that are not block descendants, qualify, and a one-item
            // block never does.
            if (!(IsBlock || !IsBlockDescendant))
            {
                return false;
            }
            if (Count == 1)
            {
                return false;
            }
            // Holds the context of every member seen so far. Each new member must match every
            // earlier one pairwise, and only Plus operators may sit between them.
            List<Dictionary<string, List<int>>> membersSingleMemberTermContext = new List<Dictionary<string, List<int>>>();
            foreach (FormulaSpecialItemVO itemBase in this)
            {
                FormulaSpecialItemOperatorVO itemOperator = itemBase as FormulaSpecialItemOperatorVO;
                if (itemOperator != null)
                {
                    if (itemOperator.Type == FormulaSpecialItemOperatorType.Plus)
                    {
                        continue;
                    }
                    return false;
                }
                FormulaSpecialItemMemberVO itemMember = itemBase as FormulaSpecialItemMemberVO;
                if (itemMember != null)
                {
                    Dictionary<string, List<int>> memberSingleMemberTermContext = GetBlockSingleMemberTermContext(itemMember);
                    if (memberSingleMemberTermContext == null)
                    {
                        return false;
                    }
                    foreach (Dictionary<string, List<int>> membersContextBefore in membersSingleMemberTermContext)
                    {
                        if (!IsBlockSingleMemberTermContextMatch(membersContextBefore, memberSingleMemberTermContext))
                        {
                            return false;
                        }
                    }

                    membersSingleMemberTermContext.Add(memberSingleMemberTermContext);
                }
                else
                {
                    return false;
                }
            }
            // At least two members must have matched. Operators alone, or a single member, do not
            // make a single-member term.
            return membersSingleMemberTermContext.Count > 1;
        }

        /// <summary>
        /// Unions the contexts of the direct member items into one map, from dimension id to member
        /// ids, through JoinBlockSingleMemberTermContexts. Other items are skipped.
        /// </summary>
        public Dictionary<string, List<int>> GetBlockSingleMemberTermContexts()
        {
            Dictionary<string, List<int>> blockSingleMemberTermContextJoin = new Dictionary<string, List<int>>();
            foreach (FormulaSpecialItemVO itemBase in this)
            {
                FormulaSpecialItemMemberVO itemMember = itemBase as FormulaSpecialItemMemberVO;
                if (itemMember != null)
                {
                    Dictionary<string, List<int>> blockSingleMemberTermContext = GetBlockSingleMemberTermContext(itemMember);
                    blockSingleMemberTermContextJoin = JoinBlockSingleMemberTermContexts(blockSingleMemberTermContextJoin, blockSingleMemberTermContext);
                }
            }
            return blockSingleMemberTermContextJoin;
        }

        private Dictionary<string, List<int>> GetBlockSingleMemberTermContext(FormulaSpecialItemMemberVO itemMember)
        {
            // Verifica se o context criado a partir de um item membro. Retornamos null se existe entrada,
            // pois a internalização de blocos derrubaria.

            if (itemMember.HasFunction || itemMember.HasProperty)
            {
                return null;
            }
            Dictionary<string, List<int>> retorno = new Dictionary<string, List<int>>();
            for (int i = 0; i < itemMember.Count; i++)
            {
                DimensionVO dimension = itemMember.GetDimension(i);
                HierarchyVO hierarchy = itemMember.GetHierarchy(i);
                MemberVO member = itemMember.GetMember(i);
                List<int> membersValues = new List<int>();
                int memberValue;
                // Member ids must parse as int. An id that does not parse cancels the whole
                // context.
                if (!int.TryParse(member.Id, out memberValue))
                {
                    return null;
                }
                // The list goes into the dictionary before it is filled, and later Adds reach the
                // same list object.
                retorno.Add(dimension.getId(), membersValues);
                membersValues.Add(memberValue);
                // A position where IsMemberDataMember is set keeps only its own id. Other
                // positions add every descendant id, and the context fails when
                // GetBlockSingleMemberChildren rejects a child. Example: an account parent 1 with
                // children 2 and 3 gives [1, 2, 3].
                if (itemMember.IsMemberDataMember(i) || GetBlockSingleMemberChildren(dimension.isAccount(), dimension.Hierarchys.IndexOf(hierarchy), member, membersValues))
                {
                    continue;
                }
                return null;
            }

            return retorno;
        }

        /// <summary>
        /// Collects the int ids of all descendants depth-first into membersValues. For account
        /// dimensions, each child's default aggregation property at the given hierarchy index must
        /// be "+", or the walk stops with false. A member with no children returns true.
        /// </summary>
        private bool GetBlockSingleMemberChildren(bool isAccount, int hierarchyIndex, MemberVO parent, List<int> membersValues)
        {
            foreach (MemberVO children in parent.ChildMembers)
            {
                if (isAccount)
                {
                    PropertyVO p = children.GetPropertyByAttributeId(AttributeVO.getDefaultAggregationType());
                    if (p.GetValue(hierarchyIndex) != "+")
                        return false;
                }

                int memberValue;
                if (!int.TryParse(children.Id, out memberValue))
                {
                    return false;
                }
                membersValues.Add(memberValue);
                if (GetBlockSingleMemberChildren(isAccount, hierarchyIndex, children, membersValues))
                {
                    continue;
                }
                return false;
            }
            return true;
        }

        private bool IsBlockSingleMemberTermContextMatch(Dictionary<string, List<int>> member1Context, Dictionary<string, List<int>> member2Context)
        {
            // No caso da explosão dos membros, todos devem estar associados a dimensão da mesma forma: CTOGERENCIAL[1,2,3,4,5] e CTOGERENCIAL[1].
            // Com o primeiro escolhido, o segundo não seria aceito na internalização.
            if (member1Context.Count != member2Context.Count)
            {
                return false;
            }

            // keyDifferent records the single dimension whose member sets are disjoint, and every
            // other dimension must match exactly. Example: {Acc:[1,2,3], Time:[10]} and {Acc:[4],
            // Time:[10]} match on Acc. {Acc:[2], Time:[10]} overlaps the first and fails, and two
            // contexts that are equal everywhere fail because no key differs.
            string keyDifferent = string.Empty;
            foreach (KeyValuePair<string, List<int>> contextMember1 in member1Context)
            {
                List<int> values1 = contextMember1.Value;
                if (!member2Context.ContainsKey(contextMember1.Key))
                {
                    return false;
                }

                List<int> values2 = member2Context[contextMember1.Key];
                if (IsBlockSingleMemberTermContextMatchEqual(values1, values2))
                {
                    continue;
                }

                if (!IsBlockSingleMemberTermContextMatchDifferent(values1, values2))
                {
                    return false;
                }

                if (!string.IsNullOrEmpty(keyDifferent))
                {
                    return false;
                }
                keyDifferent = contextMember1.Key;
            }

            return !string.IsNullOrEmpty(keyDifferent);
        }

        /// <summary>
        /// Set equality by count and containment, ignoring order.
        /// </summary>
        private bool IsBlockSingleMemberTermContextMatchEqual(List<int> member1Values, List<int> member2Values)
        {
            if (member1Values.Count != member2Values.Count)
            {
                return false;
            }
            foreach (int value1 in member1Values)
            {
                if (!member2Values.Contains(value1))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// True when the lists share no value. An empty first list counts as disjoint from any
        /// list.
        /// </summary>
        private bool IsBlockSingleMemberTermContextMatchDifferent(List<int> member1Values, List<int> member2Values)
        {
            foreach (int value1 in member1Values)
            {
                if (member2Values.Contains(value1))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Merges member2Context into member1Context in place, adding missing keys and appending
        /// values not yet present. It returns member1Context itself, not a copy.
        /// </summary>
        private Dictionary<string, List<int>> JoinBlockSingleMemberTermContexts(Dictionary<string, List<int>> member1Context, Dictionary<string, List<int>> member2Context)
        {
            foreach (KeyValuePair<string, List<int>> contextMember2 in member2Context)
            {
                List<int> values2 = contextMember2.Value;
                if (!member1Context.ContainsKey(contextMember2.Key))
                {
                    member1Context.Add(contextMember2.Key, new List<int>());
                }

                List<int> values1 = member1Context[contextMember2.Key];
                foreach (int value2 in values2)
                {
                    if (!values1.Contains(value2))
                    {
                        values1.Add(value2);
                    }
                }
            }
            return member1Context;
        }

        /// <summary>
        /// Returns parameter items in visiting order through blocks and block descendants. The list
        /// is built fresh on each call.
        /// </summary>
        public List<FormulaSpecialItemParameterVO> GetParameters()
        {
            List<FormulaSpecialItemParameterVO> items = new List<FormulaSpecialItemParameterVO>();
            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsParameter)
                {
                    items.Add((FormulaSpecialItemParameterVO)item);
                }
                else if (item.IsBlock || item.IsBlockDescendant)
                {
                    items.AddRange(((FormulaSpecialBlockVO)item).GetParameters());
                }
            }
            return items;
        }

        /// <summary>
        /// Returns format items at any depth through block descendants. A null type returns all of
        /// them; otherwise only those with a matching Type.
        /// </summary>
        public List<FormulaSpecialItemFormatVO> GetFormats(FormulaSpecialItemFormatType? type = null)
        {
            List<FormulaSpecialItemFormatVO> items = new List<FormulaSpecialItemFormatVO>();
            foreach (FormulaSpecialItemVO item in this)
            {
                if (item.IsFormat)
                {
                    FormulaSpecialItemFormatVO itemFormat = (FormulaSpecialItemFormatVO)item;

                    if (!type.HasValue || itemFormat.Type == type.Value)
                    {
                        items.Add(itemFormat);
                    }
                }
                else if (item.IsBlockDescendant)
                {
                    FormulaSpecialBlockVO itemBlock = (FormulaSpecialBlockVO)item;
                    items.AddRange(itemBlock.GetFormats(type));
                }
            }
            return items;
        }

        /// <summary>
        /// Returns the only item of a one-item block, so the caller can drop the extra level. The
        /// block itself is not changed.
        /// </summary>
        public FormulaSpecialItemVO Minify()
        {
            if (Count == 1)
            {
                return this[0];
            }
            return this;
        }

        /// <summary>
        /// Works from the last item to the first, so each Replace at i leaves the indices still to
        /// visit unchanged. Each block descendant is simplified inside first. Then, when minifyIIF
        /// is set, a conditional whose two branches print the same text becomes a clone of its true
        /// branch. A plain block left with one item becomes a clone of that item. Example: ([A]) +
        /// ((2)) becomes [A] + 2.
        /// </summary>
        public void MinifyContent(bool minifyIIF = true)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                var item = this[i];
                if (item.IsBlockDescendant)
                {
                    FormulaSpecialBlockVO itemBlock = (FormulaSpecialBlockVO)item;
                    itemBlock.MinifyContent(minifyIIF);

                    if (minifyIIF && item.IsConditional)
                    {
                        FormulaSpecialItemVO itemReplace = MinifyIIF((FormulaSpecialItemConditionalInlineVO)item);
                        if (itemReplace != null)
                        {
                            Replace(item, itemReplace.Clone(this));
                            // Skips the single-item test, because item still refers to the
                            // conditional that was just removed.
                            continue;
                        }
                    }

                    if (item.IsBlock && itemBlock.items.Count == 1)
                    {
                        Replace(item, itemBlock.items[0].Clone(this));
                    }
                }

            }
        }

        /// <summary>
        /// Returns the true branch itself, not a copy, when both branches render to identical
        /// formula text. It returns null when there is no false branch or the texts differ.
        /// MinifyContent clones the result before inserting it.
        /// </summary>
        public FormulaSpecialItemVO MinifyIIF(FormulaSpecialItemConditionalInlineVO itemConditional)
        {
            if (itemConditional.FalseStatement == null)
                return null;

            if (itemConditional.TrueStatement.GetFormulaText() == itemConditional.FalseStatement.GetFormulaText())
                return itemConditional.TrueStatement;

            return null;
        }

        /// <summary>
        /// Runs two passes, both from the end. The first recurses into nested blocks unless
        /// onlyFirstLevel is set. The second rewrites each division at this level, so inner
        /// divisions are handled before the outer ones that contain them.
        /// </summary>
        public void ProtectDivisionByZeroExcel(bool onlyFirstLevel = false)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                FormulaSpecialBlockVO itemBlock = this[i] as FormulaSpecialBlockVO;
                if (itemBlock != null && !onlyFirstLevel)
                {
                    itemBlock.ProtectDivisionByZeroExcel(onlyFirstLevel);
                }
            }

            for (int i = Count - 1; i >= 0; i--)
            {
                FormulaSpecialItemOperatorVO itemOperator = this[i] as FormulaSpecialItemOperatorVO;
                if (itemOperator != null && itemOperator.Type == FormulaSpecialItemOperatorType.Division)
                {
                    // The operands are read through the indexer, so a division at either end of
                    // the list yields null here.
                    FormulaSpecialItemVO itemOperand1 = this[i - 1];
                    FormulaSpecialItemVO itemOperand2 = this[i + 1];

                    FormulaSpecialItemNumberVO itemNumber = itemOperand2 as FormulaSpecialItemNumberVO;
                    if (itemNumber != null)
                    {
                        // A literal zero divisor turns A / 0 into the number 0. Other literal
                        // divisors are left unchanged.
                        if (itemNumber.Number == 0)
                        {
                            // Splice example: [A, /, 0] at i = 1 first becomes [0, A, /, 0]. Three
                            // RemoveAt(1) calls then leave [0].
                            Insert(i - 1, new FormulaSpecialItemNumberVO(this, 0));
                            RemoveAt(i);
                            RemoveAt(i);
                            RemoveAt(i);
                            // Together with the loop's own decrement, this moves past the left
                            // operand just folded into the new item.
                            i--;
                        }
                    }
                    else
                    {
                        // Segue o exemplo hard coded de um Original para uma finalidade de Excel, colocando zero no caso de divisão por zero,
                        // situação não verificável até breve, nos cálculos dinâmicos (Anteriormente causava erro dinâmico).
                        // Para o servidor, antes de executar as consultas, é necessário corrigir o Select e OrderBy, que provém do servidor fora 
                        // de ordem e com falha, funcionalidade ainda não suportada no PutExcel.
                        // IIF(B = 0, 0, A / B)

                        FormulaSpecialItemAliveFunctionVO itemFunction;

                        // Builds an IIF with three argument blocks: B != 0, then A / B, then 0.
                        // Each operand is cloned into its block.
                        itemFunction = new FormulaSpecialItemAliveFunctionVO(this, FormulaSpecialItemAliveFunctionType.IIF, FormulaSpecialItemReferenceType.ExcelA1);

                        FormulaSpecialBlockVO blockFunction1 = new FormulaSpecialBlockVO(itemFunction);
                        itemFunction.Add(blockFunction1);
                        {
                            blockFunction1.Add(itemOperand2.Clone(blockFunction1));
                            blockFunction1.Add(new FormulaSpecialItemConditionalComparatorVO(blockFunction1, FormulaSpecialItemConditionalComparatorType.Different, FormulaSpecialItemReferenceType.Numeric));
                            blockFunction1.Add(new FormulaSpecialItemNumberVO(blockFunction1, 0));
                        }

                        FormulaSpecialBlockVO blockFunction2 = new FormulaSpecialBlockVO(itemFunction);
                        itemFunction.Add(blockFunction2);
                        {
                            blockFunction2.Add(itemOperand1.Clone(blockFunction2));
                            blockFunction2.Add(new FormulaSpecialItemOperatorVO(blockFunction2, FormulaSpecialItemOperatorType.Division, FormulaSpecialItemReferenceType.Numeric));
                            blockFunction2.Add(itemOperand2.Clone(blockFunction2));
                        }

                        FormulaSpecialBlockVO blockFunction3 = new FormulaSpecialBlockVO(itemFunction);
                        itemFunction.Add(blockFunction3);
                        {
                            blockFunction3.Add(new FormulaSpecialItemNumberVO(blockFunction3, 0));
                        }

                        // The same splice as above puts the IIF item where A stood and drops A,
                        // the operator and B.
                        Insert(i - 1, itemFunction);
                        RemoveAt(i);
                        RemoveAt(i);
                        RemoveAt(i);
                        i--;
                    }
                }
            }
        }

        /// <summary>
        /// Produces readable text in which each member item shows only its member's name on the
        /// given dimension; members without that dimension print nothing. Conditionals use the
        /// localized If, Then and Else words from Message. Operator and comparator types without a
        /// case add no text.
        /// </summary>
        public String GetFriendlyFormulaText(DimensionVO dimension)
        {
            StringBuilder str = new StringBuilder();

            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    str.AppendFormat(" ( {0} )", ((FormulaSpecialBlockVO)item).GetFriendlyFormulaText(dimension));
                }
                else if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    if (itemConditional.FalseStatement != null)
                    {
                        str.AppendFormat("{0}(({1}) {2} ({3}) {4} ({5}))", Message.getText("Operator_If"), itemConditional.ConditionalStatement.GetFriendlyFormulaText(dimension), Message.getText("Operator_Then"), itemConditional.TrueStatement.GetFriendlyFormulaText(dimension), Message.getText("Operator_Else"), itemConditional.FalseStatement.GetFriendlyFormulaText(dimension));
                    }
                    else
                    {
                        str.AppendFormat("{0}(({1}) {2} ({3}))", Message.getText("Operator_If"), itemConditional.ConditionalStatement.GetFriendlyFormulaText(dimension), Message.getText("Operator_Then"), itemConditional.TrueStatement.GetFriendlyFormulaText(dimension));
                    }
                }
                else if (item.IsMember)
                {
                    FormulaSpecialItemMemberVO itemMember = (FormulaSpecialItemMemberVO)item;
                    int? index = itemMember.GetDimensionIndex(dimension);
                    if (index.HasValue)
                    {
                        str.AppendFormat(" {0} ", itemMember.GetMember(index.Value).getName());
                    }
                }
                else if (item.IsOperator)
                {
                    FormulaSpecialItemOperatorVO itemOperator = (FormulaSpecialItemOperatorVO)item;
                    switch (itemOperator.Type)
                    {
                        case FormulaSpecialItemOperatorType.Unknow:
                            break;
                        case FormulaSpecialItemOperatorType.Mult:
                            str.AppendFormat(" {0} ", "*");
                            break;
                        case FormulaSpecialItemOperatorType.Division:
                            str.AppendFormat(" {0} ", "/");
                            break;
                        case FormulaSpecialItemOperatorType.Plus:
                            str.AppendFormat(" {0} ", "+");
                            break;
                        case FormulaSpecialItemOperatorType.Minus:
                            str.AppendFormat(" {0} ", "-");
                            break;
                        default:
                            break;
                    }
                }
                else if (item.IsNumber)
                {
                    FormulaSpecialItemNumberVO itemNumber = (FormulaSpecialItemNumberVO)item;
                    str.AppendFormat(" {0} ", itemNumber.Number);
                }
                else if (item.IsComparator)
                {
                    FormulaSpecialItemConditionalComparatorVO itemComparator = (FormulaSpecialItemConditionalComparatorVO)item;
                    switch (itemComparator.ComparatorType)
                    {
                        case FormulaSpecialItemConditionalComparatorType.Equal:
                            str.AppendFormat(" {0} ", "=");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.Different:
                            str.AppendFormat(" {0} ", "!=");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.LessThan:
                            str.AppendFormat(" {0} ", "<");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.LessThanOrEqual:
                            str.AppendFormat(" {0} ", "<=");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.GreaterThan:
                            str.AppendFormat(" {0} ", ">");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.GreaterThanOrEqual:
                            str.AppendFormat(" {0} ", ">=");
                            break;
                        default:
                            break;
                    }
                }
            }

            return str.ToString();
        }

        /// <summary>
        /// Same walk as the dimension overload, with two differences. Members print their own
        /// friendly text, and conditionals use the IF word with semicolon-separated arguments, as
        /// in IF(cond;(a);(b)).
        /// </summary>
        public String GetFriendlyFormulaText()
        {
            StringBuilder str = new StringBuilder();

            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    str.AppendFormat(" ( {0} ) ", ((FormulaSpecialBlockVO)item).GetFriendlyFormulaText());
                }
                else if (item.IsConditional)
                {
                    FormulaSpecialItemConditionalInlineVO itemConditional = (FormulaSpecialItemConditionalInlineVO)item;
                    if (itemConditional.FalseStatement != null)
                    {
                        str.AppendFormat("{0}({1};({2});({3}))", Message.getWord("IF"), itemConditional.ConditionalStatement.GetFriendlyFormulaText(), itemConditional.TrueStatement.GetFriendlyFormulaText(), itemConditional.FalseStatement.GetFriendlyFormulaText());
                    }
                    else
                    {
                        str.AppendFormat("{0}({1};({2}))", Message.getWord("IF"), itemConditional.ConditionalStatement.GetFriendlyFormulaText(), itemConditional.TrueStatement.GetFriendlyFormulaText());
                    }
                }
                else if (item.IsMember)
                {
                    FormulaSpecialItemMemberVO itemMember = (FormulaSpecialItemMemberVO)item;
                    str.Append(itemMember.GetFriendlyFormulaText());
                }
                else if (item.IsOperator)
                {
                    FormulaSpecialItemOperatorVO itemOperator = (FormulaSpecialItemOperatorVO)item;
                    switch (itemOperator.Type)
                    {
                        case FormulaSpecialItemOperatorType.Unknow:
                            break;
                        case FormulaSpecialItemOperatorType.Mult:
                            str.AppendFormat(" {0} ", "*");
                            break;
                        case FormulaSpecialItemOperatorType.Division:
                            str.AppendFormat(" {0} ", "/");
                            break;
                        case FormulaSpecialItemOperatorType.Plus:
                            str.AppendFormat(" {0} ", "+");
                            break;
                        case FormulaSpecialItemOperatorType.Minus:
                            str.AppendFormat(" {0} ", "-");
                            break;
                        default:
                            break;
                    }
                }
                else if (item.IsNumber)
                {
                    FormulaSpecialItemNumberVO itemNumber = (FormulaSpecialItemNumberVO)item;
                    str.AppendFormat(" {0} ", itemNumber.Number);
                }
                else if (item.IsComparator)
                {
                    FormulaSpecialItemConditionalComparatorVO itemComparator = (FormulaSpecialItemConditionalComparatorVO)item;
                    switch (itemComparator.ComparatorType)
                    {
                        case FormulaSpecialItemConditionalComparatorType.Equal:
                            str.AppendFormat(" {0} ", "=");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.Different:
                            str.AppendFormat(" {0} ", "!=");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.LessThan:
                            str.AppendFormat(" {0} ", "<");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.LessThanOrEqual:
                            str.AppendFormat(" {0} ", "<=");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.GreaterThan:
                            str.AppendFormat(" {0} ", ">");
                            break;
                        case FormulaSpecialItemConditionalComparatorType.GreaterThanOrEqual:
                            str.AppendFormat(" {0} ", ">=");
                            break;
                        default:
                            break;
                    }
                }
            }

            return str.ToString();
        }

        /// <summary>
        /// Joins each item's formula text with spaces around it. Nested plain blocks are wrapped in
        /// parentheses, with a Round prefix and a digits suffix when their Round is set. Example: a
        /// nested block with Round 2 and text A + B prints as Round( A + B ,2). This block's own
        /// Round is applied by its parent, not here.
        /// </summary>
        public override String GetFormulaText(CubeVO cube)
        {
            StringBuilder str = new StringBuilder();

            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    FormulaSpecialBlockVO block = (FormulaSpecialBlockVO)item;
                    str.AppendFormat(" {1}({0}{2}) ", item.GetFormulaText(cube), block.Round.HasValue ? "Round" : string.Empty, block.Round.HasValue ? string.Format(",{0}", block.Round.Value) : string.Empty);
                }
                else
                {
                    str.AppendFormat(" {0} ", item.GetFormulaText(cube));
                }
            }

            return str.ToString();

        }

        /// <summary>
        /// Same layout and Round wrapping as GetFormulaText, built from each item's high-level
        /// text.
        /// </summary>
        public override String GetTextHighLevel(CubeVO cube)
        {
            StringBuilder str = new StringBuilder();

            foreach (FormulaSpecialItemVO item in items)
            {
                if (item.IsBlock)
                {
                    FormulaSpecialBlockVO block = (FormulaSpecialBlockVO)item;
                    str.AppendFormat(" {1}({0}{2}) ", item.GetTextHighLevel(cube), block.Round.HasValue ? "Round" : string.Empty, block.Round.HasValue ? string.Format(",{0}", block.Round.Value) : string.Empty);
                }
                else
                {
                    str.AppendFormat(" {0} ", item.GetTextHighLevel(cube));
                }
            }
            return str.ToString();
        }
    }
}
