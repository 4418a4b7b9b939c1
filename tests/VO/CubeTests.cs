/*
 * Tests cube and dimension value objects built with the shared Cubes helpers. It covers lookups by
 * member or attribute unique id, typed dimension lookups and aggregation functions, warehouse
 * table names with SQL type mapping, and time-period navigation. Each fact builds its own cube
 * from new dimensions.
 */
using System.Data;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Administration;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.VO;

public class CubeTests
{
    [Fact]
    public void V1_CubeFindsDimensionsAndAttributeValuesByUniqueId()
    {
        // The deconstruction keeps only the parts of the Account helper's tuple that this fact
        // needs.
        var (account, _, _, members) = Account();
        var region = Dimension("reg", "Region", DimensionVO.getTypeOther());
        var country = Attribute("Country", attributeTypes.SELECTION);
        country.getPossibleValues().Add("Brazil");
        var north = new MemberVO("North") { Id = "10" };
        region.MembersAll = new List<MemberVO> { north };
        region.Hierarchys.Default.AddMember(north);
        // BuildDimensionMembers runs after the member has been added to both MembersAll and the
        // default hierarchy, so the unique-id lookups below can find it.
        region.BuildDimensionMembers();
        var cube = Cube(account, region);
        var uniqueId = members["Rent"].GenerateUniqueId(account);

        Assert.Same(account, cube.getDimensionByMemberUniqueId(uniqueId));
        Assert.Same(account.Hierarchys["Main"], cube.GetDimensionHierarchByMemberUniqueId(uniqueId));
        Assert.Same(members["Rent"], DimensionVO.getMemberByUniqueId(cube, uniqueId));
        // GetDimensionById matches the id "reg", not the name "Region".
        Assert.Same(region, cube.GetDimensionById("reg"));
        Assert.Null(cube.GetDimensionById("Region"));
        // A member unique id has the form [dimension].[hierarchy].&[member id].
        Assert.Same(north, region.getMemberByUniqueId("[Region].[Region].&[10]"));
        // An attribute value id has the form [dimension].[attribute].[value].
        Assert.Equal("[Region].[Country].[Brazil]", country.GenerateUniqueId(region, "Brazil"));
        Assert.Equal("Brazil", country.GetAttributeValueByUniqueId("[Region].[Country].[Brazil]"));
        // A value that is not among the possible values gives an empty string.
        Assert.Equal(string.Empty, country.GetAttributeValueByUniqueId("[Region].[Country].[Chile]"));
        Assert.Same(region, cube.GetDimensionByAttributeUniqueId("[Region].[Country].[Brazil]"));
    }

    [Fact]
    public void V3_TypedDimensionsAndAggregationFunctions()
    {
        var (account, _, _, members) = Account();
        var time = Dimension("tim", "Time", DimensionVO.getTypeTime());
        var scenario = Dimension("sce", "Scenario", DimensionVO.getTypeScenario());
        var entity = Dimension("ent", "Entity", DimensionVO.getTypeEntity());
        var cube = Cube(time, account, scenario, entity);

        // Typed lookups find each dimension whatever order the dimensions were given to Cube in.
        Assert.Equal((account, time, scenario, entity), (cube.getAccountDimension(), cube.getTimeDimension(), cube.getScenarioDimension(), cube.getEntityDimension()));
        var aggregation = Attribute(AttributeVO.getDefaultAggregationFunction());
        var accountType = Attribute(AttributeVO.getDefaultAccountType());
        members["Sales"].getProperties().Add(new PropertyVO(aggregation, cube.AggregationFunctionSum));
        members["Sales"].getProperties().Add(new PropertyVO(accountType, "Revenue"));
        members["Rent"].getProperties().Add(new PropertyVO(aggregation, cube.AggregationFunctionLastChild));
        // Sum is not semi-additive, while LastChild is.
        Assert.False(cube.AggregationFunctionIsSemiAdditive(members["Sales"]));
        Assert.True(cube.AggregationFunctionIsSemiAdditive(members["Rent"]));
        // A member with no aggregation property counts as not semi-additive.
        Assert.False(cube.AggregationFunctionIsSemiAdditive(members["Total"]));
        // The codes are Sum 0, AverageOfChildren 1, LastChild 4 and WeightedAverage 7. The unknown
        // "Median" falls back to 0.
        Assert.Equal(new[] { 0, 1, 4, 7, 0 }, new[] { cube.AggregationFunctionSum, cube.AggregationFunctionAverageOfChildren, cube.AggregationFunctionLastChild, cube.AggregationFunctionWeightedAverage, "Median" }.Select(cube.ConvertAggregationFunctionToJSCode));
    }

