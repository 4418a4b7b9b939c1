/*
 * Twenty-nine relationship kinds are numbered by position, from Member 0 to NextMembersRootCount
 * 28. Many come in pairs where the Inc form directly follows the plain one, such as Descendants 1
 * and DescendantsInc 2. Inserting a member shifts every later value.
 */
using System.Diagnostics.CodeAnalysis;

namespace MelveRo.Model.DTO.DataFormDTO
{
    [ExcludeFromCodeCoverage]
    public enum MemberRelationship
    {
        Member,
        Descendants,
        DescendantsInc,
        Ancestors,
        AncestorsInc,
        SameLevel,
        SameLevelInc,
        Parent,
        ParentInc,
        Children,
        ChildrenInc,
        DescendantsLeaves,
        AllMembers,
        AllMemberName,
        DataMember,
        ChildrenDataMember,
        DescendantsDataMemberInc,
        DenyMember,
        DenyDataMember,
        Previous,
        Next,
        PreviousParent,
        NextParent,
        PreviousRoot,
        NextRoot,
        PreviousMembersSameRoot,
        NextMembersSameRoot,
        PreviousMembersRootCount,
        NextMembersRootCount
    }
}
