/*
 * Holds an ordered list of calculation expressions, each placed at a row and column and tied to a
 * calculated member and a tag. It answers lookups by position plus member or tag. Three
 * non-serialized caches replace reverse linear scans: positions by row and column, and expressions
 * grouped by tag and by calculated member. Each cache is built on first use and dropped by
 * mutations, except that Add(expression) keeps the position cache current by inserting the new
 * slot. Create appends a new expression or replaces the one at the same row and column, and
 * AddItemClone, Down and Up move within an expression's block tree.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    [CollectionDataContract, System.Serializable()]
    public class FormulaSpecialCalculationExpressionCollectionVO : IEnumerable<FormulaSpecialCalculationExpressionVO>
    {
        #region Static

        /// <summary>
        /// Placed between serialized expressions, never before the first one or after the last one.
        /// </summary>
        public const string DELIMITER_EXPRESSION = "###";

        #endregion

        #region Cache

        /// <summary>
        /// A null cache means "not built"; each Find method rebuilds its cache on demand. Keeping
        /// the caches out of serialization means a copy starts with none of them built.
        /// </summary>
        [System.NonSerialized]
        private Dictionary<int, Dictionary<int, int>> _cacheIndex;
        [System.NonSerialized]
        private Dictionary<string, Dictionary<int, Dictionary<int, FormulaSpecialCalculationExpressionVO>>> _cacheTag;
        [System.NonSerialized]
        private Dictionary<MemberCalculatedVO, Dictionary<int, Dictionary<int, FormulaSpecialCalculationExpressionVO>>> _cacheMemberCalculated;

        #endregion

        #region Attributes

        /// <summary>
        /// The order matters: when several expressions share a key, the one at the highest position
        /// wins every lookup, cached or not.
        /// </summary>
        [DataMember]
        private List<FormulaSpecialCalculationExpressionVO> _expressions = new List<FormulaSpecialCalculationExpressionVO>();

        #endregion

        #region Properties

        public int Count
        {
            get { return _expressions.Count; }
        }

        /// <summary>
        /// Returns null instead of throwing for an out-of-range index.
        /// </summary>
        public FormulaSpecialCalculationExpressionVO this[int index]
        {
            get
            {
                if (index < 0 || index >= _expressions.Count)
                {
                    return null;
                }

                return _expressions[index];
            }
        }

        #endregion

        #region Constructor

        public FormulaSpecialCalculationExpressionCollectionVO()
        {
        }

        #endregion

        #region Public Methods

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        /// <summary>
        /// Walks by index and re-reads Count on each step, so appending during enumeration does not
        /// throw, and the appended expressions are visited too.
        /// </summary>
        public IEnumerator<FormulaSpecialCalculationExpressionVO> GetEnumerator()
        {
            for (int i = 0; i < this.Count; i++)
            {
                yield return this[i];
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Iterates from the start and overwrites on each hit, so the highest index wins when a
        /// row/column pair repeats, as in the uncached FindIndexInternal. For example, entries at
        /// 2 and 5 for (1,1) map to 5.
        /// </summary>
        private Dictionary<int, Dictionary<int, int>> CreateCacheIndex()
        {
            var group = new Dictionary<int, Dictionary<int, int>>();

            for (int i = 0; i < _expressions.Count; i++)
            {
                var expression = _expressions[i];

                if (!group.ContainsKey(expression.Row))
                {
                    group.Add(expression.Row, new Dictionary<int, int>());
                }
                group[expression.Row][expression.Column] = i;
            }

            return group;
        }

        /// <summary>
        /// Overwrites any existing entry for the pair. Add always passes the new highest position,
        /// which keeps the "highest index wins" rule.
        /// </summary>
        private void InsertCacheIndex(Dictionary<int, Dictionary<int, int>> cache, int row, int column, int index)
        {
            if (!cache.ContainsKey(row))
            {
                cache.Add(row, new Dictionary<int, int>());
            }
            cache[row][column] = index;
        }

        /// <summary>
        /// Walks from the end and keeps only the first expression seen for each tag, row and
        /// column, so the highest position wins, as in the uncached scan. For example, tag "A" at
        /// (2,3) in positions 1 and 4 caches the one at position 4.
        /// </summary>
        private Dictionary<string, Dictionary<int, Dictionary<int, FormulaSpecialCalculationExpressionVO>>> CreateCacheTag()
        {
            var group = new Dictionary<string, Dictionary<int, Dictionary<int, FormulaSpecialCalculationExpressionVO>>>();

            for (int i = _expressions.Count - 1; i >= 0; i--)
            {
                var expression = _expressions[i];

                if (!group.ContainsKey(expression.Tag))
                {
                    group.Add(expression.Tag, new Dictionary<int, Dictionary<int, FormulaSpecialCalculationExpressionVO>>());
                }
                var groupTag = group[expression.Tag];
                if (!groupTag.ContainsKey(expression.Row))
                {
                    groupTag.Add(expression.Row, new Dictionary<int, FormulaSpecialCalculationExpressionVO>());
                }
                var groupTagRow = groupTag[expression.Row];
                if (!groupTagRow.ContainsKey(expression.Column))
                {
                    groupTagRow.Add(expression.Column, expression);
                }
            }

            return group;
        }

        /// <summary>
        /// Built the same way as the tag cache, but grouped by calculated member. Keys compare
        /// through the member type's Equals and GetHashCode.
        /// </summary>
        private Dictionary<MemberCalculatedVO, Dictionary<int, Dictionary<int, FormulaSpecialCalculationExpressionVO>>> CreateCacheMemberCalculated()
        {
            var group = new Dictionary<MemberCalculatedVO, Dictionary<int, Dictionary<int, FormulaSpecialCalculationExpressionVO>>>();

            for (int i = _expressions.Count - 1; i >= 0; i--)
            {
                var expression = _expressions[i];

                if (!group.ContainsKey(expression.MemberCalculated))
                {
                    group.Add(expression.MemberCalculated, new Dictionary<int, Dictionary<int, FormulaSpecialCalculationExpressionVO>>());
                }
                var groupMemberCalculated = group[expression.MemberCalculated];
                if (!groupMemberCalculated.ContainsKey(expression.Row))
                {
                    groupMemberCalculated.Add(expression.Row, new Dictionary<int, FormulaSpecialCalculationExpressionVO>());
                }
                var groupTagMemberCalculatedRow = groupMemberCalculated[expression.Row];
                if (!groupTagMemberCalculatedRow.ContainsKey(expression.Column))
                {
                    groupTagMemberCalculatedRow.Add(expression.Column, expression);
                }
            }

            return group;
        }

        /// <summary>
        /// The flags let a mutation keep a cache it has already brought up to date, as Add does
        /// with the position cache.
        /// </summary>
        private void ClearCache(bool clearIndex = true, bool clearTag = true, bool clearMemberCalculated = true)
        {
            if (clearIndex)
            {
                _cacheIndex = null;
            }
            if (clearTag)
            {
                _cacheTag = null;
            }
            if (clearMemberCalculated)
            {
                _cacheMemberCalculated = null;
            }
        }

        /// <summary>
        /// Shared by the position lookup and by Add, which must have the cache in place before
        /// inserting into it.
        /// </summary>
        private void EnsureCacheIndex()
        {
            if (_cacheIndex == null)
            {
                _cacheIndex = CreateCacheIndex();
            }
        }

        /// <summary>
        /// Returns null when no expression sits at the pair. Otherwise returns the highest position
        /// among those at that pair, whatever their tag or member.
        /// </summary>
        public int? FindCacheIndex(int row, int column)
        {
            EnsureCacheIndex();

            if (!_cacheIndex.ContainsKey(row))
            {
                return null;
            }
            var groupRow = _cacheIndex[row];
            if (!groupRow.ContainsKey(column))
            {
                return null;
            }
            return groupRow[column];
        }

        public FormulaSpecialCalculationExpressionVO FindCacheTag(int row, int column, string tag)
        {
            if (_cacheTag == null)
            {
                _cacheTag = CreateCacheTag();
            }

            if (!_cacheTag.ContainsKey(tag))
            {
                return null;
            }
            var groupTag = _cacheTag[tag];
            if (!groupTag.ContainsKey(row))
            {
                return null;
            }
            var groupTagRow = groupTag[row];
            if (!groupTagRow.ContainsKey(column))
            {
                return null;
            }

            return groupTagRow[column];
        }

        public FormulaSpecialCalculationExpressionVO FindCacheMemberCalculated(int row, int column, MemberCalculatedVO memberCalculated)
        {
            if (_cacheMemberCalculated == null)
            {
                _cacheMemberCalculated = CreateCacheMemberCalculated();
            }

            if (!_cacheMemberCalculated.ContainsKey(memberCalculated))
            {
                return null;
            }
            var groupMemberCalculated = _cacheMemberCalculated[memberCalculated];
            if (!groupMemberCalculated.ContainsKey(row))
            {
                return null;
            }
            var groupTagMemberCalculatedRow = groupMemberCalculated[row];
            if (!groupTagMemberCalculatedRow.ContainsKey(column))
            {
                return null;
            }

            return groupTagMemberCalculatedRow[column];
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Both paths return the highest position whose row and column match. useCache only chooses
        /// between the dictionary and a scan from the end.
        /// </summary>
        public int? FindIndex(int row, int column, bool useCache = true)
        {
            if (useCache)
            {
                return FindCacheIndex(row, column);
            }
            else
            {
                return FindIndexInternal(row, column);
            }
        }

        private int? FindIndexInternal(int row, int column)
        {
            for (int i = _expressions.Count - 1; i >= 0; i--)
            {
                var expression = _expressions[i];
                if (expression.Row == row && expression.Column == column)
                {
                    return i;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on row, column and calculated member together. Expressions at the same cell for
        /// other members are ignored.
        /// </summary>
        public FormulaSpecialCalculationExpressionVO Find(int row, int column, MemberCalculatedVO memberCalculated, bool useCache = true)
        {
            if (useCache)
            {
                return FindCacheMemberCalculated(row, column, memberCalculated);
            }
            else
            {
                return FindInternal(row, column, memberCalculated);
            }
        }

        private FormulaSpecialCalculationExpressionVO FindInternal(int row, int column, MemberCalculatedVO memberCalculated)
        {
            for (int i = _expressions.Count - 1; i >= 0; i--)
            {
                var expression = _expressions[i];
                if (expression.MemberCalculated == memberCalculated && expression.Row == row && expression.Column == column)
                {
                    return expression;
                }
            }

            return null;
        }

        /// <summary>
        /// Like the member overload, but matches on tag. The cache compares tags as dictionary
        /// keys, and the scan compares them with string equality.
        /// </summary>
        public FormulaSpecialCalculationExpressionVO Find(int row, int column, string tag, bool useCache = true)
        {
            if (useCache)
            {
                return FindCacheTag(row, column, tag);
            }
            else
            {
                return FindInternal(row, column, tag);
            }
        }

        private FormulaSpecialCalculationExpressionVO FindInternal(int row, int column, string tag)
        {
            for (int i = _expressions.Count - 1; i >= 0; i--)
            {
                var expression = _expressions[i];
                if (expression.Tag == tag && expression.Row == row && expression.Column == column)
                {
                    return expression;
                }
            }

            return null;
        }

        /// <summary>
        /// The conflict check looks at row and column only, regardless of member. For example, if
        /// position 3 already holds (2,5), then canOverride false returns null, and canOverride
        /// true puts the new expression at position 3. In that case the position cache is kept,
        /// because (2,5) still maps to 3. Without a block argument, the constructor's fresh block
        /// (made when the member is non-null) stays the root.
        /// </summary>
        public FormulaSpecialCalculationExpressionVO Create(int row, int column, MemberCalculatedVO memberCalculated, FormulaSpecialItemVO left, bool canOverride, FormulaSpecialBlockVO block = null)
        {
            var index = FindIndex(row, column);
            if (index != null && !canOverride)
            {
                return null;
            }

            var expression = new FormulaSpecialCalculationExpressionVO(row, column, memberCalculated);
            expression.Left = left;
            if (block != null)
            {
                expression.Block = block;
            }

            if (index != null)
            {
                this.Add(expression, (int)index, false);
            }
            else
            {
                this.Add(expression);
            }

            return expression;
        }

        /// <summary>
        /// Appends an expression and keeps the position cache in step, while the tag and member
        /// caches are dropped and rebuilt on the next lookup.
        /// </summary>
        public void Add(FormulaSpecialCalculationExpressionVO expression)
        {
            EnsureCacheIndex();
            // The new slot is the current Count, taken before the append. For example, with 4
            // expressions the new one is recorded at 4.
            InsertCacheIndex(_cacheIndex, expression.Row, expression.Column, _expressions.Count);

            _expressions.Add(expression);
            ClearCache(clearIndex: false, clearTag: true, clearMemberCalculated: true);
        }

        /// <summary>
        /// Replaces the expression at an existing position, with no bounds check beyond the list's
        /// own. The position cache is cleared by default, because the new expression may have a
        /// different row or column than the one it replaces.
        /// </summary>
        public void Add(FormulaSpecialCalculationExpressionVO expression, int index, bool clearIndex = true)
        {
            _expressions[index] = expression;
            ClearCache(clearIndex: clearIndex, clearTag: true, clearMemberCalculated: true);
        }

        /// <summary>
        /// Finds the expression by member through the cache and adds a clone of item to its current
        /// block, passing that block to Clone. Returns false when nothing is found. With isDown,
        /// the cursor then moves into the added item if it is a block, and the result is Down's.
        /// </summary>
        public bool AddItemClone(int row, int column, MemberCalculatedVO memberCalculated, FormulaSpecialItemVO item, bool isDown = false)
        {
            var expression = Find(row, column, memberCalculated, true);
            if (expression == null)
            {
                return false;
            }
            expression.Current.Add(item.Clone(expression.Current));
            if (isDown)
            {
                return Down(expression);
            }

            return true;
        }

        /// <summary>
        /// Removal shifts every later position down by one, so all three caches are dropped.
        /// </summary>
        public void Remove(FormulaSpecialCalculationExpressionVO expression)
        {
            _expressions.Remove(expression);
            ClearCache(clearIndex: true, clearTag: true, clearMemberCalculated: true);
        }

        /// <summary>
        /// Appends a new empty block at the cursor and moves the cursor into it. Later AddItemClone
        /// calls then fill that block until Up is called.
        /// </summary>
        public bool Down(int row, int column, MemberCalculatedVO memberCalculated)
        {
            return AddItemClone(row, column, memberCalculated, new FormulaSpecialBlockVO(), true);
        }

        public bool Down(FormulaSpecialCalculationExpressionVO expression)
        {
            return expression.Down();
        }

        /// <summary>
        /// Moves the found expression's cursor to the parent block. Returns false when there is no
        /// such expression or the cursor is already at the root.
        /// </summary>
        public bool Up(int row, int column, MemberCalculatedVO memberCalculated)
        {
            var expression = Find(row, column, memberCalculated, true);
            if (expression == null)
            {
                return false;
            }
            return Up(expression);
        }

        public bool Up(FormulaSpecialCalculationExpressionVO expression)
        {
            return expression.Up();
        }

        #endregion

        #region Serialize

        /// <summary>
        /// Serializes each expression with numeric references and joins them with the delimiter.
        /// For example, three expressions give "e1###e2###e3", and an empty collection gives an
        /// empty string.
        /// </summary>
        public string Serialize()
        {
            var stringBuilder = new StringBuilder();
            foreach (var expression in this)
            {
                if (stringBuilder.Length > 0)
                {
                    stringBuilder.Append(FormulaSpecialCalculationExpressionCollectionVO.DELIMITER_EXPRESSION);
                }
                stringBuilder.Append(expression.Serialize(FormulaSpecialItemReferenceType.Numeric));
            }
            return stringBuilder.ToString();
        }

        #endregion
    }
}
