using Torvadex.Torvadex.VO.Administration;

namespace MelveRo.Tests.VO;

/// <summary>
/// Dimensions and cubes built the way the server builds them.
/// </summary>
internal static class Cubes
{
    /// <summary>
    /// Account with two hierarchies: Main is Total &gt; (Revenue &gt; Sales, Costs &gt; Rent), Alternate
    /// is Group &gt; (Sales, Costs).
    /// </summary>
    public static (DimensionVO Dimension, HierarchyVO Main, HierarchyVO Alternate, Dictionary<string, MemberVO> Members) Account()
    {
        var dimension = new DimensionVO();
        dimension.setId("acc");
        dimension.setName("Account");
        dimension.setType(DimensionVO.getTypeAccount());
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

    public static DimensionVO Dimension(string id, string name, string type)
    {
        var dimension = new DimensionVO();
        dimension.setId(id);
        dimension.setName(name);
        dimension.setType(type);
        dimension.Hierarchys.Add(new HierarchyVO { Name = name, IsDefault = true, Code = 1 });
        return dimension;
    }

    public static AttributeVO Attribute(string id, attributeTypes type = attributeTypes.TEXT)
    {
        var attribute = new AttributeVO();
        attribute.setId(id);
        attribute.setName(id);
        attribute.setAttributeType(type);
        return attribute;
    }
}
