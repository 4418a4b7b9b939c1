/*
 * Tests the cube query objects: content-query cache keys, scenario duplication, and the
 * application and scenario-state helpers. Each test builds its objects inline or from the shared
 * Planning fixture, then checks derived fields against fixed expected values. No test changes
 * state that another test reads, apart from the process culture, which D26 restores.
 */
using System.Globalization;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.CubeDTO;
using Torvadex.Torvadex.VO.Administration;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.DTO;

public class CubeQueryTests
{
    [Fact]
    public void D25_ContentQueriesKeyOnlyPartialSynchronizedLoads()
    {
        var query = new QueryDTO { Identity = new IdentityDTO { UserCode = 7 } };
        // Create starts as a full, synchronized load, and a full load gets no cache key.
        var full = CubeContentDTQ.Create(query, 12);
        Assert.Equal((query.Identity, 12L, true, true), (full.Identity, full.ApplicationCode, full.Synchronized, full.Load));
        Assert.Null(full.CreateKey());

        // Turning formulas off and loading members from the table makes the query partial, so it
        // gets a key; the key runs the two dimension ids together with no separator.
        full.LoadFormulas = false;
        full.LoadMembersFromTable = true;
        full.LoadMembersDimensions = new List<string> { "acc", "ent" };
        Assert.Equal("1_1_0_accent_0_0_0_1_0_1_", full.CreateKey());
        // With the cache context off, even a partial query gives no key.
        full.UseCacheContext = false;
        Assert.Null(full.CreateKey());

        // CreateValid starts unsynchronized and without members from the table, so it gets no key.
        var valid = CubeContentDTQ.CreateValid(query, 12);
        valid.LoadAttributes = false;
        Assert.Equal((false, false, null), (valid.Synchronized, valid.LoadMembersFromTable, valid.CreateKey()));
        valid.Load = true;
        Assert.True(valid.Load);
    }

    [Fact]
    public void D26_DuplicateScenarioDerivesIdsDatesAndTables()
    {
        var (cube, _, _, members) = Planning();
        var start = new MemberVO("Jan") { TimeDimensionStartDate = new DateTime(2026, 1, 1), TimeDimensionEndDate = new DateTime(2026, 1, 31) };
        var end = new MemberVO("Mar") { TimeDimensionStartDate = new DateTime(2026, 3, 1), TimeDimensionEndDate = new DateTime(2026, 3, 31) };
        var copy = new DuplicateScenarioMemberDataDTQ { Cube = cube, StartTime = start, EndTime = end, DimensionFilters = new Dictionary<string, List<string>> { ["acc"] = new(), ["ent"] = new(), ["tim"] = new() } };

        // StartDate and EndDate are formatted with the current culture, so the invariant culture
        // fixes the expected text; the finally restores it so later tests do not run under it.
        var previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            // The start comes from StartTime's start date and the end from EndTime's end date.
            Assert.Equal(("2026/1/1 00:00:00", "2026/3/31 00:00:00"), (copy.StartDate, copy.EndDate));
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
        Assert.Equal(("sce", "tim", "ent"), (copy.ScenarioId, copy.TimeId, copy.EntityId));
        // Of the three filtered dimensions, the entity dimension is left out of the table-name
        // list; the other two keep their ids with the prefix.
        Assert.Equal("sk_acc, sk_tim", copy.OtherDimensionsTableNames);
        Assert.Null(copy.StartRemoveDate);

        copy.RemoveTime = true;
        copy.StartRemoveTime = end;
        // The clone must carry the removal settings set after construction, as well as the cube.
        var clone = (DuplicateScenarioMemberDataDTQ)copy.Clone();
        Assert.Equal((true, end, cube, copy.Date), (clone.RemoveTime, clone.StartRemoveTime, clone.Cube, clone.Date));
    }

    [Fact]
    public void D27_ApplicationsAndScenarioHelpers()
    {
        var dto = new ApplicationDTO { ApplicationCode = 12, Name = "Budget", Type = ApplicationType.Consolidation, Account = "acc", Scenario = "sce", CodGuid = "g" };
        var vo = Assert.Single(dto.ConvertToApplicationVOs(new List<ApplicationDTO> { dto }));
        Assert.Equal((12, "Budget", ApplicationType.Consolidation, "acc", "sce", "g"), (vo.Code, vo.Name, vo.Type, vo.AccountID, vo.ScenarioID, vo.Guid));
        Assert.True(dto.IsConsolidationType());
        // A null list converts to an empty list, not null.
        Assert.Empty(dto.ConvertToApplicationVOs(null));

        // The string time and type codes are parsed into the numeric fields of the state.
        var state = new ScenarioStateItemDTO { ApplicationCode = 12, ScenarioCode = 3, TimeCode = "202601", TypeCode = "2" }.ConvertToScenarioStateVO();
        Assert.Equal((12L, 3L, 202601L, 2), (state.ApplicationCode, state.ScenarioCode, state.TimeCode, state.Value));
        var empty = ScenarioStateDTO.CreateEmpty();
        Assert.Equal((0, 0), (empty.ScenarioState.Count, empty.ScenarioStateValueType.Count));

        // A validation result is valid only while none of its message fields is set.
        Assert.True(new ScenarioDataCopyValidateResultDTO().IsValid);
        Assert.False(new ScenarioDataCopyValidateResultDTO { TimeDimensionTypeWithClosedMonths = "Jan" }.IsValid);
        Assert.False(new ScenarioSimulationValidateResultDTO { CustomMessage = "no" }.IsValid);
        Assert.False(new ScenarioAnalysisValidateResultDTO { DimensionInDestinationMessageRequired = "x" }.IsValid);
        // The event key joins application and scenario codes with a bar; without a scenario code
        // there is no key.
        Assert.Equal(("12|3", null), (new EventScenarioSelectionOptionDTO { ApplicationCode = 12, ScenarioCode = 3 }.GetEventKey(), new EventScenarioSelectionOptionDTO { ApplicationCode = 12 }.GetEventKey()));
    }
}