    [Fact]
    public void V4_WarehouseNamesAndSqlTypes()
    {
        var (account, _, alternate, _) = Account();
        // Application code 12 flows into every table and view name checked below.
        account.ApplicationCode = 12;
        var cube = Cube(account);

        Assert.Equal(("f_app12", "f_app12_writeback", "f_app12_scenario_audit", "TRANSFER_12_HISTORY"), (cube.factTableName(), cube.factWritebackTableName(), cube.GetFactScenarioAuditTableName(), cube.TransferHistoryTableName));
        // Hierarchy index 2 adds an "_h2" suffix, and index 0 adds none.
        Assert.Equal(("d_acc_app12", "vw_acc_app12_children_h2", "dpc_acc_app12_h2", "dpc_acc_app12"), (account.dimensionTableName(), account.GetDimensionViewChildrenName(alternate), account.GetDimensionTableParentChildName(2), account.GetDimensionTableParentChildName(0)));
        Assert.Equal(new[] { SqlDbType.Int, SqlDbType.Decimal, SqlDbType.Text, SqlDbType.DateTime, SqlDbType.UniqueIdentifier, SqlDbType.NVarChar },
            new[] { attributeTypes.SELECTION, attributeTypes.DECIMAL, attributeTypes.DESCRIPTION, attributeTypes.DATE, attributeTypes.GlobalId, attributeTypes.ORDER_MEMBERS }.Select(type => Attribute("a", type).ConvertAttributeTypeToSqlDbType()));
    }

    [Fact]
    public void V5_TimePeriodsAndLeafMembersBetweenDates()
    {
        // The time dimension has only the Year, Quarter and Month periods configured.
        var time = new DimensionVO(new TimeDimensionDetailVO());
        foreach (var type in new[] { TimePeriodType.Year, TimePeriodType.Quarter, TimePeriodType.Month })
            time.TimeDetail.TimePeriods.Add(new TimePeriodVO { Type = type });
        var year = new MemberVO("2026");
        var months = Enumerable.Range(1, 3).Select(month => new MemberVO("M" + month) { TimeDimensionStartDate = new DateTime(2026, month, 1), TimeDimensionEndDate = new DateTime(2026, month, 1).AddMonths(1).AddDays(-1) }).ToList();
        year.ChildMembers.AddRange(months);

        // Each period steps to the next one configured. Month stays Month as the last one, and
        // Week, which is not configured, gives Day.
        Assert.Equal(new[] { TimePeriodType.Quarter, TimePeriodType.Month, TimePeriodType.Month, TimePeriodType.Day }, new[] { TimePeriodType.Year, TimePeriodType.Quarter, TimePeriodType.Month, TimePeriodType.Week }.Select(time.NextTimePeriod));
        // The search goes down into the year's children. The range covers the second and third
        // months, both fit, and the first one found, M2, is returned.
        Assert.Same(months[1], DimensionVO.getLeafTimeMemberBetweenDates(new List<MemberVO> { year }, new DateTime(2026, 2, 1), new DateTime(2026, 3, 31)));
        // A range that starts after M2 begins and ends before M2 ends matches no leaf, so the
        // result is null.
        Assert.Null(DimensionVO.getLeafTimeMemberBetweenDates(new List<MemberVO> { year }, new DateTime(2026, 2, 2), new DateTime(2026, 2, 27)));
        // Quarter is named "Trimester", and All keeps the name "All".
        Assert.Equal(new[] { "Year", "Trimester", "Month", "All" }, new[] { TimePeriodType.Year, TimePeriodType.Quarter, TimePeriodType.Month, TimePeriodType.All }.Select(type => new TimePeriodVO { Type = type }.GetName(time)));
    }
}
