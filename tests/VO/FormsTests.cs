using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Analysis;
using Torvadex.Torvadex.VO.Forms;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.VO;

public class FormsTests
{
    [Fact]
    public void V19_DimensionRelationshipsLoadAndSave()
    {
        var (cube, account, _, members) = Planning();
        var entity = cube.getEntityDimension();
        var relationship = new DimensionRelationshipVO(5, "Account by entity", null, "acc", "ent", DimensionRelationshipType.Classic) { ApplicationCode = 12 };
        var memberRelationship = new DimensionRelationshipMemberVO(relationship);
        memberRelationship.Save("4", "1;99");
        relationship.Relationships.Add(memberRelationship);

        relationship.Load(cube);
        Assert.Equal((account, entity, members["Sales"]), (relationship.DimensionA, relationship.DimensionB, memberRelationship.DimensionAMember));
        Assert.Equal(new[] { members["North"], null }, memberRelationship.DimensionBMembers);
        memberRelationship.DimensionAMember = members["Rent"];
        relationship.Save();
        Assert.Equal(("6", "1;99"), (memberRelationship.DimensionAMemberId, memberRelationship.DimensionBMembersId));

        var form = new FormVO { FormDimensionRelationship = new List<FormDimensionRelationshipVO> { new() { DimensionRelationshipId = "5", DimensionRelationship = null }, new() { DimensionRelationshipId = "7", DimensionRelationship = null }, null } };
        form.Load(new List<DimensionRelationshipVO> { null, relationship });
        Assert.Same(relationship, Assert.Single(form.FormDimensionRelationship).DimensionRelationship);
        relationship.Code = 8;
        form.Save();
        Assert.Equal("8", form.FormDimensionRelationship[0].DimensionRelationshipId);
    }

    [Fact]
    public void V20_DrillDownViews()
    {
        var drill = new FormDrillVO { ViewDimensionId = "acc" };
        drill.AddContext("tim", "[Time].[Time].[2026]");
        drill.AddContext("tim", "[Time].[Time].[2026]");
        drill.AddView("acc", "[Account].[Main].[Total].[Revenue]", "+");
        drill.AddView("acc", "[Account].[Main].[Total].[Costs]", "-");
        drill.AddView("acc", "[Account].[Main].[Total].[Revenue]", "+");
        drill.AddViewContext(1, "ent", "[Entity].[Entity].[North]");
        drill.AddViewContext(2, "ent", "");
        drill.AddData(10);
        drill.AddDataAt(2, 5);

        Assert.Equal((1, 3), (drill.CountContext, drill.CountView));
        Assert.Equal(new[] { "[Time].[Time].[2026]" }, drill.GetContextValues("tim"));
        Assert.Equal(1, drill.GetViewMemberUniqueIdIndex("[Account].[Main].[Total].[Costs]"));
        Assert.Equal((true, true, false), (drill.CanSeeView(0), drill.CanSeeView(1), drill.CanSeeView(2)));
        Assert.False(drill.IsLastViewRepeated());
        drill.GetViewMember(2, out var member, out var memberOperator, out var data);
        Assert.Equal(("[Account].[Main].[Total].[Revenue]", "+", 5m), (member, memberOperator, data));
        drill.RemoveView(2);
        Assert.True(drill.IsViewsEqual(0, 0));
        Assert.False(drill.IsViewsEqual(0, 1));
        drill.AddView("acc", "[Account].[Main].[Total].[Revenue]", "+");
        Assert.True(drill.IsLastViewRepeated());
        drill.AddView("Some text");
        Assert.Equal((1, string.Empty), (drill.CountView, drill.ViewDimensionId));
        Assert.Equal(new[] { FormDrillActionType.Up, FormDrillActionType.DriversValues, FormDrillActionType.None }, new[] { "U", FormDrillVO.DrillActionTypeToString(FormDrillActionType.DriversValues), "?" }.Select(FormDrillVO.DrillActionTypeFromString));
    }
}
