/*
 * Caches per-formula results under an integer code in parallel lists, in two separate forms: a
 * single-member form (member, data flag, item and block lists) and a full form (member list, item
 * list and trace map). Callers are expected to check HasCache or HasCacheFull before calling the
 * matching Retrieve. Retrieve uses IndexOf, and an absent code gives -1, which makes the list
 * indexers throw. Add does not check for duplicates, so a repeated code is appended again, but
 * Retrieve still returns the first entry stored under it. A code cached in one form says nothing
 * about the other form.
 */
using System.Collections.Generic;

namespace Torvadex.Torvadex.VO.Administration
{
    public class FormulaSpecialCacheVO
    {
        /// <summary>
        /// The seven single-form lists are parallel: position i in each belongs to the code at
        /// _formulaCodes[i], so they must only grow together through Add.
        /// </summary>
        private List<int> _formulaCodes = new List<int>();
        private List<MemberVO> _members = new List<MemberVO>();
        private List<bool> _isDataMembers = new List<bool>();
        private List<FormulaSpecialItemMemberVO> _memberItems = new List<FormulaSpecialItemMemberVO>();
        private List<List<MemberVO>> _blocks = new List<List<MemberVO>>();
        private List<List<bool>> _isBlockDataMembers = new List<List<bool>>();
        private List<List<FormulaSpecialItemMemberVO>> _membersBlockItems = new List<List<FormulaSpecialItemMemberVO>>();
        /// <summary>
        /// The full form has its own code list and its own positions, independent of the single
        /// form.
        /// </summary>
        private List<int> _formulaCodesFull = new List<int>();
        private List<List<MemberVO>> _membersFull = new List<List<MemberVO>>();
        private List<List<FormulaSpecialItemMemberVO>> _membersItemsFull = new List<List<FormulaSpecialItemMemberVO>>();
        private List<Dictionary<FormulaSpecialItemMemberVO, List<FormulaSpecialItemMemberVO>>> _memberItemsTraces = new List<Dictionary<FormulaSpecialItemMemberVO, List<FormulaSpecialItemMemberVO>>>();

        public FormulaSpecialCacheVO()
        {
        }

        public bool HasCache(int code)
        {
            return _formulaCodes.Contains(code);
        }

        public bool HasCacheFull(int code)
        {
            return _formulaCodesFull.Contains(code);
        }

        /// <summary>
        /// Appends to all seven single-form lists in one step, which keeps their positions aligned.
        /// The lists passed in are stored as given, so later changes to them show through Retrieve.
        /// </summary>
        public void Add(int code, MemberVO member, bool isDataMember, FormulaSpecialItemMemberVO memberItem, List<MemberVO> block, List<bool> isBlockDataMember, List<FormulaSpecialItemMemberVO> membersBlockItem)
        {
            _formulaCodes.Add(code);
            _members.Add(member);
            _isDataMembers.Add(isDataMember);
            _memberItems.Add(memberItem);
            _blocks.Add(block);
            _isBlockDataMembers.Add(isBlockDataMember);
            _membersBlockItems.Add(membersBlockItem);
        }

        public void Add(int code, List<MemberVO> membersFull, List<FormulaSpecialItemMemberVO> membersItemsFull, Dictionary<FormulaSpecialItemMemberVO, List<FormulaSpecialItemMemberVO>> memberItemsTrace)
        {
            _formulaCodesFull.Add(code);
            _membersFull.Add(membersFull);
            _membersItemsFull.Add(membersItemsFull);
            _memberItemsTraces.Add(memberItemsTrace);
        }

        /// <summary>
        /// Precondition: HasCache(code) is true; otherwise index is -1 and the first indexer throws
        /// before any out value is set.
        /// </summary>
        public void Retrieve(int code, out MemberVO member, out bool isDataMember, out FormulaSpecialItemMemberVO memberItem, out List<MemberVO> block, out List<bool> isBlockDataMember, out List<FormulaSpecialItemMemberVO> membersBlockItem)
        {
            var index = _formulaCodes.IndexOf(code);
            member = _members[index];
            isDataMember = _isDataMembers[index];
            memberItem = _memberItems[index];
            block = _blocks[index];
            isBlockDataMember = _isBlockDataMembers[index];
            membersBlockItem = _membersBlockItems[index];
        }

        /// <summary>
        /// Precondition: HasCacheFull(code) is true, for the same reason as the single-form
        /// Retrieve.
        /// </summary>
        public void Retrieve(int code, out List<MemberVO> membersFull, out List<FormulaSpecialItemMemberVO> membersItemsFull, out Dictionary<FormulaSpecialItemMemberVO, List<FormulaSpecialItemMemberVO>> memberItemsTrace)
        {
            var index = _formulaCodesFull.IndexOf(code);
            membersFull = _membersFull[index];
            membersItemsFull = _membersItemsFull[index];
            memberItemsTrace = _memberItemsTraces[index];
        }
    }
}
