/*
 * Turns form filter selections into lists of member ids and into Torvadex value objects. Each
 * filter names a dimension and holds member selections, and each selection pairs a member id with
 * a relationship such as children, ancestors or next sibling. GetAllIdsFromFilters sends each
 * selection to a private helper. The helper looks the member up in the dimension and appends ids
 * to one shared list, which is deduplicated at the end. The offset relationships climb the
 * hierarchy a set number of levels, step sideways, and then walk back down the same child path.
 * The static converters copy only the fields that the VOs carry.
 */
using Torvadex.Torvadex.VO.Forms;
using Torvadex.Torvadex.VO.Administration;
using System;
using System.Collections.Generic;
using System.Linq;
using MelveRo.Model.DTO.DataFormDTO;
using FormFilterVO = Torvadex.Torvadex.VO.Forms.FormFilterVO;
using FormFilterMemberVO = Torvadex.Torvadex.VO.Forms.FormFilterMemberVO;

namespace MelveRo.Model.DTO.FormDTO
{
    public class FormFilterDTO
    {
        public string DimensionId { get; set; }
        public string DimensionName { get; set; }
        public List<FormFilterMemberDTO> Members { get; set; }
        public List<FormFilterAttributeDTO> Attributes { get; set; } = new List<FormFilterAttributeDTO>();
        
        /// <summary>
        /// Members starts as an empty list, so the converters and GetAllIdsFromFilters can iterate
        /// a new instance without a null check.
        /// </summary>
        public FormFilterDTO()
        {

            Members = new List<FormFilterMemberDTO>();
        }
        /// <summary>
        /// Copies DimensionId and, for each member selection, MemberId and HierarchyCode, plus the
        /// relationship, which the VO stores as Aggregation. DimensionName and Attributes have no
        /// counterpart and are dropped. A null argument or a null Members list throws.
        /// </summary>
        public static FormFilterVO ConvertToTorvadexFormFilterVO(FormFilterDTO formFilter)
        {
            var formFilterVO = new FormFilterVO();
            formFilterVO.DimensionId = formFilter.DimensionId;
            foreach (var member in formFilter.Members)
            {
                var filterMemberVO = new FormFilterMemberVO();
                filterMemberVO.MemberId = member.MemberId;
                filterMemberVO.HierarchyCode = member.HierarchyCode;
                filterMemberVO.Aggregation = member.Relationship;
                formFilterVO.Members.Add(filterMemberVO);
            }
            return formFilterVO;
        }

        /// <summary>
        /// Converts each filter in turn, so the result keeps the length and order of the input.
        /// </summary>
        public static List<FormFilterVO> ConvertToTorvadexFormFiltersVO(List<FormFilterDTO> formFilters)
        {
            var formFiltersVO = new List<FormFilterVO>();
            foreach (var formFilter in formFilters)
            {
                var formFilterVO = ConvertToTorvadexFormFilterVO(formFilter);
                formFiltersVO.Add(formFilterVO);
            }
            return formFiltersVO;
        }

        /// <summary>
        /// Builds a filter for the given dimension with no member selections and an empty
        /// Attributes list.
        /// </summary>
        public static FormFilterDTO CreateFrom(DimensionVO member)
        {
            return new FormFilterDTO
            {
                DimensionId = member.getId(),
                DimensionName = member.getName(),
                Members = new List<FormFilterMemberDTO>()
            };
        }

