/*
 * Checks member lookup and navigation on the dimension built by Cubes.Account. Its Main hierarchy
 * lists Total, Revenue, Sales, Costs and Rent in depth-first order, and its Alternate hierarchy
 * places Sales under Group.
 */
using Torvadex.Torvadex.VO.Administration;
using Xunit;

namespace MelveRo.Tests.VO;

public class DimensionTests
{
    /// <summary>
    /// Every unique id form resolves back to the same Sales member: the full Main path, the
    /// Alternate path, and the shorter code forms.
    /// </summary>
    [Fact]
    public void V1_MembersAreFoundByTheUniqueIdsTheyGenerate()
    {
        var (dimension, main, alternate, members) = Cubes.Account();
        var sales = members["Sales"];

        Assert.Equal("[Account].[Main].[Total].[Revenue].[Sales]", sales.GenerateUniqueId(dimension));
        Assert.Equal("[Account].[Alternate].[Group].[Sales]", sales.GenerateUniqueId(dimension, alternate));
        Assert.Equal("[Account].[Alternate].[&4]", sales.GenerateUniqueIdShorter(dimension, alternate, true));
        foreach (var uniqueId in new[] { sales.GenerateUniqueId(dimension), sales.GenerateUniqueId(dimension, alternate), sales.GenerateUniqueIdShorter(dimension), sales.GenerateUniqueIdShorter(dimension, alternate, true) })
            Assert.Same(sales, dimension.getMemberByUniqueId(uniqueId));

        // A data-member id resolves only when the second argument is true. A path with the wrong
        // parent chain finds nothing.
        var dataMember = members["Revenue"].GenerateUniqueIdDataMember(dimension, main);
        Assert.True(MemberVO.IsUniqueIDDataMember(dataMember));
        Assert.Null(dimension.getMemberByUniqueId(dataMember));
        Assert.Same(members["Revenue"], dimension.getMemberByUniqueId(dataMember, true));
        Assert.Null(dimension.getMemberByUniqueId("[Account].[Main].[Total].[Sales]"));
    }

    /// <summary>
    /// GetParent and GetLevel accept a hierarchy index or the hierarchy itself. Index 1 is
    /// Alternate, where Sales sits at level 1 under Group.
    /// </summary>
    [Fact]
    public void V2_MemberTreeIsNavigatedPerHierarchy()
    {
        var (dimension, main, alternate, members) = Cubes.Account();
        var sales = members["Sales"];

        Assert.Equal((members["Revenue"], members["Group"]), (sales.GetParent(0), sales.GetParent(dimension, alternate)));
        Assert.Equal((2, 1, 0), (sales.GetLevel(0), sales.GetLevel(1), members["Total"].GetLevel(0)));
        Assert.Equal(new[] { "Total", "Revenue", "Sales", "Costs", "Rent" }, members["Total"].DescendantsInc().Select(member => member.getName()));
        // NextMember and PrevMember step between members of the given collection and level;
        // stepping past Rent gives null.
        Assert.Same(members["Rent"], sales.NextMember(main.Members, 0));
        Assert.Same(sales, members["Rent"].PrevMember(main.Members, 0));
        Assert.Null(members["Rent"].NextMember(main.Members, 0));
        // ContainsMember reports only members actually placed in that hierarchy, so Total is not
        // in Alternate.
        Assert.True(alternate.ContainsMember(dimension, sales));
        Assert.False(alternate.ContainsMember(dimension, members["Total"]));
        Assert.Equal(2, main.LastLevel);

        var roots = new HierarchyVO();
        foreach (var id in new[] { "1", "2", "3" })
            roots.AddMember(new MemberVO { Id = id });
        // ReplaceMember keeps the position, so 9 takes 1's place at the front.
        roots.ReplaceMember("1", "9");
        Assert.Equal(new[] { "9", "2", "3" }, roots.GetMembersRootID());
        // ClearMembers empties MembersAll before new members are added.
        roots.ClearMembers();
        roots.AddMember(new MemberVO { Id = "4" });
        Assert.Equal(new[] { "4" }, roots.MembersAll.Select(member => member.Id));
    }
}
