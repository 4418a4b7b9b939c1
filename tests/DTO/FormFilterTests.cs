/*
 * Checks how GetAllIdsFromFilters expands a member and a relationship into member ids on the
 * Account fixture. This includes neighbour relationships that depend on the filter's hierarchy
 * code.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;
using MelveRo.Model.DTO.FormDTO;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.DTO;

public class FormFilterTests
{
    /// <summary>
    /// Builds one filter and returns its expanded ids, using the fixture dimension unless a test
    /// passes its own. The all-members flag is discarded.
    /// </summary>
    static List<string> Ids(MemberRelationship relationship, string memberId, int? hierarchyCode = null, DimensionVO dimension = null)
    {
        var filters = new List<FormFilterMemberDTO> { new() { MemberId = memberId, Relationship = relationship, HierarchyCode = hierarchyCode } };
        return FormFilterDTO.GetAllIdsFromFilters(filters, dimension ?? Account().Dimension, out _);
    }

    [Fact]
    public void D1_RelationshipsExpandToMemberIds()
    {
        // Total=1, Revenue=2, Costs=3, Sales=4, Group=5, Rent=6.
        Assert.Equal(new[] { "1", "2", "4", "3", "6" }, Ids(MemberRelationship.DescendantsInc, "1"));
        Assert.Equal(new[] { "2", "3" }, Ids(MemberRelationship.Children, "1"));
        // DescendantsLeaves keeps only the leaves, Sales and Rent, in tree order.
        Assert.Equal(new[] { "4", "6" }, Ids(MemberRelationship.DescendantsLeaves, "1"));
        Assert.Equal(new[] { "6", "3", "1" }, Ids(MemberRelationship.AncestorsInc, "6"));
        Assert.Equal(new[] { "3" }, Ids(MemberRelationship.SameLevel, "2"));
        // ChildrenDataMember gives Rent for Costs and both direct children for Total.
        Assert.Equal(new[] { "6" }, Ids(MemberRelationship.ChildrenDataMember, "3"));
        Assert.Equal(new[] { "2", "3" }, Ids(MemberRelationship.ChildrenDataMember, "1"));
        // An unknown member id gives no ids rather than an error.
        Assert.Empty(Ids(MemberRelationship.Member, "99"));

        var filters = new List<FormFilterMemberDTO> { new() { MemberId = "2", Relationship = MemberRelationship.Member }, new() { MemberId = "1", Relationship = MemberRelationship.AllMembers } };
        // When any filter uses AllMembers the list comes back empty and the out flag is set.
        // Callers must check the flag, not the count.
        Assert.Empty(FormFilterDTO.GetAllIdsFromFilters(filters, Account().Dimension, out var everything));
        Assert.True(everything);
    }

    [Fact]
    public void D1_NeighbourRelationshipsFollowTheFiltersHierarchy()
    {
        Assert.Equal(new[] { "3" }, Ids(MemberRelationship.Next, "2"));
        // With hierarchy 1 or none, the next parent after Sales' parent is Costs, whose child Rent
        // is returned.
        Assert.Equal(new[] { "6" }, Ids(MemberRelationship.NextParent, "4", 1));
        Assert.Equal(new[] { "6" }, Ids(MemberRelationship.NextParent, "4"));
        // In hierarchy 2 Sales is followed by Costs.
        Assert.Equal(new[] { "3" }, Ids(MemberRelationship.Next, "4", 2));
        Assert.Equal(new[] { "4", "6" }, Ids(MemberRelationship.NextMembersSameRoot, "4", 1));
        // DenyMember on Revenue gives Total, Costs and Rent, but not Sales or Group.
        Assert.Equal(new[] { "1", "3", "6" }, Ids(MemberRelationship.DenyMember, "2"));

        // Alternate gets a second root: Group > (Sales, Costs), Other(7) > Misc(8).
        var (dimension, _, alternate, _) = Account();
        var other = new MemberVO("Other") { Id = "7" };
        dimension.MembersAll.AddRange(new[] { other, new MemberVO("Misc") { Id = "8" } });
        alternate.AddMember(other);
        // MembersAll[7] is Misc, the second member added, and it is made a child of Other.
        // BuildDimensionMembers is then called so the lookups see the changes.
        dimension.Hierarchys.AddParentChild(other, dimension.MembersAll[7]);
        dimension.BuildDimensionMembers();
        // In hierarchy 2 Group is now followed by Other. Sales' next parent is Other, whose child
        // Misc is returned, and PreviousParent goes from Misc back to Sales.
        Assert.Equal(new[] { "7" }, Ids(MemberRelationship.Next, "5", 2, dimension));
        Assert.Equal(new[] { "8" }, Ids(MemberRelationship.NextParent, "4", 2, dimension));
        Assert.Equal(new[] { "4" }, Ids(MemberRelationship.PreviousParent, "8", 2, dimension));
    }
}