        /// <summary>
        /// Resolves every member selection against dimension into member ids that all go into one
        /// shared list. The Inc variants first add the selected member itself and then the related
        /// members. A selection whose member id is not found in the dimension adds nothing.
        /// AllMembers stops at once: everthing becomes true and an empty list is returned, which
        /// discards ids gathered from earlier selections, so callers must check everthing before
        /// reading the list. A relationship with no case throws NotImplementedException.
        /// </summary>
        public static List<string> GetAllIdsFromFilters(List<FormFilterMemberDTO> filters, DimensionVO dimension, out bool everthing)
        {
            everthing = false;
            var ids = new List<string>();
            foreach (var filter in filters)
            {
                switch (filter.Relationship)
                {
                    case MemberRelationship.Member:
                    case MemberRelationship.DataMember:
                        MemberRelationshipMember(filter, dimension, ids);
                        break;
                    case MemberRelationship.Descendants:
                        MemberRelationshipDescendants(filter, dimension, ids);
                        break;
                    case MemberRelationship.DescendantsInc:
                    case MemberRelationship.DescendantsDataMemberInc:
                        MemberRelationshipMember(filter, dimension, ids);
                        MemberRelationshipDescendants(filter, dimension, ids);
                        break;
                    case MemberRelationship.Ancestors:
                        MemberRelationshipAncestors(filter, dimension, ids);
                        break;
                    case MemberRelationship.AncestorsInc:
                        MemberRelationshipMember(filter, dimension, ids);
                        MemberRelationshipAncestors(filter, dimension, ids);
                        break;
                    case MemberRelationship.SameLevel:
                        MemberRelationshipSameLevel(filter, dimension, ids);
                        break;
                    case MemberRelationship.SameLevelInc:
                        MemberRelationshipMember(filter, dimension, ids);
                        MemberRelationshipSameLevel(filter, dimension, ids);
                        break;
                    case MemberRelationship.Parent:
                        // With false, only the direct parent is added, not the whole ancestor
                        // chain.
                        MemberRelationshipAncestors(filter, dimension, ids, false);
                        break;
                    case MemberRelationship.ParentInc:
                        MemberRelationshipMember(filter, dimension, ids);
                        MemberRelationshipAncestors(filter, dimension, ids, false);
                        break;
                    case MemberRelationship.Children:
                        MemberRelationshipDescendants(filter, dimension, ids, false);
                        break;
                    case MemberRelationship.ChildrenInc:
                    case MemberRelationship.AllMemberName:
                        MemberRelationshipMember(filter, dimension, ids);
                        MemberRelationshipDescendants(filter, dimension, ids, false);
                        break;
                    case MemberRelationship.DescendantsLeaves:
                        MemberRelationshipDescendantsLeaves(filter, dimension, ids);
                        break;
                    case MemberRelationship.AllMembers:
                        everthing = true;
                        return new List<string>();
                    case MemberRelationship.ChildrenDataMember:
                        MemberRelationshipDescendants(filter, dimension, ids, false);
                        break;
                    // Walks the whole dimension member tree, not just the selected member, and
                    // adds every id except the denied one. It never enters the denied member's
                    // subtree, so that member's descendants are left out as well.
                    case MemberRelationship.DenyMember:
                    case MemberRelationship.DenyDataMember:
                        MemberRelationshipDenyMember(filter, dimension.Members, ids);
                        break;
                    case MemberRelationship.Previous:
                        // Offset -1 at level 0 moves to the previous member in hierarchy order.
                        // The Parent variants climb one level before stepping. The Root variants
                        // pass null, which is replaced by member.GetLevel for the hierarchy.
                        MemberRelationshipOffsetParent(filter, dimension, ids, -1, 0);
                        break;
                    case MemberRelationship.Next:
                        MemberRelationshipOffsetParent(filter, dimension, ids, 1, 0);
                        break;
                    case MemberRelationship.PreviousParent:
                        MemberRelationshipOffsetParent(filter, dimension, ids, -1, 1);
                        break;
                    case MemberRelationship.NextParent:
                        MemberRelationshipOffsetParent(filter, dimension, ids, 1, 1);
                        break;
                    case MemberRelationship.PreviousRoot:
                        MemberRelationshipOffsetParent(filter, dimension, ids, -1, null);
                        break;
                    case MemberRelationship.NextRoot:
                        MemberRelationshipOffsetParent(filter, dimension, ids, 1, null);
                        break;
                    case MemberRelationship.PreviousMembersSameRoot:
                        // The lag function receives the size of the member's same-root group and
                        // the member's index in it, and returns the signed end of the range of
                        // offsets to collect. Example with 5 members and the selected one at index
                        // 2: Previous returns -2, so offsets -2, -1 and 0 are collected. Next
                        // returns 5 - 3 = 2, so offsets 0, 1 and 2 are collected. Offset 0 adds
                        // the selected member itself in both cases.
                        MemberRelationshipMembersSameRoot(filter, dimension, ids, (count, index) =>
                        {
                            return 0 - index;
                        });
                        break;
                    case MemberRelationship.NextMembersSameRoot:
                        MemberRelationshipMembersSameRoot(filter, dimension, ids, (count, index) =>
                        {
                            return count - (index + 1);
                        });
                        break;
                    case MemberRelationship.PreviousMembersRootCount:
                        // The RootCount variants span the whole group size whatever the member's
                        // position, e.g. -5 for a group of 5. They pass false, so the member need
                        // not be found inside the group.
                        MemberRelationshipMembersSameRoot(filter, dimension, ids, (count, index) =>
                        {
                            return 0 - count;
                        }, false);
                        break;
                    case MemberRelationship.NextMembersRootCount:
                        MemberRelationshipMembersSameRoot(filter, dimension, ids, (count, index) =>
                        {
                            return count;
                        }, false);
                        break;
                    default:
                        throw new NotImplementedException("Relationship not implemented");
                }
            }
            // Distinct drops ids reached through more than one selection, e.g. a member listed on
            // its own and also as a child of another selection.
            return ids.Distinct().ToList();
        }
        private static void MemberRelationshipMember(FormFilterMemberDTO filter, DimensionVO dimension, List<string> ids)
        {
            MemberVO member = dimension.getMemberById(filter.MemberId);
            if (member == null)
            {
                return;
            }
            ids.Add(member.getId());
        }
        /// <summary>
        /// Resolves the member and delegates to the recursive overload. With true the whole subtree
        /// is added; with false only the direct children are added.
        /// </summary>
        private static void MemberRelationshipDescendants(FormFilterMemberDTO filter, DimensionVO dimension, List<string> ids, bool continueUntilNull = true)
        {
            MemberVO member = dimension.getMemberById(filter.MemberId);
            if (member == null)
            {
                return;
            }
            MemberRelationshipDescendants(member, ids, continueUntilNull);
        }

