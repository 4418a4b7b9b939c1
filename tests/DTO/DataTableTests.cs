/*
 * Covers data-form table objects: cloning member trees, naming tables, views and columns, and
 * choosing a table identity. It also covers cloning tables that link back to themselves,
 * converting and formatting parameters, the text form of source columns, and merging filters and
 * turning them into worksheet filters. Member tests start from the Account fixture in Cubes, whose
 * members are looked up by name. The aliases pick the DataFormDTO versions of the table classes.
 */
using System.Globalization;
using MelveRo.Model.DTO.CubeDTO;
using MelveRo.Model.DTO.DataFormDTO;
using MelveRo.Model.DTO.FormDTO;
using MelveRo.Model.DTO.LoadParameterDTO;
using MelveRo.Model.DTO.WorksheetDTO;
using Torvadex.Torvadex.VO.DataLoad;
using Xunit;
using static MelveRo.Tests.VO.Cubes;
using DataTableColumnVO = MelveRo.Model.DTO.DataFormDTO.DataTableColumnVO;
using DataTableLinkLookupVO = MelveRo.Model.DTO.DataFormDTO.DataTableLinkLookupVO;
using DataTableLinkVO = MelveRo.Model.DTO.DataFormDTO.DataTableLinkVO;
using DataTableSourceDataColumnCollectionVO = MelveRo.Model.DTO.DataFormDTO.DataTableSourceDataColumnCollectionVO;
using DataTableSourceDataColumnVO = MelveRo.Model.DTO.DataFormDTO.DataTableSourceDataColumnVO;
using DataTableSourceType = MelveRo.Model.DTO.DataFormDTO.DataTableSourceType;
using DataTableVO = MelveRo.Model.DTO.DataFormDTO.DataTableVO;

namespace MelveRo.Tests.DTO;

public class DataTableTests
{
    [Fact]
    public void D8_MemberTreesCopy()
    {
        var (_, _, _, members) = Account();
        var child = new FormTableDimensionMemberDTO { Id = "c", Name = "Child" };
        var parent = new FormTableDimensionMemberDTO { Id = "p", Name = "Parent", Member = members["Total"], Members = new List<FormTableDimensionMemberDTO> { child } };
        // Clone copies Id and the child list deeply but not Name, which stays null. The copy keeps
        // the same Member reference.
        var copy = parent.Clone();
        Assert.Equal(("p", "c", (string)null), (copy.Id, copy.Members[0].Id, copy.Name));
        Assert.NotSame(child, copy.Members[0]);
        Assert.Same(parent.Member, copy.Member);

        // CreateFrom builds a name tree below the given member. Total holds Revenue, which holds
        // Sales; the first child of Total's second child has no children.
        var tree = MemberDTO.CreateFrom(members["Total"]);
        Assert.Equal(("Total", "Revenue", "Sales"), (tree.Name, tree.Children[0].Name, tree.Children[0].Children[0].Name));
        Assert.Empty(tree.Children[1].Children[0].Children);
    }

    [Fact]
    public void D9_TableAndColumnNames()
    {
        var amount = new DataTableColumnVO { Code = 3, Name = "Amount", ColumnName = "amount", Alias = "Value", ViewType = DataTableColumnViewType.Sum };
        var table = new DataTableVO { TableID = "SALES", Columns = { amount } };
        // Names derive from TableID: a DT_ prefix for the table, an _audit suffix for the audit
        // table, and VW_ in front for views. System tables get DT_sys_ instead.
        Assert.Equal(("DT_SALES", "DT_SALES_audit", "VW_DT_SALES", "VW_DT_SALES_audit"), (table.TableName, table.TableAuditName, table.ViewName, table.ViewAuditName));
        // The view column name joins the table name and Name, and the visible column name joins
        // ColumnName and Code. NameVisible returns the Alias.
        Assert.Equal(("DT_SALES_Amount", "amount_3", "Value"), (amount.GetColumnViewName(table), amount.ColumnNameVisible, amount.NameVisible));
        // With the source type left unset, TableIdentity is null.
        Assert.Null(table.TableIdentity);
        Assert.Equal("DT_sys_SALES", new DataTableVO { TableID = "SALES", IsSystem = true }.TableName);

        var query = new DataTableVO { SourceType = DataTableSourceType.Query, Columns = { new DataTableColumnVO { ColumnName = "name" }, new DataTableColumnVO { ColumnName = "row", DataType = DataLoadColumnDataType.Integer } } };
        // For a Query source with no Identity column, the Integer column is taken as the identity.
        Assert.Equal(("row", "row"), (query.TableIdentity, query.TableIdentityColumn.ColumnName));
        // A Table source with no columns falls back to a ROW_NUMBER expression instead of a column
        // name.
        Assert.Equal("ROW_NUMBER() OVER (ORDER BY (SELECT 1))", new DataTableVO { SourceType = DataTableSourceType.Table }.TableIdentity);
        var identity = new DataTableVO { SourceType = DataTableSourceType.Query, Columns = { new DataTableColumnVO { ColumnName = "row", DataType = DataLoadColumnDataType.Integer }, new DataTableColumnVO { ColumnName = "id", DataType = DataLoadColumnDataType.Identity } } };
        // When both an Integer and an Identity column exist, the Identity column wins even though
        // it comes second.
        Assert.Equal("id", identity.TableIdentity);

        // A null original length counts as bigger than the current length of 255.
        Assert.True(new DataTableColumnVO { OriginalTextLength = null, TextLength = 255 }.IsTextLengthOriginalBiggerThanActual);
        // A clone equals its source, but a column with the same Code and different other fields
        // does not.
        Assert.True(amount.Equals(amount.Clone()));
        Assert.False(amount.Equals(new DataTableColumnVO { Code = 3, TextLength = 10 }));
    }

