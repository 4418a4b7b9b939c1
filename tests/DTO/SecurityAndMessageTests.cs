/*
 * Exercises three groups of DTO behaviour. It parses mention messages from a JSON node array or
 * from plain text, compares roles, service users and group saves for equality, and links parent
 * codes and counts leaves in user-security transfer trees. Each fact builds its inputs inline,
 * sometimes through a local helper function, and several facts compare tuples so that one
 * Assert.Equal checks many values at once. The facts share no state and need no call order.
 */
using System.Text.Json;
using MelveRo.Model.DTO.FormDTO;
using MelveRo.Model.DTO.MentionDTO;
using MelveRo.Model.DTO.SecurityDTO.Group;
using MelveRo.Model.DTO.SecurityDTO.Role;
using MelveRo.Model.DTO.SecurityDTO.User;
using Torvadex.Torvadex.VO.Forms;
using Xunit;

namespace MelveRo.Tests.DTO;

public class SecurityAndMessageTests
{
    [Fact]
    public void D28_MentionsParseNormaliseAndListUsers()
    {
        // The array mixes a paragraph node holding nested children, a br node, a top-level mention
        // whose content starts with a space, and a node whose type is the number 5. It also holds
        // a mention whose contentId is the non-numeric "x".
        var json = "[{\"type\":\"p\",\"children\":[{\"type\":\"text\",\"content\":\"Hi \"},{\"type\":\"mention\",\"content\":\"@ana\",\"contentId\":\"7\"},{\"type\":\"br\"},{\"type\":\"mention\",\"content\":\"@bob\",\"contentId\":\"x\"}]},{\"type\":\"mention\",\"content\":\" @ana\",\"contentId\":\"7\"},{\"type\":5,\"content\":\"!\",\"contentId\":\"9\"}]";
        var message = MentionableMessage.DeserializeOrCreate(json);

        // ToString joins node contents in order, and br becomes Environment.NewLine: "Hi " +
        // "@ana", a new line, then "@bob", " @ana" and "!".
        Assert.Equal("Hi @ana" + Environment.NewLine + "@bob @ana!", message.ToString());
        // The result is a set, so the two mentions with contentId 7 give one entry. The
        // non-numeric "x" from @bob is absent, and the node with numeric type 5 still contributes
        // 9.
        Assert.Equal(new HashSet<long> { 7, 9 }, message.GetUserCodesMentioned());
        // Parsing appends an always_on_end node after the last parsed node.
        Assert.Equal(MentionableMessageNodeType.always_on_end, message.Last().Type);
        // JSON that already parses as a node array comes back from normalisation unchanged.
        Assert.Equal(json, MentionableMessage.NormalizeSerialization(json).Value);

        // Text that is not a node array is wrapped into a serialized node list, which the
        // following assertions read back.
        var plain = MentionableMessage.NormalizeSerialization("just text").Value;
        Assert.Equal("just text", MentionableMessage.DeserializeOrCreate(plain).ToString());
        // The serialized wrapper writes the property as "Type" with the value "text".
        Assert.Contains("\"Type\":\"text\"", plain);
        Assert.Equal("just text", MentionableMessage.DeserializeOrCreate("just text").ToString());
        // Building from a string gives exactly a text node followed by the closing always_on_end
        // node.
        Assert.Equal(new[] { MentionableMessageNodeType.text, MentionableMessageNodeType.always_on_end }, new MentionableMessage("hi").Select(node => node.Type));
        // Even null input yields a message holding exactly one node.
        Assert.Single(MentionableMessage.DeserializeOrCreate(null));
    }