        /// <summary>
        /// Walks depth first, adding each child's id before its own children. For A with children B
        /// (which has child C) and D, the order is B, C, D.
        /// </summary>
        private static void MemberRelationshipDescendants(MemberVO member, List<string> ids, bool continueUntilNull)
        {
            if (member.ChildMembers == null || member.ChildMembers.Count == 0)
            {
                return;
            }
            foreach (var child in member.ChildMembers)
            {
                ids.Add(child.getId());
                if (continueUntilNull)
                {
                    MemberRelationshipDescendants(child, ids, continueUntilNull);
                }
            }
        }

        /// <summary>
        /// Resolves the member and delegates. True adds every ancestor up to the root; false adds
        /// only the parent.
        /// </summary>
        private static void MemberRelationshipAncestors(FormFilterMemberDTO filter, DimensionVO dimension, List<string> ids, bool continueUntilNull = true)
        {
            MemberVO member = dimension.getMemberById(filter.MemberId);
            if (member == null)
            {
                return;
            }
            MemberRelationshipAncestors(member, ids, continueUntilNull);
        }

        /// <summary>
        /// Adds ids nearest first: for C under B under A, the list gains B and then A. The
        /// recursion ends at a member with no Parent.
        /// </summary>
        private static void MemberRelationshipAncestors(MemberVO member, List<string> ids, bool continueUntilNull)
        {
            if (member.Parent == null)
            {
                return;
            }
            ids.Add(member.Parent.getId());
            if (continueUntilNull)
            {
                MemberRelationshipAncestors(member.Parent, ids, continueUntilNull);
            }
        }

        /// <summary>
        /// Adds the member's siblings and excludes the member itself by comparing ids with
        /// filter.MemberId. A member without a parent yields nothing.
        /// </summary>
        private static void MemberRelationshipSameLevel(FormFilterMemberDTO filter, DimensionVO dimension, List<string> ids)
        {
            MemberVO member = dimension.getMemberById(filter.MemberId);
            if (member == null || member.Parent == null)
            {
                return;
            }
            foreach (var child in member.Parent.ChildMembers)
            {
                var id = child.getId();
                if (id != filter.MemberId)
                {
                    ids.Add(id);
                }
            }
        }