    [Fact]
    public void D10_TableCopiesKeepSelfLinksOnTheCopy()
    {
        var other = new DataTableVO { Code = 2 };
        var table = new DataTableVO { Code = 1, TableID = "SALES", Columns = { new DataTableColumnVO { Code = 3, Name = "Parent", Parameters = { new DataTableParameterVO { Name = "p" } } } } };
        var self = new DataTableLinkVO { Code = 10, SourceDataTable = table, LookupColumns = { new DataTableLinkLookupVO { Column = table.Columns[0] } } };
        table.Links.Add(self);
        table.Links.Add(new DataTableLinkVO { Code = 20, SourceDataTable = other });

        // Clone points a link whose SourceDataTable is the table itself at the copy, and keeps
        // links to other tables as they are. It copies columns with their parameters, so lookup
        // columns reference new column objects.
        var copy = table.Clone();
        Assert.Same(copy, copy.Links[0].SourceDataTable);
        Assert.Same(other, copy.Links[1].SourceDataTable);
        Assert.NotSame(table.Columns[0].Parameters[0], copy.Columns[0].Parameters[0]);
        Assert.NotSame(table.Columns[0], copy.Links[0].LookupColumns[0].Column);

        // RemoveSelfReferenceLinks gives the self link a separate table object that keeps TableID
        // but has no links. This breaks the cycle between the table and its link.
        table.RemoveSelfReferenceLinks();
        Assert.NotSame(table, self.SourceDataTable);
        Assert.Equal(("SALES", 0), (self.SourceDataTable.TableID, self.SourceDataTable.Links.Count));
    }

    [Fact]
    public void D11_ParameterTypesAndValues()
    {
        // Integer parses to Integer while integer falls back to Text, so the name match depends on
        // case. An undefined enum value prints as text.
        Assert.Equal((DataTableParameterType.Integer, DataTableParameterType.Text, "text"), (DataTableParameterVO.DataLoadParameterTypeFromString("Integer"), DataTableParameterVO.DataLoadParameterTypeFromString("integer"), DataTableParameterVO.DataLoadParameterTypeToString((DataTableParameterType)9)));
        Assert.Equal((DataTableParameterSubTypeVO.MemberID, "Attribute"), (DataTableParameterVO.ParameterSubTypeFromString("MemberID"), DataTableParameterVO.ParameterSubTypeToString(DataTableParameterSubTypeVO.Attribute)));

        var parameter = new DataTableParameterVO { Name = "year", Type = DataTableParameterType.Integer, SubType = DataTableParameterSubTypeVO.MemberID, DimensionID = "tim" };
        // To and From convert between the data-table and load parameter types, keeping type,
        // subtype and DimensionID.
        var load = DataTableParameterVO.To(parameter);
        Assert.Equal((DataLoadParameterType.Integer, ParameterSubTypeVO.MemberID), (load.Type, load.SubType));
        var back = DataTableParameterVO.From(load);
        Assert.Equal((DataTableParameterType.Integer, DataTableParameterSubTypeVO.MemberID, "tim"), (back.Type, back.SubType, back.DimensionID));

        // GetFormattedValue depends on the current culture. The test sets the invariant culture
        // and restores the previous one in finally, even if the assert fails.
        var previous = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        try
        {
            // Under the invariant culture, dates lose their time part and decimals keep a dot.
            Assert.Equal(("2024-03-01", "1234.5"), (DataTableParameterVO.GetFormattedValue("2024-03-01T10:00:00", DataTableParameterType.Date), DataTableParameterVO.GetFormattedValue("1234.5", DataTableParameterType.Decimal)));
        }
        finally
        {
            CultureInfo.CurrentCulture = previous;
        }
        // GetShowValue takes an explicit culture name, so de-DE output uses day.month.year dates
        // and a decimal comma whatever the current culture is.
        Assert.Equal(("01.03.2024", "1234,5"), (DataTableParameterVO.GetShowValue("2024-03-01", DataTableParameterType.Date, "de-DE"), DataTableParameterVO.GetShowValue("1234.5", DataTableParameterType.Decimal, "de-DE")));

        Assert.Equal((LoadParameterSubType.MemberId, "MemberID"), (LoadParameterDTO.LoadParameterSubTypeFromString("MemberID"), LoadParameterDTO.LoadParameterSubTypeToString(LoadParameterSubType.MemberId)));
        // A null subtype string maps to Member.
        Assert.Equal((LoadParameterType.Date, "Decimal", LoadParameterSubType.Member), (LoadParameterDTO.LoadParameterTypeFromString("Date"), LoadParameterDTO.LoadParameterTypeToString(LoadParameterType.Decimal), LoadParameterDTO.LoadParameterSubTypeFromString(null)));
    }

