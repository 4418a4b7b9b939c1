/*
 * Checks the data-load value objects. Dimension column collections group attribute columns by
 * level. Parameter values move between culture-specific input, a stored invariant form and display
 * text, and enum values have matching text. Data tables resolve links, clones and hierarchy
 * lookups, with cubes, dimensions and attributes built by the imported Cubes helpers.
 */
using System.Globalization;
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.DataLoad;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.VO;

public class DataLoadTests
{
    /// <summary>
    /// Columns are keyed by name, so adding region again returns the existing column. That column
    /// keeps type Description (Filter still finds exactly one) and no level 2 appears.
    /// FindAttributePerLevel keys by level and lists each attribute as "column|destination",
    /// excluding Description columns.
    /// </summary>
    [Fact]
    public void V43_DimensionColumnsGroupAttributesPerLevel()
    {
        var columns = new DataLoadDimensionColumnCollectionVO();
        columns.Add(DataLoadColumnType.Attribute, "region_color", 1).DestinationColumn = "color";
        columns.Add(DataLoadColumnType.Description, "region", 1);
        columns.Add(DataLoadColumnType.Attribute, "country_size", 0).DestinationColumn = "size";
        columns.Add(DataLoadColumnType.Attribute, "region_shape", 1).DestinationColumn = "shape";
        Assert.Same(columns["region"], columns.Add(DataLoadColumnType.Attribute, "region", 2));

        var perLevel = columns.FindAttributePerLevel();

        Assert.Equal(new[] { 0, 1 }, perLevel.Keys);
        Assert.Equal(new[] { "country_size|size" }, perLevel[0]);
        Assert.Equal(new[] { "region_color|color", "region_shape|shape" }, perLevel[1]);
        Assert.Single(columns.Filter(DataLoadColumnType.Description));
        // FindByAttributeId matches the DestinationColumn, not the column name.
        Assert.Equal("region_shape", columns.FindByAttributeId("shape").ColumnName);
        // A row made from the collection accepts its column names as keys.
        var row = new DataLoadDimensionVO().NewRow(columns);
        row["region_shape"] = "round";
        Assert.Equal("round", row["region_shape"]);
    }