        private static void MemberRelationshipDescendantsLeaves(FormFilterMemberDTO filter, DimensionVO dimension, List<string> ids)
        {
            MemberVO member = dimension.getMemberById(filter.MemberId);
            if (member == null)
            {
                return;
            }
            MemberVO parentMember = dimension.getMemberById(filter.MemberId);
            MemberRelationshipDescendantsLeaves(member, ids);
        }

        /// <summary>
        /// A child with a null or empty child list is a leaf and is added. Any other child is
        /// recursed into, so intermediate members never appear in the result.
        /// </summary>
        private static void MemberRelationshipDescendantsLeaves(MemberVO member, List<string> ids)
        {
            if (member == null)
            {
                return;
            }
            foreach (var child in member.ChildMembers)
            {
                if (child.ChildMembers == null || child.ChildMembers.Count == 0)
                {
                    ids.Add(child.getId());
                }
                else
                {
                    MemberRelationshipDescendantsLeaves(child, ids);
                }
            }
        }

        private static void MemberRelationshipChildrenDataMember(MemberVO member, List<string> ids, bool allowDeep)
        {
            foreach (var child in member.ChildMembers)
            {
                ids.Add(member.getId());
                if (allowDeep && child.ChildMembers != null && child.ChildMembers.Count > 0)
                {
                    MemberRelationshipChildrenDataMember(child, ids, allowDeep);
                }
            }
        }

        private static void MemberRelationshipDenyMember(FormFilterMemberDTO filter, List<MemberVO> members, List<string> ids)
        {
            foreach (var child in members)
            {
                var id = child.getId();
                if (id != filter.MemberId)
                {
                    ids.Add(child.getId());
                    if (child.ChildMembers != null && child.ChildMembers.Count > 0)
                    {
                        MemberRelationshipDenyMember(filter, child.ChildMembers, ids);
                    }
                }
            }
        }

        /// <summary>
        /// Offsets the selected member within the chosen hierarchy. parentLevel is the number of
        /// levels to climb before stepping sideways. If a null level cannot be resolved from the
        /// member, nothing is added.
        /// </summary>
        private static void MemberRelationshipOffsetParent(FormFilterMemberDTO filter, DimensionVO dimension, List<string> ids, int offset = 1, int? parentLevel = 0)
        {
            MemberVO member = dimension.getMemberById(filter.MemberId);
            if (member == null)
            {
                return;
            }
            // The hierarchy code is turned into the hierarchy's position, which parents are kept by.
            var hierarchy = filter.HierarchyCode != null ? dimension.Hierarchys.GetHierarchyCode(filter.HierarchyCode.Value) : dimension.Hierarchys.GetMemberHierarchy(member);
            int hierarchyIndex = dimension.Hierarchys.IndexOf(hierarchy);
            parentLevel = parentLevel ?? member.GetLevel(hierarchyIndex);
            if (parentLevel == null)
            {
                return;
            }
            MemberRelationshipOffsetParent(member, dimension, ids, offset, parentLevel.Value, hierarchyIndex);
        }