    [Fact]
    public void D29_RolesUsersAndGroupsCompare()
    {
        // Groups the tuples by dimension, so each dimension becomes one FormFilterDTO whose
        // members keep argument order. Every role built here has the Name "North".
        RoleDTO Role(params (string Dimension, string Member, MemberRelationship Relationship)[] members)
        {
            var role = new RoleDTO { Name = "North" };
            foreach (var group in members.GroupBy(m => m.Dimension))
                role.StaticContext.Add(new FormFilterDTO { DimensionId = group.Key, Members = group.Select(m => new FormFilterMemberDTO { MemberId = m.Member, Relationship = m.Relationship }).ToList() });
            return role;
        }
        var role = Role(("ent", "1", MemberRelationship.Member), ("acc", "2", MemberRelationship.Descendants));
        // The same filters given in the opposite dimension order compare equal, so IsEqual here
        // does not depend on the order of StaticContext.
        Assert.True(role.IsEqual(Role(("acc", "2", MemberRelationship.Descendants), ("ent", "1", MemberRelationship.Member))));
        // Changing only one member's relationship, from Descendants to Children, makes the roles
        // unequal.
        Assert.False(role.IsEqual(Role(("ent", "1", MemberRelationship.Member), ("acc", "2", MemberRelationship.Children))));

        var dynamic = new RoleDTO { IsDynamic = true, DynamicContext = { TableName = "DT_ROLES", Context = { new RoleDynamicContextItemDTO { Key = "ent", ColumnName = "entity" } } } };
        var other = new RoleDTO { IsDynamic = true, StaticContext = role.StaticContext, DynamicContext = { TableName = "DT_ROLES", Context = { new RoleDynamicContextItemDTO { Key = "ent", ColumnName = "entity", Name = "x" } } } };
        // The two roles differ in StaticContext and in a context item's Name, yet they compare
        // equal.
        Assert.True(dynamic.IsEqual(other));
        other.DynamicContext.TableName = "DT_OTHER";
        // Changing the dynamic table name alone makes them unequal.
        Assert.False(dynamic.IsEqual(other));

        var service = new UserServiceVO { Code = 1, UserCode = 7, Name = "api", Token = "t" };
        Assert.True(service.IsEqual(new UserServiceVO { Code = 1, UserCode = 7, Name = "api", Token = "t" }));
        // Setting Expiration on one side is enough to make the service users differ.
        Assert.False(service.IsEqual(new UserServiceVO { Code = 1, UserCode = 7, Name = "api", Token = "t", Expiration = DateTime.Today }));

        var save = new GroupSaveDTQ { Name = "Sales", Description = "d", ApplicationCode = 3 };
        // ApplicationCode on the save does not count as a change against a GroupDTO that lacks it.
        Assert.False(save.HasChange(new GroupDTO { Name = "Sales", Description = "d" }));
        // The Name comparison is case-sensitive, so "Sales" against "sales" is a change.
        Assert.True(save.HasChange(new GroupDTO { Name = "sales", Description = "d" }));
    }

    [Fact]
    public void D30_TransferTreesLinkParentsAndCountLeaves()
    {
        // Passes the code as both the first and the second argument of Create.
        UserSecurityTransferAvailableDTO Node(string code)
        {
            var node = new UserSecurityTransferAvailableDTO();
            node.Create(code, code, "icon");
            return node;
        }
        var root = Node("root");
        var forms = Node("forms");
        forms.AddChilds(new List<UserSecurityTransferAvailableDTO> { Node("f1"), Node("f2") });
        root.AddChildSection(forms);
        var empty = Node("empty");
        root.AddChildSection(empty);
        // Adding a null child must not fail or change the counts checked below.
        root.AddChild(null);

        // TotalItems counts leaves: f1, f2 and the childless "empty" section give 3 for root, and
        // f1 and f2 give 2 for forms. The null added above is not counted.
        Assert.Equal((3, 2), (root.TotalItems, forms.TotalItems));
        // Adding sets each child's ParentCode to its parent's code. ShowExpand is false for a
        // section without children and true for one that has them.
        Assert.Equal(("root", "forms", false, true), (forms.ParentCode, forms.Childs[1].ParentCode, empty.ShowExpand, forms.ShowExpand));

        var deny = new UserSecurityTransferDenyDTO();
        deny.Create("d", "Denied");
        var child = new UserSecurityTransferDenyDTO();
        child.Create("c", "Child");
        deny.AddChilds(new List<UserSecurityTransferDenyDTO> { child });
        // The deny tree also sets ParentCode when AddChilds adds a child.
        Assert.Equal(("d", 1), (child.ParentCode, deny.Childs.Count));
    }
}
