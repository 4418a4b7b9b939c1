/*
 * Tests scopes, cube contexts, update managers, copy contexts and merged cube updates on the
 * fixture cubes. V17 resolves member relationships on Account's Main hierarchy and combines them
 * in a scope. V18 applies a cube context to a form and matches contexts on the planning cube. V21
 * merges cube updates by context and compares driver analysis objects. Names keeps the given
 * order, so expectations compare as name lists.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Analysis;
using Torvadex.Torvadex.VO.Forms;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.VO;

public class ScopeAndContextTests
{
    private static List<string> Names(IEnumerable<MemberVO> members) => members.Select(member => member.getName()).ToList();

    [Fact]
    public void V17_ScopeMembersByRelationship()
    {
        var (account, _, _, members) = Account();
        var scope = new ScopeVO();
        var scopeAccount = scope.Add(account);
        List<string> Members(string name, MemberRelationship relationship) => Names(new ScopeMemberVO(scopeAccount, members[name], relationship).GetMembers());

        // Against Total > (Revenue > Sales, Costs > Rent), ancestors come nearest first and
        // SameLevel leaves the member itself out. ParentInc lists the parent before the member,
        // hence the Reverse.
        Assert.Equal(new[] { "Revenue", "Total" }, Members("Sales", MemberRelationship.Ancestors));
        Assert.Equal(new[] { "Costs" }, Members("Revenue", MemberRelationship.SameLevel));
        Assert.Equal(new[] { "Revenue", "Total" }, Members("Revenue", MemberRelationship.ParentInc).AsEnumerable().Reverse());
        Assert.Equal(new[] { "Total", "Revenue", "Costs" }, Members("Total", MemberRelationship.ChildrenInc));
        Assert.Equal(new[] { "Sales", "Rent" }, Members("Total", MemberRelationship.DescendantsLeaves));
        // AllMembers walks Main depth first and leaves out Group, which only Alternate holds.
        Assert.Equal(new[] { "Total", "Revenue", "Sales", "Costs", "Rent" }, Members("Sales", MemberRelationship.AllMembers));
        Assert.Equal(new[] { "Sales" }, Names(new ScopeMemberVO(scopeAccount, members["Sales"], MemberRelationship.Member).GetMembers(null, new List<MemberVO> { members["Revenue"] })));
        // The list passed second removes matching members. Revenue is dropped even though a
        // separate instance with the same name and Id 2 is given, while the line above shows the
        // list has no effect on Sales.
        Assert.Equal(new[] { "Costs" }, Names(new ScopeMemberVO(scopeAccount, members["Total"], MemberRelationship.Children).GetMembers(null, new List<MemberVO> { new MemberVO("Revenue") { Id = "2" } })));

        scopeAccount.Add(members["Revenue"], MemberRelationship.DescendantsInc);
        scopeAccount.Add(new List<MemberVO> { members["Sales"], members["Costs"] }, MemberRelationship.Member);
        // The union of Revenue with its descendants and the two single members keeps first-seen
        // order and lists Sales once.
        Assert.Equal(new[] { "Revenue", "Sales", "Costs" }, Names(scopeAccount.GetAllMembersInScope()));
        Assert.True(scope.IsDimensionUsed(account));
        Assert.Same(scopeAccount, scope.GetScopeDimensionByDimensionId("acc"));
        var leaves = scope.Clone();
        leaves.ExecuteInLeaves = true;
        // In the leaf-only clone, Revenue and Costs drop out because they have children in Main,
        // leaving Sales.
        Assert.Equal(new[] { "Sales" }, Names(leaves.GetScopeDimensionByDimensionId("acc").GetAllMembersInScope()));
    }

    [Fact]
    public void V18_CubeContextsAndContextMatches()
    {
        var (cube, account, main, members) = Planning();
        var context = new CubeContextVO();
        var dimension = new CubeContextDimensionVO { DimensionId = "acc" };
        dimension.Members.Add(new CubeContextDimensionMemberVO { MemberId = "2", Relationship = MemberRelationship.DescendantsInc });
        dimension.Attributes.Add(new CubeContextDimensionAttributeVO { AttributeId = "color", Values = new List<string> { "red" } });
        context.Dimensions.Add(dimension);
        var form = new FormVO();
        var accountFilter = new FormFilterVO { DimensionId = "acc" };
        accountFilter.Members.Add(new FormFilterMemberVO { MemberId = "1" });
        var timeFilter = new FormFilterVO { DimensionId = "tim" };
        form.Rows.Add(accountFilter);
        form.Columns.Add(timeFilter);

        // Apply replaces the account filter's member 1 with the context's member 2 (Revenue) and
        // its relationship, and adds the color values. The Time filter is left alone because the
        // context has no tim entry.
        context.Apply(form);
        var applied = Assert.Single(accountFilter.Members);
        Assert.Equal(("2", MemberRelationship.DescendantsInc, "red"), (applied.MemberId, applied.Aggregation, accountFilter.Attributes[0].Values[0]));
        Assert.Empty(timeFilter.Members);
        var back = CubeContextVO.Convert(accountFilter);
        Assert.Equal(("acc", "2", MemberRelationship.DescendantsInc), (back.DimensionId, back.Members[0].MemberId, back.Members[0].Relationship));

        var manager = new CubeUpdateManagerVO();
        manager.AddContext(new Dictionary<string, List<string>> { ["acc"] = new() { members["Sales"].GenerateUniqueId(account) } });
        manager.AddContext(new Dictionary<string, List<string>>());
        // The empty context is not counted.
        Assert.Equal(1, manager.CountContexts);
        // Builds a context naming one account member plus an empty Time list, to compare against
        // the manager's Sales context.
        Dictionary<string, List<string>> Context(MemberVO member, bool dataMember = false) => new() { ["acc"] = new() { dataMember ? member.GenerateUniqueIdDataMember(account, main) : member.GenerateUniqueId(account, main) }, ["tim"] = new() };
        // Total and Sales itself match, but Rent does not, and neither does Total in its data
        // member form.
        Assert.True(manager.IsContextMatch(cube, Context(members["Total"])));
        Assert.False(manager.IsContextMatch(cube, Context(members["Total"], true)));
        Assert.False(manager.IsContextMatch(cube, Context(members["Rent"])));
        Assert.True(manager.IsContextMatch(cube, Context(members["Sales"])));
        manager.LoadDataLinksAutomatic(new List<DataLinkVO> { new DataLinkVO { ApplicationSourceCode = 3 }, new DataLinkVO { ApplicationSourceCode = 4 } });
        // Only the link with source application 3 is returned.
        Assert.Single(manager.GetDataLinksAutomatic(3));

        var copy = new DataCopyContextVO();
        copy.Add("acc", "a");
        var other = new DataCopyContextVO();
        other.Add("acc", "b");
        other.Add("tim", "t");
        copy.Insert(other);
        Assert.Equal((true, false, false), (copy.HasItem("acc", "b"), copy.HasItem("sce", "b"), copy.HasItem("tim", "a")));
        // Insert merged b into the acc values after a.
        Assert.Equal(new[] { "a", "b" }, copy.Get("acc"));
        var sent = DataContractCopy(new DataCopyVO { Source = copy, Value = 2.5m, IsPercentage = true });
        Assert.Equal((2.5m, true), (sent.Value, sent.IsPercentage));
        // The copy context survives the data contract round trip along with the value and the
        // flag.
        Assert.Equal(new[] { "a", "b" }, sent.Source.Get("acc"));
    }

    [Fact]
    public void V21_CubeUpdatesMergeByContext()
    {
        CubeUpdateVO Update(string scenario, params (string Member, decimal Value)[] changes)
        {
            var update = new CubeUpdateVO();
            update.AddContext("sce", scenario);
            update.AddContext("tim", "2026");
            // The repeated tim value is kept once, as GetContextValues shows below.
            update.AddContext("tim", "2026");
            foreach (var change in changes)
                update.AddChange("acc", change.Member, CubeUpdateValueOperatorType.Plus, change.Value);
            return update;
        }
        var updates = new CubeUpdateCollectionVO();
        updates.Add(Update("Budget", ("Sales", 1)));
        updates.Add(Update("Budget", ("Sales", 5), ("Rent", 2)));
        updates.Add(Update("Forecast", ("Sales", 3)));

        // Both Budget updates share a context and merge into one, so three adds leave two updates.
        Assert.Equal(2, updates.Count);
        var budget = updates.GetCubeUpdate(0);
        // Sales ends at 5, not 1 + 5, because the later Plus change replaces the earlier one. Rent
        // adds a second changed member.
        Assert.Equal((2, 5m, 2m), (budget.GetCountChangeValues("acc"), budget.GetCubeUpdateValue("acc", "Sales").Value, budget.GetCubeUpdateValue("acc", "Rent").Value));
        Assert.Equal(new[] { "Sales", "Rent" }, budget.CreateContext()["acc"]);
        Assert.Equal(new[] { "2026" }, budget.GetContextValues("tim"));
        // Lookup goes by context only, so an update without changes still finds the Budget one.
        Assert.Same(budget, updates.GetCubeUpdateSameContext(Update("Budget")));

        var context = new DriverAnalysisContextVO { ApplicationCode = 12, Context = new() { ["acc"] = "Sales" } };
        var clone = context.Clone();
        Assert.True(context.IsEqual(clone));
        // The clone has its own dictionary, so this change leaves the original untouched and the
        // two differ.
        clone.Context["acc"] = "Rent";
        Assert.False(context.IsEqual(clone));
        // Page equality ignores IsReadOnly but not DimensionID.
        Assert.True(new DriverAnalysisPageVO { ApplicationCode = 12, DimensionID = "acc" }.IsEqual(new DriverAnalysisPageVO { ApplicationCode = 12, DimensionID = "acc", IsReadOnly = true }));
        Assert.False(new DriverAnalysisPageVO { ApplicationCode = 12, DimensionID = "acc" }.IsEqual(new DriverAnalysisPageVO { ApplicationCode = 12, DimensionID = "tim" }));
    }
}
