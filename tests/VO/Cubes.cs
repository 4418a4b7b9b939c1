/*
 * Fixture builders that assemble dimensions, hierarchies, members and cubes for the tests. Account
 * creates the account dimension and its members. Planning reuses it, adds three one-member
 * dimensions made by Dimension, and wraps all four in a cube from Cube. Formats builds on Planning
 * with a color attribute and a format definition. The tuple builders return the member dictionary
 * keyed by name, and DataContractCopy round-trips a value through serialization.
 */
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Forms;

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
        // Ids follow array position starting at 1: Total 1, Revenue 2, Costs 3, Sales 4, Group 5,
        // Rent 6. Tests refer to members by these Ids, such as 4 for Sales. ToDictionary throws on
        // a repeated name.
        var members = new[] { "Total", "Revenue", "Costs", "Sales", "Group", "Rent" }
            .Select((name, index) => new MemberVO(name) { Id = (index + 1).ToString() }).ToDictionary(member => member.getName());
        dimension.MembersAll = members.Values.ToList();
        main.AddMember(members["Total"]);
        alternate.AddMember(members["Group"]);
        // Sales and Costs are linked under both a Main member and Group, so they sit in both
        // hierarchies.
        foreach (var (parent, child) in new[] { ("Total", "Revenue"), ("Total", "Costs"), ("Revenue", "Sales"), ("Costs", "Rent"), ("Group", "Sales"), ("Group", "Costs") })
            dimension.Hierarchys.AddParentChild(members[parent], members[child]);
        // Runs once the member list, the roots and every link are in place.
        dimension.BuildDimensionMembers();
        return (dimension, main, alternate, members);
    }

    /// <summary>
    /// A cube of application 12 with the given dimensions.
    /// </summary>
    public static CubeVO Cube(params DimensionVO[] dimensions)
    {
        var cube = new CubeVO();
        cube.setId("budget");
        // The application code is carried by the attached XMLVO, not set on the cube itself.
        var xml = new XMLVO();
        xml.setCodeApplication(12);
        cube.setXML(xml);
        cube.setDimensions(dimensions.ToList());
        return cube;
    }

    /// <summary>
    /// The planning cube: Account plus Time, Scenario and Entity with one member each.
    /// </summary>
    public static (CubeVO Cube, DimensionVO Account, HierarchyVO Main, Dictionary<string, MemberVO> Members) Planning()
    {
        var (account, main, _, members) = Account();
        var dimensions = new List<DimensionVO> { account };
        // Each tuple gives a dimension id, name, type and the name of its only member. Every such
        // member gets Id 1, which is unique only within its own dimension.
        foreach (var (id, name, type, member) in new[] { ("tim", "Time", DimensionVO.getTypeTime(), "2026"), ("sce", "Scenario", DimensionVO.getTypeScenario(), "Budget"), ("ent", "Entity", DimensionVO.getTypeEntity(), "North") })
        {
            var dimension = Dimension(id, name, type);
            var only = new MemberVO(member) { Id = "1" };
            dimension.MembersAll = new List<MemberVO> { only };
            // Dimension created a single hierarchy marked as default, and the member is added
            // there as the Account roots are.
            dimension.Hierarchys.Default.AddMember(only);
            dimension.BuildDimensionMembers();
            dimensions.Add(dimension);
            // The shared dictionary now also holds 2026, Budget and North. A name equal to an
            // account member would overwrite that entry.
            members[member] = only;
        }
        return (Cube(dimensions.ToArray()), account, main, members);
    }

    /// <summary>
    /// Formats on the planning cube: members with ID 4 bold, members whose color is red (Sales, Rent;
    /// Costs is blue) with that background, and every member in font size 12.
    /// </summary>
    public static (CubeVO Cube, DimensionVO Account, Dictionary<string, MemberVO> Members, MultiFormSourceFormatVO Format, MultiFormSourceFormatContextItemVO ByColor) Formats()
    {
        var (cube, account, _, members) = Planning();
        var color = Attribute("color");
        account.getAttributes().Add(color);
        // Sales and Rent get the value red and Costs gets blue. The other account members carry no
        // color property.
        foreach (var (name, value) in new[] { ("Sales", "red"), ("Rent", "red"), ("Costs", "blue") })
            members[name].getProperties().Add(new PropertyVO(color, value));
        var format = new MultiFormSourceFormatVO();
        var items = format.Contexts.Create("acc").Items;
        // Bold applies to member ID 4, which is Sales by the numbering in Account, with the text
        // value true.
        items.Create(MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold, MultiFormSourceFormatContextItemObjectType.MemberID, "4", null, MultiFormSourceFormatContextItemObjectType.Text, "true");
        // Background color applies where the attribute color equals red, and the color itself is
        // read from that same attribute. This item is returned so tests can inspect it.
        var byColor = items.Create(MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.BackgroundColor, MultiFormSourceFormatContextItemObjectType.Attribute, "color", "red", MultiFormSourceFormatContextItemObjectType.Attribute, "color");
        // A context with an empty dimension id and object type Any gives font size 12 to every
        // member.
        format.Contexts.Create(string.Empty).Items.Create(MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.FontSize, MultiFormSourceFormatContextItemObjectType.Any, null, null, MultiFormSourceFormatContextItemObjectType.Text, "12");
        return (cube, account, members, format, byColor);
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

    /// <summary>
    /// Sends a value through the data contract serializer and back, as the server's services do.
    /// </summary>
    public static T DataContractCopy<T>(T value)
    {
        var serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(T));
        using var stream = new MemoryStream();
        serializer.WriteObject(stream, value);
        // Writing leaves the stream at its end, so it is rewound before reading back.
        stream.Position = 0;
        return (T)serializer.ReadObject(stream);
    }
}
