using Torvadex.Torvadex.Resources;
using Torvadex.Torvadex.VO.Administration;
using Xunit;

namespace MelveRo.Tests.VO;

public class DimensionTests
{
    /// <summary>
    /// Account with two hierarchies: Main is Total &gt; (Revenue &gt; Sales, Costs &gt; Rent), Alternate
    /// is Group &gt; (Sales, Costs).
    /// </summary>
    private static (DimensionVO Dimension, HierarchyVO Main, HierarchyVO Alternate, Dictionary<string, MemberVO> Members) Account()
    {
        var dimension = new DimensionVO();
        dimension.setId("acc");
        dimension.setName("Account");
        var main = new HierarchyVO { Name = "Main", IsDefault = true, Code = 1 };
        var alternate = new HierarchyVO { Name = "Alternate", Code = 2 };
        dimension.Hierarchys.Add(main);
        dimension.Hierarchys.Add(alternate);
        var members = new[] { "Total", "Revenue", "Costs", "Sales", "Group", "Rent" }
            .Select((name, index) => new MemberVO(name) { Id = (index + 1).ToString() }).ToDictionary(member => member.getName());
        dimension.MembersAll = members.Values.ToList();
        main.AddMember(members["Total"]);
        alternate.AddMember(members["Group"]);
        foreach (var (parent, child) in new[] { ("Total", "Revenue"), ("Total", "Costs"), ("Revenue", "Sales"), ("Costs", "Rent"), ("Group", "Sales"), ("Group", "Costs") })
            dimension.Hierarchys.AddParentChild(members[parent], members[child]);
        dimension.BuildDimensionMembers();
        return (dimension, main, alternate, members);
    }

    [Fact]
    public void V1_MembersAreFoundByTheUniqueIdsTheyGenerate()
    {
        var (dimension, main, alternate, members) = Account();
        var sales = members["Sales"];

        Assert.Equal("[Account].[Main].[Total].[Revenue].[Sales]", sales.GenerateUniqueId(dimension));
        Assert.Equal("[Account].[Alternate].[Group].[Sales]", sales.GenerateUniqueId(dimension, alternate));
        Assert.Equal("[Account].[Alternate].[&4]", sales.GenerateUniqueIdShorter(dimension, alternate, true));
        foreach (var uniqueId in new[] { sales.GenerateUniqueId(dimension), sales.GenerateUniqueId(dimension, alternate), sales.GenerateUniqueIdShorter(dimension), sales.GenerateUniqueIdShorter(dimension, alternate, true) })
            Assert.Same(sales, dimension.getMemberByUniqueId(uniqueId));

        var dataMember = members["Revenue"].GenerateUniqueIdDataMember(dimension, main);
        Assert.True(MemberVO.IsUniqueIDDataMember(dataMember));
        Assert.Null(dimension.getMemberByUniqueId(dataMember));
        Assert.Same(members["Revenue"], dimension.getMemberByUniqueId(dataMember, true));
        Assert.Null(dimension.getMemberByUniqueId("[Account].[Main].[Total].[Sales]"));
    }

    [Fact]
    public void V2_MemberTreeIsNavigatedPerHierarchy()
    {
        var (dimension, main, alternate, members) = Account();
        var sales = members["Sales"];

        Assert.Equal((members["Revenue"], members["Group"]), (sales.GetParent(0), sales.GetParent(dimension, alternate)));
        Assert.Equal((2, 1, 0), (sales.GetLevel(0), sales.GetLevel(1), members["Total"].GetLevel(0)));
        Assert.Equal(new[] { "Total", "Revenue", "Sales", "Costs", "Rent" }, members["Total"].DescendantsInc().Select(member => member.getName()));
        Assert.Same(members["Rent"], sales.NextMember(main.Members, 0));
        Assert.Same(sales, members["Rent"].PrevMember(main.Members, 0));
        Assert.Null(members["Rent"].NextMember(main.Members, 0));
        Assert.True(alternate.ContainsMember(dimension, sales));
        Assert.False(alternate.ContainsMember(dimension, members["Total"]));
        Assert.Equal(2, main.LastLevel);
    }

    [Fact]
    public void V2_MessageTextsComeFromTheResources()
    {
        Assert.Equal("All Members", new DimensionVO().RootMemberName);
        Assert.Equal("Percentage", Message.getApplicationData("pt-BR", "dataTypePercentage"));
        Assert.Equal("The licence does not allow the profile {0}.", Message.getText("LicenseDoNotAllowThisProfile"));
    }
}