    [Fact]
    public void D12_SourceColumnsRoundTrip()
    {
        var columns = new DataTableSourceDataColumnCollectionVO();
        columns.Fill(new List<DataTableSourceDataColumnVO> { new() { Name = "name", Type = DataLoadColumnDataType.Text }, new() { Name = "qty", Type = DataLoadColumnDataType.Integer } });

        // Serialize joins each name to its integer type with %@|@% and separates columns with
        // %#|#%.
        var text = columns.Serialize();
        var back = new DataTableSourceDataColumnCollectionVO();
        back.Deserialize(text);

        Assert.Equal($"name%@|@%{(int)DataLoadColumnDataType.Text}%#|#%qty%@|@%{(int)DataLoadColumnDataType.Integer}", text);
        Assert.Equal(("qty", DataLoadColumnDataType.Integer), (back[1].Name, back[1].Type));
        // An empty list serialises as a single space, and deserialising that space gives no
        // columns.
        Assert.Equal(" ", DataTableSourceDataColumnCollectionVO.Serialize(new List<DataTableSourceDataColumnVO>()));
        Assert.Empty(DataTableSourceDataColumnCollectionVO.DeserializeColumns(" "));
    }

    [Fact]
    public void D13_FiltersMergeAndCrossToWorksheets()
    {
        var current = new DataTableFilterDTO();
        current.Filters.Add(new DataTableFilterDTO { ColumnName = "year", Comparator = DataTableFilterComparatorType.Equal, ColumnValue = "2025" });
        var incoming = new DataTableFilterDTO();
        incoming.Filters.Add(new DataTableFilterDTO { ColumnName = "year", Comparator = DataTableFilterComparatorType.Equal, ColumnValue = "2026", ColumnDisplay = "ignored" });
        var region = new DataTableFilterDTO { ColumnName = "region", Comparator = DataTableFilterComparatorType.Contains, ColumnValue = "No", Operator = DataTableFilterOperatorType.Or };
        incoming.Filters.Add(region);

        // MergeFilter gives the existing year entry the incoming value but not the incoming
        // ColumnDisplay. It adds the region filter as the same object.
        current.MergeFilter(incoming);
        Assert.Equal(2, current.Filters.Count);
        Assert.Equal(("2026", null), (current.Filters[0].ColumnValue, current.Filters[0].ColumnDisplay));
        Assert.Same(region, current.Filters[1]);

        // Converting to a worksheet filter and back nests the merged filters one level down under
        // a single group. Column, comparator and operator are kept.
        var worksheet = new WorksheetFilterDTO(current);
        var back = worksheet.ConvertToDataTable();
        var converted = Assert.Single(back.Filters);
        Assert.Equal(("region", DataTableFilterComparatorType.Contains, DataTableFilterOperatorType.Or), (converted.Filters[1].ColumnName, converted.Filters[1].Comparator, converted.Filters[1].Operator));
        Assert.Equal(WorksheetFilterComparatorType.Contains, worksheet.Filters[0].Filters[1].Comparator);
        // SetFilter with null clears the worksheet filters.
        worksheet.SetFilter(null);
        Assert.Empty(worksheet.Filters);
    }
}
