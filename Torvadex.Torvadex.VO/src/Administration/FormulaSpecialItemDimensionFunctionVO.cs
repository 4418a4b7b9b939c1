/*
 * Holds an unparsed dimension function string and resolves it to members of the owning item's
 * dimension. Resolution tries a descendants(..., , leaves) pattern first and a .children pattern
 * second, builds a one-dimension scope around the member named in brackets, and caches the scope's
 * member list in a non-serialized field. GetMembers falls back to every member of the dimension,
 * collected recursively through child members, when neither pattern resolves.
 */
#region

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Torvadex.Torvadex.VO.Forms;

#endregion

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemDimensionFunctionVO : FormulaSpecialItemDimensionItemVO
    {
        private string function;
        public string Function { get { return function; } }

        /// <summary>
        /// Cache of resolved members; being NonSerialized it is null again after deserialization
        /// and is rebuilt on first use.
        /// </summary>
        [NonSerialized]
        private List<MemberVO> _members;

        /// <summary>
        /// Reading this runs the resolver, so the first read does the regex work and fills the
        /// cache.
        /// </summary>
        public bool IsFunctionRecognized
        {
            get
            {
                return GetMembersFromFunction() != null;
            }
        }

        public FormulaSpecialItemDimensionFunctionVO(FormulaSpecialItemDimensionVO itemDimension, string function)
            : base(itemDimension)
        {
            this.function = function;
        }

        public override FormulaSpecialItemDimensionItemVO Clone(FormulaSpecialItemDimensionVO itemDimension)
        {
            return new FormulaSpecialItemDimensionFunctionVO(itemDimension, function);
        }

        /// <summary>
        /// An unrecognized function expands to the whole dimension rather than to an empty list;
        /// that fallback list is rebuilt on every call.
        /// </summary>
        public List<MemberVO> GetMembers()
        {
            if (IsFunctionRecognized)
                return GetMembersFromFunction();
            else {
                List<MemberVO> ret = new List<MemberVO>();
                InsertAllMembers(ret, ItemDimension.Dimension.Members);
                return ret;
            }
        }

        /// <summary>
        /// Each list is added whole before descending into its members, so roots A and B, where A
        /// has child A1, give the order A, B, A1; every ChildMembers list must be non-null.
        /// </summary>
        private void InsertAllMembers(List<MemberVO> buffer, List<MemberVO> members)
        {
            buffer.AddRange(members);
            foreach (MemberVO item in members)
            {
                InsertAllMembers(buffer, item.ChildMembers);
            }
        }

        /// <summary>
        /// A null result is not cached: _members stays null and both patterns are tried again on
        /// the next call, while an empty list is cached.
        /// </summary>
        private List<MemberVO> GetMembersFromFunction()
        {
            if (_members == null)
            {
                _members = GetMembersFromFunctionDescendantsLeaves();
                if (_members != null)
                    return _members;

                _members = GetMembersFromFunctionChildren();

                return _members;
            }
            return _members;
        }

        private List<MemberVO> GetMembersFromFunctionDescendantsLeaves()
        {
            // Matches text such as descendants([Dim].[Hier].[Id], , leaves), ignoring case; the
            // uniqueId group may chain several bracketed parts, an optional .DataMember may
            // follow, and only the first match is used.
            MatchCollection matches = Regex.Matches(Function, @"descendants\(\[(?<dimension>(\w|\s)+)\]\.\[(?<hierarchy>(\w|\s)+)\]\.(?<uniqueId>\[(\w|\s|\.|/|%|-|\(|\)|\$|\u20AC|\+|\,|\&|\~|:)+\](\.\[(\w|\s|\.|/|%|-|\(|\)|\$|\u20AC|\+|\,|\&|\~|:)+\])*)(?<hierarchyDatamember>\.DataMember)?\,(\040)*\,(\040)*leaves(\040)*\)", RegexOptions.IgnoreCase);
            if (matches.Count == 0)
                return null;

            Match match = matches[0];

            ScopeVO scope = new ScopeVO();
            ScopeDimensionVO scopeDimension = scope.Add(ItemDimension.Dimension);
            // Strips only the outermost brackets: [A].[B] becomes A].[B, which is then looked up
            // as the member id.
            string uniqueId = match.Groups["uniqueId"].Value.Substring(1, match.Groups["uniqueId"].Value.Length - 2);
            MemberVO member = ItemDimension.Dimension.getMemberById(uniqueId);
            if (member == null)
                return null;

            // The scope holds this single member with the descendants-leaves relationship and
            // computes the member list from it.
            scopeDimension.Add(member, MemberRelationship.DescendantsLeaves);

            return scopeDimension.GetAllMembersInScope();
        }

        private List<MemberVO> GetMembersFromFunctionChildren()
        {
            // Same path syntax as above but ending in .children, as in [Dim].[Hier].[Id].children;
            // the match may sit anywhere in the text.
            MatchCollection matches = Regex.Matches(Function, @"\[(?<dimension>(\w|\s)+)\]\.\[(?<hierarchy>(\w|\s)+)\]\.(?<uniqueId>\[(\w|\s|\.|/|%|-|\(|\)|\$|\u20AC|\+|\,|\&|\~|:)+\](\.\[(\w|\s|\.|/|%|-|\(|\)|\$|\u20AC|\+|\,|\&|\~|:)+\])*)(?<hierarchyDatamember>\.DataMember)?\.children", RegexOptions.IgnoreCase);
            if (matches.Count == 0)
                return null;

            Match match = matches[0];

            ScopeVO scope = new ScopeVO();
            ScopeDimensionVO scopeDimension = scope.Add(ItemDimension.Dimension);
            string uniqueId = match.Groups["uniqueId"].Value.Substring(1, match.Groups["uniqueId"].Value.Length - 2);
            MemberVO member = ItemDimension.Dimension.getMemberById(uniqueId);
            if (member == null)
                return null;

            scopeDimension.Add(member, MemberRelationship.Children);

            return scopeDimension.GetAllMembersInScope();
        }
    }
}