        /// <summary>
        /// Climbs parentLevel levels and records, at each level, the child's position under its
        /// parent. It then steps offset members sideways at the top level with PrevMember or
        /// NextMember, and descends again along the recorded positions. Example: PreviousParent on
        /// the child at index 2 of P climbs to P, steps to the member before P, and takes that
        /// member's child at index 2. A missing parent, a missing neighbour or a child list that is
        /// too short ends the call without adding an id.
        /// </summary>
        private static void MemberRelationshipOffsetParent(MemberVO memberParent, DimensionVO dimension, List<string> ids, int offset, int parentLevel, int hierarchyIndex)
        {
            List<int> indexes = new List<int>();
            while (parentLevel > 0)
            {
                var parent = memberParent.GetParent(hierarchyIndex);
                if (parent == null)
                {
                    return;
                }
                // Positions are stored bottom-up, so the descent below reads them in reverse.
                indexes.Add(parent.ChildMembers.IndexOf(memberParent));
                memberParent = parent;
                parentLevel--;
            }
            var member = memberParent;
            // At most one of these two loops runs, depending on the sign of offset. Offset 0 skips
            // both and keeps the climbed member.
            while (offset < 0)
            {
                member = member.PrevMember(dimension.Hierarchys[hierarchyIndex].Members, hierarchyIndex);
                if (member == null)
                {
                    return;
                }
                offset++;
            }
            while (offset > 0)
            {
                member = member.NextMember(dimension.Hierarchys[hierarchyIndex].Members, hierarchyIndex);
                if (member == null)
                {
                    return;
                }
                offset--;
            }
            for (
                int i = indexes.Count - 1;
                i >= 0;
                i--
            )
            {
                var index = indexes[i];
                // A neighbour with fewer children than the recorded position has no matching
                // member, so nothing is added.
                if (index > member.ChildMembers.Count - 1)
                {
                    return;
                }
                member = member.ChildMembers[index];
            }
            ids.Add(member.getId());
        }


        /// <summary>
        /// Collects a run of members around the selected one, taken from the members at its depth
        /// under its root. lagFunc maps the group size and the member's position to a signed end
        /// offset. Every offset from that end to 0 is added through MemberRelationshipOffsetParent
        /// at level 0, so the selected member is included. When requiredInRoot is true, a member
        /// missing from the group adds nothing.
        /// </summary>
        private static void MemberRelationshipMembersSameRoot(FormFilterMemberDTO filter, DimensionVO dimension, List<string> ids, Func<int, int, int> lagFunc, bool requiredInRoot = true)
        {
            MemberVO member = dimension.getMemberById(filter.MemberId);
            if (member == null)
            {
                return;
            }
            var hierarchy = filter.HierarchyCode != null ? dimension.Hierarchys.GetHierarchyCode(filter.HierarchyCode.Value) : dimension.Hierarchys.GetMemberHierarchy(member);
            var membersRootChildren = FindMembersRootChildren(dimension, member, hierarchy);
            var indexS = membersRootChildren.IndexOf(member);
            if (requiredInRoot && indexS < 0)
            {
                return;
            }
            var countT = lagFunc(membersRootChildren.Count, indexS);
            var indexHierarchy = dimension.Hierarchys.IndexOf(hierarchy);
            // Min and Max order the bounds, so the loop counts upward whether countT is negative
            // or positive.
            for (int i = Math.Min(0, countT); i <= Math.Max(0, countT); i++)
            {
                MemberRelationshipOffsetParent(member, dimension, ids, i, 0, indexHierarchy);
            }
        }
        /// <summary>
        /// Finds the member's root and its depth. It descends that many levels along first children
        /// to reach the first member at that depth, and along last children to reach the last one,
        /// then walks NextMember from first to last. Example: a member at depth 2 under root R
        /// gives the span from R's first grandchild to its last grandchild. A branch without
        /// children stops its descent early at a shallower member, and a null NextMember ends the
        /// walk.
        /// </summary>
        private static List<MemberVO> FindMembersRootChildren(DimensionVO dimension, MemberVO member, HierarchyVO hierarchy)
        {
            var membersRootList = new List<MemberVO>();
            var root = member;
            int countParent = 0;

            while (root.GetParent(dimension, hierarchy) != null)
            {
                root = root.GetParent(dimension, hierarchy);
                countParent++;
            }

            MemberVO topLevel = root;
            for (int count = countParent; topLevel.ChildMembers.Count > 0 && count > 0; topLevel = topLevel.ChildMembers[0], count--) ;

            MemberVO lastChild = root;
            for (int count = countParent; lastChild.ChildMembers.Count > 0 && count > 0; lastChild = lastChild.ChildMembers[lastChild.ChildMembers.Count - 1], count--) ;
            membersRootList.Add(topLevel);
            while (topLevel.Id != lastChild.Id)
            {
                topLevel = topLevel.NextMember(hierarchy.Members, dimension.Hierarchys.IndexOf(hierarchy));
                if (topLevel == null)
                {
                    break;
                }
                membersRootList.Add(topLevel);
            }
            return membersRootList;
        }

    }
}
