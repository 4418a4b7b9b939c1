/*
 * Holds one formula term as a row of slots. Each slot pairs a dimension with an optional hierarchy
 * and then either a member, a function name (matched by substrings such as PREVMEMBER or YTD) or a
 * property name, plus a data-member flag. The slots live in six parallel lists that every mutator
 * changes together, so one index means the same slot in each list. Query properties scan those
 * lists, and some also walk the Parent chain of enclosing blocks looking for IsLag.
 * GetFormulaText, GetTextHighLevel, GetFriendlyFormulaText and CreateContext read the slots in
 * index order to build formula text or a map from dimension to member.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Torvadex.Torvadex.VO.Administration
{
    [Serializable]
    public class FormulaSpecialItemMemberVO : FormulaSpecialItemVO
    {
        /// <summary>
        /// These six lists are parallel: position i in each one describes slot i. Add, RemoveAt and
        /// Replace touch all six, which keeps their lengths equal, and Count reads only this list.
        /// </summary>
        private List<DimensionVO> dimensions;
        private List<HierarchyVO> _hierarchys;
        private List<MemberVO> members;
        private List<string> functions;
        private List<string> _properties;
        /// <summary>
        /// When true for a slot, formula text and CreateContext use the GenerateUniqueIdDataMember
        /// variants, and IsMemberFinal treats the member as final even if it has children.
        /// </summary>
        private List<bool> _dataMembers;

        /// <summary>
        /// Written with an opening parenthesis before a multi-slot list by GetFormulaText;
        /// GetTextHighLevel only checks whether it equals SUM, ignoring case.
        /// </summary>
        private string _functionOuter;

        /// <summary>
        /// Rebuilds the slots in order through the private Add, so each slot's hierarchy, function,
        /// property and flag carry over; the new lists hold the same slot object references.
        /// RealScope, RealScopeParents and DiscardLeftMemberInScope are not copied.
        /// </summary>
        public override FormulaSpecialItemVO Clone(FormulaSpecialBlockVO parent)
        {
            var item = new FormulaSpecialItemMemberVO(parent);
            for (var i = 0; i < Count; i++)
            {
                item.Add(dimensions[i], _hierarchys[i], members[i], functions[i], _properties[i], _dataMembers[i]);
            }
            item.FunctionOuter = FunctionOuter;
            item.IsDescendants = IsDescendants;
            return item;
        }

        /// <summary>
        /// Starts with no slots, so Count is 0 and the text methods produce empty output apart from
        /// a Descendants wrapper.
        /// </summary>
        public FormulaSpecialItemMemberVO(FormulaSpecialBlockVO parent)
            : base(parent)
        {
            dimensions = new List<DimensionVO>();
            _hierarchys = new List<HierarchyVO>();
            members = new List<MemberVO>();
            functions = new List<string>();
            _dataMembers = new List<bool>();
            _properties = new List<string>();
            IsDescendants = false;
        }

        public int Count
        {
            get { return dimensions.Count; }
        }

        public bool HasFunction
        {
            get
            {
                foreach (var function in functions)
                {
                    if (!string.IsNullOrEmpty(function)) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// The test ignores case and looks for a substring, so "Ytd" and any longer name containing
        /// YTD both count.
        /// </summary>
        public bool HasFunctionYTD
        {
            get
            {
                foreach (var function in functions)
                {
                    if (!string.IsNullOrEmpty(function) && function.ToUpper().Contains("YTD")) return true;
                }
                return false;
            }
        }

        public bool HasFunctionPrevMember
        {
            get
            {
                foreach (var function in functions)
                {
                    if (!string.IsNullOrEmpty(function) && function.ToUpper().Contains("PREVMEMBER")) return true;
                }
                return false;
            }
        }

        public bool HasFunctionNextMember
        {
            get
            {
                foreach (var function in functions)
                {
                    if (!string.IsNullOrEmpty(function) && function.ToUpper().Contains("NEXTMEMBER")) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only PrevMember counts here, not NextMember; otherwise it is true when any enclosing
        /// block up the Parent chain has IsLag, the same walk as IsInsideLag.
        /// </summary>
        public bool HasIteration
        {
            get
            {
                if (HasFunctionPrevMember) return true;
                var parent = Parent;
                while (parent != null)
                {
                    if (parent.IsLag) return true;
                    parent = parent.Parent;
                }
                return false;
            }
        }

        public bool HasProperty
        {
            get
            {
                foreach (var prop in _properties)
                {
                    if (!string.IsNullOrEmpty(prop)) return true;
                }
                return false;
            }
        }

        public string FunctionOuter
        {
            get { return _functionOuter; }
            set { _functionOuter = value; }
        }

        /// <summary>
        /// Counts every slot, function and property slots included, unlike CountScope. One member
        /// slot plus one function slot gives HasScope true but CountScope 1.
        /// </summary>
        public bool HasScope
        {
            get { return dimensions.Count > 1; }
        }

        public int CountScope
        {
            get
            {
                var count = 0;
                for (var i = 0; i < Count; i++)
                {
                    if (IsFunction(i) || IsProperty(i)) continue;
                    count++;
                }
                return count;
            }
        }

        /// <summary>
        /// Builds a new list on each call with the dimension ids of the plain slots (no function
        /// and no property), in slot order.
        /// </summary>
        public List<string> Scope
        {
            get
            {
                var list = new List<string>();
                for (var i = 0; i < Count; i++)
                {
                    if (IsFunction(i) || IsProperty(i)) continue;
                    list.Add(dimensions[i].getId());
                }
                return list;
            }
        }

        /// <summary>
        /// A slot qualifies only if it holds a member, is not flagged as a data member, and that
        /// member has at least one child.
        /// </summary>
        public bool HasAnyIntermediateMember
        {
            get
            {
                for (var i = 0; i < Count; i++)
                {
                    var member = GetMember(i);
                    if (member != null && !IsMemberDataMember(i) && member.ChildMembers.Count > 0)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True only when there is at least one slot and no slot holds a member; with no slots it
        /// returns false.
        /// </summary>
        public bool IsDimension
        {
            get
            {
                if (members.Count == 0) return false;
                foreach (var member in members)
                {
                    if (member != null) return false;
                }
                return true;
            }
        }

        public bool IsInsideLag
        {
            get
            {
                var parent = Parent;
                while (parent != null)
                {
                    if (parent.IsLag) return true;
                    parent = parent.Parent;
                }
                return false;
            }
        }

        /// <summary>
        /// For each slot of the formula's left member whose dimension also appears here, this walks
        /// up the left member's ancestors and returns true when one has the same id as this item's
        /// member for that dimension. Example: left member Time=Jan with parents Q1 then Year, and
        /// this item holding Time=Q1, gives true.
        /// </summary>
        public bool IsParentLeftMember
        {
            get
            {
                var leftMember = Formula.LeftMember;
                for (var i = 0; i < leftMember.Count; i++)
                {
                    var dimension = leftMember.GetDimension(i);
                    var member = leftMember.GetMember(i);
                    var index = GetDimensionIndex(dimension);
                    if (index == null) continue;
                    // The member in a matched slot may be null (a function or dimension-only
                    // slot); such a slot is no ancestor.
                    var localMemberIn = GetMember(index.Value);
                    var parent = member.Parent;
                    while (parent != null)
                    {
                        if (localMemberIn != null && localMemberIn.getId() == parent.getId()) return true;
                        parent = parent.Parent;
                    }
                }
                return false;
            }
        }

        public Dictionary<string, List<string>> RealScope { get; set; }

        public Dictionary<string, List<string>> RealScopeParents { get; set; }

        public bool IsDescendants { get; set; }

        /// <summary>
        /// Returns true whatever state the item is in.
        /// </summary>
        public bool IsDescendantsUsedInIntermediateMembers
        {
            get
            {
                return true;
            }
        }

        public bool DiscardLeftMemberInScope { get; set; }

        /// <summary>
        /// A property slot has no hierarchy and no member, and its function is an empty string, so
        /// IsFunction is false for it.
        /// </summary>
        public void AddProperty(DimensionVO dimension, string propertyName)
        {
            Add(dimension, null, null, string.Empty, propertyName, false);
        }

        public void Add(DimensionVO dimension)
        {
            Add(dimension, null, null, string.Empty, string.Empty, false);
        }

        public void Add(DimensionVO dimension, HierarchyVO hierarchy)
        {
            Add(dimension, hierarchy, null, string.Empty, string.Empty, false);
        }

        public void Add(DimensionVO dimension, HierarchyVO hierarchy, string function)
        {
            Add(dimension, hierarchy, null, function, string.Empty, false);
        }

        public void Add(DimensionVO dimension, HierarchyVO hierarchy, MemberVO member)
        {
            Add(dimension, hierarchy, member, string.Empty, string.Empty, false);
        }

        public void Add(DimensionVO dimension, HierarchyVO hierarchy, MemberVO member, bool isDataMember)
        {
            Add(dimension, hierarchy, member, string.Empty, string.Empty, isDataMember);
        }

        public void Add(DimensionVO dimension, string function)
        {
            Add(dimension, null, null, function, string.Empty, false);
        }

        /// <summary>
        /// The only place slots are appended; it adds one entry to each of the six lists, keeping
        /// them aligned.
        /// </summary>
        void Add(DimensionVO dimension, HierarchyVO hierarchy, MemberVO member, string function, string propertyName, bool dataMember)
        {
            dimensions.Add(dimension);
            _hierarchys.Add(hierarchy);
            members.Add(member);
            functions.Add(function);
            _properties.Add(propertyName);
            _dataMembers.Add(dataMember);
        }

        /// <summary>
        /// Removes the slot from all six lists; an index outside 0..Count-1 makes List.RemoveAt
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveAt(int index)
        {
            dimensions.RemoveAt(index);
            _hierarchys.RemoveAt(index);
            members.RemoveAt(index);
            functions.RemoveAt(index);
            _properties.RemoveAt(index);
            _dataMembers.RemoveAt(index);
        }

        /// <summary>
        /// These overloads clear the slot's function and property to empty strings, turning it into
        /// a plain member or dimension slot.
        /// </summary>
        public void Replace(int index, DimensionVO dimension, MemberVO member)
        {
            Replace(index, dimension, member, string.Empty, string.Empty, false);
        }

        public void Replace(int index, DimensionVO dimension, MemberVO member, bool dataMember)
        {
            Replace(index, dimension, member, string.Empty, string.Empty, dataMember);
        }

        void Replace(int index, DimensionVO dimension, MemberVO member, string function, string propertyName, bool dataMember)
        {
            // The slot keeps its hierarchy only while it stays in the same dimension.
            if (GetDimension(index)?.getId() != dimension?.getId()) _hierarchys[index] = null;
            // Insert followed by RemoveAt(index + 1) overwrites in place: the insert pushes the
            // old entry to index + 1, and that entry is then removed. The hierarchy list is not
            // shifted; the check above only clears it when the dimension changes.
            dimensions.Insert(index, dimension);
            dimensions.RemoveAt(index + 1);
            members.Insert(index, member);
            members.RemoveAt(index + 1);
            functions.Insert(index, function);
            functions.RemoveAt(index + 1);
            _properties.Insert(index, propertyName);
            _properties.RemoveAt(index + 1);
            _dataMembers.Insert(index, dataMember);
            _dataMembers.RemoveAt(index + 1);
        }

        public bool IsDimensionUsed(DimensionVO dimension)
        {
            return GetDimensionIndex(dimension) != null;
        }

        public DimensionVO GetDimension(int index)
        {
            // Like the other index getters, this returns null (or false) for an out-of-range index
            // instead of throwing.
            if (0 > index || index >= Count) return null;
            return dimensions[index];
        }

        /// <summary>
        /// Compares by getId and returns the first matching slot, or null when the dimension is not
        /// present.
        /// </summary>
        public int? GetDimensionIndex(DimensionVO dimension)
        {
            for (var i = 0; i < Count; i++)
            {
                if (dimensions[i].getId() == dimension.getId()) return i;
            }
            return null;
        }

        public HierarchyVO GetHierarchy(int index)
        {
            if (0 > index || index >= Count) return null;
            return _hierarchys[index];
        }

        public MemberVO GetMember(int index)
        {
            if (0 > index || index >= Count) return null;
            return members[index];
        }

        /// <summary>
        /// Both member id and dimension id must match; slots without a member are skipped.
        /// </summary>
        public int? GetMemberIndex(DimensionVO dimension, MemberVO member)
        {
            for (var i = 0; i < Count; i++)
            {
                var localMember = members[i];
                if (localMember == null) continue;
                if (localMember.getId() == member.getId() && dimensions[i].getId() == dimension.getId()) return i;
            }
            return null;
        }

        /// <summary>
        /// Matches on member id alone, in any dimension.
        /// </summary>
        public bool Contains(MemberVO member)
        {
            for (var i = 0; i < Count; i++)
            {
                var localMember = GetMember(i);
                if (localMember != null && localMember.getId() == member.getId())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the function, so the slot becomes a member slot; its property and data-member
        /// flag are kept. An out-of-range index is silently ignored.
        /// </summary>
        public void SetMember(int index, MemberVO member)
        {
            if (0 > index || index >= Count) return;
            members[index] = member;
            functions[index] = null;
        }

        public bool IsMemberDataMember(int index)
        {
            if (0 > index || index >= Count) return false;
            return _dataMembers[index];
        }

        /// <summary>
        /// False when the index is out of range or the slot has no member; otherwise true if the
        /// slot is flagged as a data member or the member has no children.
        /// </summary>
        public bool IsMemberFinal(int index)
        {
            if (0 > index || index >= Count) return false;
            if (GetMember(index) == null) return false;
            return _dataMembers[index] || GetMember(index).ChildMembers.Count == 0;
        }

        public bool IsFunction(int index)
        {
            return !string.IsNullOrEmpty(GetFunction(index));
        }

        public string GetFunction(int index)
        {
            if (0 > index || index >= Count) return null;
            return functions[index];
        }

        public bool IsFunction(DimensionVO dimension)
        {
            var index = GetDimensionIndex(dimension);
            if (index == null) return false;
            return IsFunction(index.Value);
        }

        public bool IsFunctionPrevMember(int index)
        {
            var function = GetFunction(index);
            return !string.IsNullOrEmpty(function) && function.ToUpper().Contains("PREVMEMBER");
        }

        public bool IsFunctionNextMember(int index)
        {
            var function = GetFunction(index);
            return !string.IsNullOrEmpty(function) && function.ToUpper().Contains("NEXTMEMBER");
        }

        /// <summary>
        /// Clears the member, so setters keep a slot from holding both a member and a function. An
        /// out-of-range index is silently ignored.
        /// </summary>
        public void SetFunction(int index, string function)
        {
            if (0 > index || index >= Count) return;
            members[index] = null;
            functions[index] = function;
        }

        public string GetProperty(int index)
        {
            if (0 > index || index >= Count) return null;
            return _properties[index];
        }

        public bool IsProperty(int index)
        {
            if (0 > index || index >= Count) return false;
            return !string.IsNullOrEmpty(_properties[index]);
        }

        /// <summary>
        /// Returns the first non-empty property together with its slot index. When there is none,
        /// it returns an empty string and index ends equal to the slot count, e.g. 3 for three
        /// slots.
        /// </summary>
        public string GetPropertyAny(out int index)
        {
            index = 0;
            while (index < _properties.Count)
            {
                var property = _properties[index];
                if (!string.IsNullOrEmpty(property)) return property;
                index++;
            }
            return string.Empty;
        }

        /// <summary>
        /// Compares slots pairwise by position: counts must match, every slot on both sides must
        /// hold a member with the same Id, and the data-member flags must agree. A single empty
        /// member slot on either side gives false.
        /// </summary>
        public bool IsItemMemberSameContext(FormulaSpecialItemMemberVO itemMember)
        {
            if (Count != itemMember.Count) return false;
            for (var i = 0; i < Count; i++)
            {
                var member = GetMember(i);
                var otherMember = itemMember.GetMember(i);
                if (member == null || otherMember == null) return false;
                if (member.Id != otherMember.Id) return false;
                if (IsMemberDataMember(i) != itemMember.IsMemberDataMember(i)) return false;
            }
            return true;
        }

        /// <summary>
        /// Compares only which dimensions are used, ignoring order and members. Example: {Time=Jan,
        /// Account=Sales} against {Account=Cost, Time=Feb} gives true. Any function or property on
        /// either side gives false.
        /// </summary>
        public bool IsContextEquivalent(FormulaSpecialItemMemberVO itemMember)
        {
            if (Count != itemMember.Count) return false;
            if (HasFunction || HasProperty) return false;
            if (itemMember.HasFunction || itemMember.HasProperty) return false;
            for (var i = 0; i < Count; i++)
            {
                var dimension = GetDimension(i);
                if (itemMember.GetDimensionIndex(dimension) == null) return false;
            }
            return true;
        }

        /// <summary>
        /// Maps each dimension id to the unique id of the slot's member, skipping slots without a
        /// member and using the dimension's default hierarchy when the slot has none.
        /// Dictionary.Add throws ArgumentException if two member slots share a dimension id.
        /// </summary>
        public Dictionary<string, string> CreateContext()
        {
            var dicContext = new Dictionary<string, string>();
            for (var i = 0; i < Count; i++)
            {
                var dimension = GetDimension(i);
                if (dimension == null) continue;
                var member = GetMember(i);
                if (member == null) continue;
                var hierarchy = GetHierarchy(i) ?? dimension.Hierarchys.Default;
                dicContext.Add(dimension.getId(), IsMemberDataMember(i) ? member.GenerateUniqueIdDataMember(dimension, hierarchy) : member.GenerateUniqueId(dimension, hierarchy));
            }
            return dicContext;
        }

        /// <summary>
        /// True only when a slot on the given dimension has a function containing PREVMEMBER or
        /// NEXTMEMBER, ignoring case.
        /// </summary>
        public bool HasDimensionIteration(DimensionVO dimension)
        {
            for (var i = 0; i < functions.Count; i++)
            {
                var function = functions[i];
                if (string.IsNullOrEmpty(function)) continue;
                if (function.ToUpper().Contains("PREVMEMBER") || function.ToUpper().Contains("NEXTMEMBER"))
                {
                    if (dimension.getId() == dimensions[i].getId()) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Any function containing PARENT, ignoring case, counts, so both Parent and names that
        /// merely include it match.
        /// </summary>
        public bool HasDimensionIterationParent(DimensionVO dimension)
        {
            for (var i = 0; i < functions.Count; i++)
            {
                var function = functions[i];
                if (string.IsNullOrEmpty(function)) continue;
                if (function.ToUpper().Contains("PARENT"))
                {
                    if (dimension.getId() == dimensions[i].getId()) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Produces display names joined by commas. Example: a Time slot with function PrevMember,
        /// a member slot for Sales, and an Account slot with property Color give
        /// Time.PrevMember,Sales,Account.Properties("Color").
        /// </summary>
        public string GetFriendlyFormulaText()
        {
            var sb = new StringBuilder();
            for (var i = 0; i < Count; i++)
            {
                if (sb.Length > 0) sb.Append(",");
                if (IsFunction(i))
                {
                    var dimension = GetDimension(i);
                    sb.AppendFormat("{0}.{1}", dimension.getName(), GetFunction(i));
                }
                else if (GetMember(i) == null)
                {
                    var dimension = GetDimension(i);
                    sb.AppendFormat("{0}", dimension.getName());
                    if (GetHierarchy(i) != null) sb.AppendFormat(".{0}", GetHierarchy(i).Name);
                    if (!string.IsNullOrEmpty(GetProperty(i))) sb.AppendFormat(".Properties(\"{0}\")", GetProperty(i));
                }
                else
                {
                    sb.Append(GetMember(i).getName());
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// The Descendants wrapper is applied outermost, and FunctionOuter wraps only when there
        /// are two or more slots. Example: FunctionOuter Sum, slot 0 = YTD on Time with default
        /// hierarchy Time, slot 1 a member gives Sum(YTD([Time].[Time].CurrentMember),&lt;member
        /// id&gt;).
        /// </summary>
        public override string GetFormulaText(CubeVO cube)
        {
            var sb = new StringBuilder();
            if (IsDescendants) sb.Append("Descendants(");
            if (Count > 1) sb.AppendFormat("{0}(", FunctionOuter);
            for (var i = 0; i < Count; i++)
            {
                if (i > 0) sb.Append(",");
                var dimension = GetDimension(i);
                if (IsFunction(i))
                {
                    var hierarchy = GetHierarchy(i);
                    if (hierarchy == null)
                    {
                        hierarchy = dimension.Hierarchys.Default;
                    }
                    // YTD is matched exactly, ignoring case, and wraps the current member; any
                    // other function is appended after CurrentMember.
                    if (GetFunction(i).ToUpper() == "YTD")
                    {
                        sb.AppendFormat("YTD([{0}].[{1}].CurrentMember)", dimension.getName(), hierarchy.Name);
                    }
                    else
                    {
                        sb.AppendFormat("[{0}].[{1}].CurrentMember.{2}", dimension.getName(), hierarchy.Name, GetFunction(i));
                    }
                }
                else if (GetMember(i) == null)
                {
                    sb.AppendFormat("[{0}]", dimension.getName());
                    if (GetHierarchy(i) != null) sb.AppendFormat(".[{0}]", GetHierarchy(i).Name);
                    if (!string.IsNullOrEmpty(GetProperty(i))) sb.AppendFormat(".[{0}].CurrentMember.Properties(\"{1}\")", dimension.getName(), GetProperty(i));
                }
                else
                {
                    var member = GetMember(i);
                    if (IsMemberDataMember(i))
                    {
                        sb.Append(member.GenerateUniqueIdDataMember(dimension));
                    }
                    else
                    {
                        sb.Append(member.GenerateUniqueIdShorter(dimension));
                    }
                }
            }
            if (Count > 1) sb.Append(")");
            if (IsDescendants) sb.Append(")");
            return sb.ToString();
        }

        /// <summary>
        /// With two or more slots, the list opens with YTD( when FunctionOuter is SUM, and with a
        /// bare parenthesis otherwise. A YTD function slot writes nothing and removes the comma
        /// already written before it. Example: FunctionOuter Sum with slots [Account member, YTD on
        /// Time] gives YTD(&lt;member&gt;).
        /// </summary>
        public override string GetTextHighLevel(CubeVO cube)
        {
            var sb = new StringBuilder();
            if (IsDescendants) sb.Append("Descendants(");
            var generateYTD = !string.IsNullOrEmpty(FunctionOuter) && FunctionOuter.ToUpper() == "SUM";
            if (Count > 1) sb.AppendFormat("{0}(", generateYTD ? "YTD" : string.Empty);
            for (var i = 0; i < Count; i++)
            {
                if (i > 0) sb.Append(",");
                var dimension = GetDimension(i);
                if (IsFunction(i))
                {
                    if (GetFunction(i).ToUpper() == "YTD")
                    {
                        if (i > 0) sb.Remove(sb.Length - 1, 1);
                    }
                    else
                    {
                        sb.AppendFormat("[{0}].{1}", dimension.getName(), GetFunction(i));
                    }
                }
                else if (GetMember(i) == null)
                {
                    sb.AppendFormat("[{0}]", dimension.getName());
                    if (GetHierarchy(i) != null) sb.AppendFormat(".[{0}]", GetHierarchy(i).Name);
                }
                else
                {
                    var member = GetMember(i);
                    // Members of an account dimension are written without the [dimension]. prefix.
                    if (!dimension.isAccount()) sb.AppendFormat("[{0}].", dimension.getName());
                    if (IsMemberDataMember(i))
                    {
                        sb.Append(member.GenerateUniqueIdDataMemberShorter(dimension, dimension.Hierarchys.Default, false));
                    }
                    else
                    {
                        sb.Append(member.GenerateUniqueIdShorter(dimension, dimension.Hierarchys.Default, false));
                    }

                }
            }
            if (Count > 1) sb.Append(")");
            if (IsDescendants) sb.Append(")");
            return sb.ToString();
        }
    }
}