    /// <summary>
    /// GetFormattedValue reads input in the current culture, so the test pins en-US and restores it
    /// in finally. Dates are stored as yyyy-MM-dd, and the thousands separator is dropped from
    /// decimals.
    /// </summary>
    [Fact]
    public void V43_ParameterValuesAndTexts()
    {
        var previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.GetCultureInfo("en-US");
        try
        {
            Assert.Equal("2026-03-01", DataLoadParameterVO.GetFormattedValue("3/1/2026", DataLoadParameterType.Date));
            Assert.Equal("1234.50", DataLoadParameterVO.GetFormattedValue("1,234.50", DataLoadParameterType.Decimal));
            Assert.Equal("abc", DataLoadParameterVO.GetFormattedValue("abc", DataLoadParameterType.Text));
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
        // GetShowValue takes a culture name. pt-BR shows 2026-03-01 as 01/03/2026 and 1234.5 as
        // 1234,5, and it throws FormatException on text not in the stored date form.
        Assert.Equal("01/03/2026", DataLoadParameterVO.GetShowValue("2026-03-01", DataLoadParameterType.Date, "pt-BR"));
        Assert.Equal("1234,5", DataLoadParameterVO.GetShowValue("1234.5", DataLoadParameterType.Decimal, "pt-BR"));
        Assert.Throws<FormatException>(() => DataLoadParameterVO.GetShowValue("01/03/2026", DataLoadParameterType.Date, "pt-BR"));

        // Comparators have both a spoken text and an operator symbol.
        Assert.Equal(("greater than or equal to", ">="), (DataLoadFactParameterVO.DataLoadFactComparatorTypeToString(DataLoadFactComparatorType.GreaterOrEqualThan), DataLoadFactParameterVO.DataLoadFactComparatorTypeToComparatorString(DataLoadFactComparatorType.GreaterOrEqualThan)));
        Assert.Equal(("EXCEL", "Query"), (DataLoadVO.DataLoadSourceTypeToString(DataLoadSourceType.EXCEL), DataLoadVO.DataLoadLoadTypeToString(DataLoadLoadType.Query)));
        Assert.Equal("CSV", DataLoadVO.DataLoadSourceTypeToString(DataLoadSourceType.CSV));
    }

    /// <summary>
    /// The self link joins the table to itself through parent to id. The dimension link targets
    /// application 12 and dimension ent, and uses the separate source table.
    /// </summary>
    [Fact]
    public void V44_DataTableLinksCloneAndFind()
    {
        var dimension = Dimension("ent", "Entity", DimensionVO.getTypeEntity());
        dimension.setAttributes(new List<AttributeVO> { Attribute("color") });
        var id = new DataTableColumnVO { Code = 7, Name = "Id", ColumnName = "id" };
        var parentColumn = new DataTableColumnVO { Code = 8, Name = "Parent", ColumnName = "parent" };
        var source = new DataTableVO { Code = 2, TableID = "SOURCE" };
        source.Links.Add(new DataTableLinkVO { Code = 30 });
        var table = new DataTableVO { Code = 1, TableID = "SALES" };
        table.Columns.AddRange(new[] { id, parentColumn });
        var self = new DataTableLinkVO { Code = 10, Type = DataTableLinkType.DataTable };
        self.SourceDataTable = table;
        self.LookupColumns.Add(new DataTableLinkLookupVO { Column = parentColumn, LookupColumn = id });
        var member = new DataTableLinkVO { Code = 20, Type = DataTableLinkType.Dimension, ApplicationCode = 12, DimensionID = "ent", SourceDataTable = source };
        member.LookupColumns.Add(new DataTableLinkLookupVO { Column = id });
        table.Links.AddRange(new[] { member, self });

        // GetDataLink also searches the links of linked source tables: code 30 exists only on
        // source, yet table finds it. Unknown codes give null.
        Assert.Same(source.Links[0], table.GetDataLink(30));
        Assert.Same(self, table.GetDataLink(10));
        Assert.Null(source.GetDataLink(99));
        Assert.Null(table.GetDataLink(99));
        var tables = new DataTableCollectionVO();
        var sales = tables.Add("SALES");
        // Adding an existing TableID returns the same entry, so the count stays 1.
        Assert.Equal((sales, sales, 1), (tables.Add("SALES"), tables["SALES"], tables.Count));
        // Only the link whose source is the table itself counts as hierarchy, and its lookup
        // Column, parent, is the hierarchy column.
        Assert.Equal(new[] { self }, table.GetLinksHierarchy());
        Assert.Equal(new[] { parentColumn }, table.GetColumnsHierarchy());

        // The clone's name gets the DT_ prefix, and its lookup columns are new objects. The self
        // link's code comes back as 0, and GetLinksHierarchy finds nothing on the clone.
        var clone = table.Clone();
        Assert.Equal(("DT_SALES", 2, 0), (clone.TableName, clone.Links.Count, clone.Links[1].Code));
        Assert.NotSame(parentColumn, clone.Links[1].LookupColumns[0].Column);
        Assert.Empty(clone.GetLinksHierarchy());

        var application = new ApplicationVO { Code = 12, Name = "Budget" };
        var cubes = new Dictionary<int, CubeVO> { [12] = Cube(dimension) };
        // The caption joins the lookup column name with the application, dimension and attribute
        // names, and the code joins link code 20, column code 7 and the attribute with "|".
        // Without the matching application the caption is empty.
        Assert.Equal("Id (Budget - Entity - color)", member.GetPropertyColumnName(new List<ApplicationVO> { application }, cubes, member, "color", out var columnCode));
        Assert.Equal("20|7|color", columnCode);
        Assert.Equal("", member.GetPropertyColumnName(new List<ApplicationVO>(), cubes, member, "color", out columnCode));
    }
}
