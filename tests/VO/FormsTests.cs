/*
 * Exercises the form value objects on the planning cube from the Cubes helpers. The areas covered
 * are dimension relationships stored as id text, drill-down view stacks, cells found by context,
 * page edits merged into another page, cell and node collections, number formatting and masks,
 * format rules, form copies and filters, cell detail arithmetic, multi-form tabs, sources and
 * cells, node search, data form copies, the manager's caches and border JSON. Most tests build a
 * fresh cube and page through Planning and FormTables.Page, so each starts from the same member
 * codes and cell values.
 */
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Analysis;
using Torvadex.Torvadex.VO.Forms;
using System.Globalization;
using Xunit;
using static MelveRo.Tests.VO.Cubes;

namespace MelveRo.Tests.VO;

public class FormsTests
{
    /// <summary>
    /// Save stores member ids as text, and Load resolves them against the cube: 4 becomes Sales and
    /// 1 becomes North. The unknown id 99 becomes a null entry instead of being dropped.
    /// </summary>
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
        // After switching to Rent, Save writes Rent's id 6 and keeps the B ids unchanged, 99
        // included.
        memberRelationship.DimensionAMember = members["Rent"];
        relationship.Save();
        Assert.Equal(("6", "1;99"), (memberRelationship.DimensionAMemberId, memberRelationship.DimensionBMembersId));

        // Form.Load keeps only entries it can match to a relationship by id. Id 7 has no match and
        // the null item is removed, leaving id 5 linked.
        var form = new FormVO { FormDimensionRelationship = new List<FormDimensionRelationshipVO> { new() { DimensionRelationshipId = "5", DimensionRelationship = null }, new() { DimensionRelationshipId = "7", DimensionRelationship = null }, null } };
        form.Load(new List<DimensionRelationshipVO> { null, relationship });
        Assert.Same(relationship, Assert.Single(form.FormDimensionRelationship).DimensionRelationship);
        // Save rewrites DimensionRelationshipId from the linked relationship's current Code, so 5
        // becomes 8.
        relationship.Code = 8;
        form.Save();
        Assert.Equal("8", form.FormDimensionRelationship[0].DimensionRelationshipId);
    }

    /// <summary>
    /// A context with the same dimension and value is kept once, but views are a plain list, so the
    /// repeated Revenue view becomes the third of three. An empty context value added to view 2
    /// makes CanSeeView false there, and AddDataAt sets that view's data to 5.
    /// </summary>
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
        // IsLastViewRepeated is false here, and it becomes true only after view 2 is removed and
        // Revenue is added again.
        Assert.False(drill.IsLastViewRepeated());
        drill.GetViewMember(2, out var member, out var memberOperator, out var data);
        Assert.Equal(("[Account].[Main].[Total].[Revenue]", "+", 5m), (member, memberOperator, data));
        drill.RemoveView(2);
        Assert.True(drill.IsViewsEqual(0, 0));
        Assert.False(drill.IsViewsEqual(0, 1));
        drill.AddView("acc", "[Account].[Main].[Total].[Revenue]", "+");
        Assert.True(drill.IsLastViewRepeated());
        // Adding a text view resets the stack: one view remains and ViewDimensionId is cleared.
        drill.AddView("Some text");
        Assert.Equal((1, string.Empty), (drill.CountView, drill.ViewDimensionId));
        // A text, a tag and a drill flag make up this view; removing view 0 moves it to the front.
        drill.AddView("X", "x", true);
        drill.RemoveView(0);
        drill.GetViewTextData(0, out var text, out _);
        Assert.Equal(("X", "x", true), (text, drill.GetViewTag(0), drill.CanDrillView(0)));
        var drills = new FormDrillCollectionVO();
        drills.Add(drill);
        // The tag survives a data-contract copy, so it is part of the serialized state.
        Assert.Equal("x", DataContractCopy(drills)[0].GetViewTag(0));
        // Unrecognized text maps to None, and DrillActionTypeToString and
        // DrillActionTypeFromString round-trip.
        Assert.Equal(new[] { FormDrillActionType.Up, FormDrillActionType.DriversValues, FormDrillActionType.None }, new[] { "U", FormDrillVO.DrillActionTypeToString(FormDrillActionType.DriversValues), "?" }.Select(FormDrillVO.DrillActionTypeFromString));
    }

    /// <summary>
    /// Contexts map dimension ids to shorter unique ids. Account &amp;6 with scenario 1 holds 20,
    /// and both lookups agree. Scenario 2 has no cells: the single lookup gives null, and the
    /// multi-value lookup gives an empty list.
    /// </summary>
    [Fact]
    public void V22_CellsByContextAndHash()
    {
        var (cube, _, _, members) = Planning();
        var table = FormTables.Page(cube, members);
        var context = new Dictionary<string, string> { ["acc"] = "[Account].[Main].[&6]", ["tim"] = "[Time].[Time].[&1]", ["sce"] = "[Scenario].[Scenario].[&1]" };

        Assert.Equal(20m, table.GetFormTableCell(context).Value);
        Assert.Equal(20m, table.GetFormTableCellHash(context).Value);
        Assert.Null(table.GetFormTableCellHash(new Dictionary<string, string>(context) { ["sce"] = "[Scenario].[Scenario].[&2]" }));
        // Listing accounts &4 and &2 with scenario 1 returns their cells, 10 and 30.
        Assert.Equal(new[] { 10m, 30m }, table.GetFormTableCellsHash(new Dictionary<string, List<string>> { ["acc"] = new() { "[Account].[Main].[&4]", "[Account].[Main].[&2]" }, ["sce"] = new() { "[Scenario].[Scenario].[&1]" } }).Select(cell => cell.Value.Value));
        Assert.Empty(table.GetFormTableCellsHash(new Dictionary<string, List<string>> { ["sce"] = new() { "[Scenario].[Scenario].[&2]" } }));
        Assert.Equal((true, false), (table.IsLeaf(0, 0), table.IsLeaf(2, 0)));
    }

    /// <summary>
    /// The page's column 0 holds 10, 20 and 30 in rows 0 to 2. Row 1 already holds 20, so setting
    /// it to 20 records nothing, and the only change is row 0 from 10 to 15.
    /// </summary>
    [Fact]
    public void V23_ChangesOfAPage()
    {
        var (cube, _, _, members) = Planning();
        var table = FormTables.Page(cube, members);
        table.SetCellValueNew(0, 0, 15);
        table.SetCellValueNew(1, 0, 20);

        var change = Assert.Single(table.GetChanges());
        Assert.Equal((10m, 15m, 0, 0), (change.Value, change.ValueNew, change.RowIndex, change.ColumnIndex));
        // CreateContextUpdated collects the members behind changed cells per dimension, so acc
        // lists only &4, the account of row 0.
        var context = table.CreateContextUpdated();
        Assert.Equal(new[] { "[Account].[Main].[&4]" }, context["acc"]);
        Assert.Equal(new[] { "[Scenario].[Scenario].[&1]" }, context["sce"]);

        // other plays a page whose row 2 was meanwhile set to 31, and stale a page still expecting
        // 30 there.
        var other = FormTables.Page(cube, members);
        other.Cells[2, 0].Value = 31;
        var stale = FormTables.Page(cube, members);
        stale.SetCellValueNew(2, 0, 40);
        var changes = table.GetChanges().Concat(stale.GetChanges()).ToList();
        // SetChanges applies the first change and marks the stale one OriginalValueDifferent,
        // overwriting its Value with the 31 it found, then returns false.
        Assert.False(other.SetChanges(changes));
        Assert.Equal(new[] { FormTableCellChangeType.Success, FormTableCellChangeType.OriginalValueDifferent }, changes.Select(item => item.ChangeType));
        Assert.Equal((15m, 31m), (other.Cells[0, 0].ValueNew, changes[1].Value));
    }

    /// <summary>
    /// Column 1 gets 5, 6 and 7 beside 10, 20 and 30. Removing row 1 leaves rows (10,5) and (30,7)
    /// and renumbers third to row 1 at once.
    /// </summary>
    [Fact]
    public void V24_RowsColumnsAndNodes()
    {
        var (cube, _, _, members) = Planning();
        var cells = FormTables.Page(cube, members).Cells;
        var third = cells[2, 0];
        cells.Add(5, 0, 1);
        cells.Add(6, 1, 1);
        cells.Add(7, 2, 1);

        Assert.True(cells.RemoveRow(1));
        // RemoveRow returns false for a row past the end instead of throwing.
        Assert.False(cells.RemoveRow(5));
        Assert.Equal((2, 1), (cells.CountRows, third.RowIndex));
        // SwapColumn reorders the values to 5,10 / 7,30 but leaves column indexes stale until
        // Reindex moves third to (1,1).
        cells.SwapColumn(0, 1);
        Assert.Equal(new decimal?[] { 5, 10, 7, 30 }, cells.Select(cell => cell.Value));
        cells.Reindex();
        Assert.Equal((1, 1), (third.RowIndex, third.ColumnIndex));
        // Column 1 is added in every row and column 2 only in row 2. CountColumns becomes 3 and
        // Count 9 counts every slot, while ToArray holds only the 7 cells that exist. Dropping row
        // 2 shrinks this to 2 columns and 4 cells.
        var ragged = FormTables.Page(cube, members).Cells;
        foreach (var (row, column) in new[] { (0, 1), (1, 1), (2, 1), (2, 2) })
            ragged.Add(1, row, column);
        Assert.Equal((3, 9, 7), (ragged.CountColumns, ragged.Count, ragged.ToArray().Length));
        ragged.RemoveRow(2);
        Assert.Equal((2, 4, 4), (ragged.CountColumns, ragged.Count, ragged.ToArray().Length));
        // Adding on an occupied slot replaces the cell, and SetCell does the same.
        ragged.Add(2, 0, 0);
        Assert.Equal(2, ragged.ToArray()[0].Value);
        ragged.SetCell(0, 0, new FormTableCellVO(ragged, 0, 0) { Value = 3 });
        Assert.Equal(3, ragged.ToArray()[0].Value);
        // A cell at column 3 widens every row to four slots. Enumeration yields null for the empty
        // ones, hence cell?.Value.
        ragged.Add(4, 1, 3);
        Assert.Equal(new decimal?[] { 3, 1, null, null, 20, 1, null, 4 }, ragged.Select(cell => cell?.Value));
        // Indexes shift after each removal: once column 1 is gone, old column 3 becomes column 2,
        // which the second call removes.
        Assert.True(ragged.RemoveColumn(1) && ragged.RemoveColumn(2));
        Assert.Equal(new decimal?[] { 3, null, 20, null }, ragged.Select(cell => cell?.Value));
        // Row 2 column 1 is given the same cell object as column 0. GetCell for an account not on
        // the page still returns null.
        var lookup = FormTables.Page(cube, members).Cells;
        lookup.Add(null, 2, 1);
        lookup.SetCell(2, 1, lookup[2, 0]);
        Assert.Null(lookup.GetCell(new Dictionary<string, string> { ["acc"] = "[Account].[Main].[&9]" }));

        // P > (A > A1, B), with A expanded.
        var top = new FormTableDimensionMemberCollectionVO();
        var p = top.Add("P", "P", "P");
        p.Members = new FormTableDimensionMemberCollectionVO { Parent = p };
        var a = p.Members.Add("A", "A", "A");
        a.Members = new FormTableDimensionMemberCollectionVO { Parent = a };
        a.Members.Add("A1", "A1", "A1");
        p.Members.Add("B", "B", "B");
        // With A expanded, getLevelMaxExpanded for P's children is 1. getMemberById and getMember
        // both reach A1 from the top collection.
        p.Members.expandMember(a);
        Assert.Equal(1, p.Members.getLevelMaxExpanded());
        Assert.NotNull(top.getMemberById("A1"));
        Assert.Same(top.getMember("A1"), top.getMemberById("A1"));
        var byCube = new FormTableDimensionMemberCollectionVO();
        byCube.Add("Q", "Q", "Q").CubeId = "1";
        // getMemberByCubeId returns null when no member carries that CubeId.
        Assert.Null(byCube.getMemberByCubeId("2"));
        var r = byCube.Add("R", "R", "R");
        r.CubeId = "2";
        Assert.Same(r, byCube.getMemberByCubeId("2"));
        // R's Members is never assigned here, yet Add works on it. Expanding R1 makes R1 and R11
        // count, giving 2.
        var r1 = r.Members.Add("R1", "R1", "R1");
        r1.Members.Add("R11", "R11", "R11");
        r.Members.expandMember(r1);
        Assert.Equal(2, r.Members.CountTotalMembersExpanded);

        // child spans 2 columns of its own, and ColSpanAbsolute reports 3 for it. NivelDimension
        // counts depth within one dimension: child is 1 in Account, and other, the first Time
        // node, is 0.
        var root = new FormTableNodeVO { Dimension = 1, DimensionName = "Account", Level = 0, LevelCaption = "Total", Expanded = true, ColSpan = 1 };
        var child = root.add();
        child.Dimension = 1; child.DimensionName = "Account"; child.Level = 1; child.LevelCaption = "Group"; child.ColSpan = 2;
        var other = child.add();
        other.Dimension = 2; other.DimensionName = "Time";
        var attribute = root.add();
        attribute.Id = "Attribute"; attribute.DimensionId = "acc"; attribute.AttributeId = "color";
        Assert.Equal((3, 1, 1, 0), (child.ColSpanAbsolute, child.NivelDimension, root.MaxNivelDimension, other.NivelDimension));
        Assert.Same(root, child.ParentRootDimension);
        // IsAllChildremFromOtherDimension is true for child, whose only node is Time, and false
        // for root, which has an Account child.
        Assert.Equal(("Group", true, false), (child.GetLevelCaption(1), child.IsAllChildremFromOtherDimension, root.IsAllChildremFromOtherDimension));
        // GetNodes finds the attribute node through its DimensionId.
        Assert.Same(attribute, Assert.Single(root.GetNodes("acc")));
        // Clone(true, true) copies child's one node and a parent whose node list still holds both
        // of root's children.
        var deep = child.Clone(true, true);
        Assert.Equal(("Group", 1, 2), (deep.LevelCaption, deep.Nodes.Count, deep.Parent.Nodes.Count));
    }

    /// <summary>
    /// -1234.5 with two decimals, Absolute set, and "(" and ")" as negative prefix and suffix shows
    /// as (1,234.50). The formatted value stays the raw invariant -1234.5.
    /// </summary>
    [Fact]
    public void V25_CellTextsAndMaskSections()
    {
        var (cube, _, _, members) = Planning();
        var table = FormTables.Page(cube, members);
        var culture = CultureInfo.GetCultureInfo("en-US");
        var cell = table.Cells[0, 0];
        cell.Value = -1234.5m;
        cell.Decimals = 2;
        cell.PrefixNegative = "(";
        cell.SuffixNegative = ")";
        cell.Absolute = true;
        Assert.Equal(("(1,234.50)", "-1234.5"), (cell.GetShowValue(culture), cell.GetFormattedValue(culture)));
        // With DisableThousandSeparatorNegative set and false passed as the second argument, the
        // show value is plain 1234.50.
        cell.DisableThousandSeparatorNegative = true;
        Assert.Equal("1234.50", cell.GetShowValue(culture, false));

        // A percentage row member scales both texts by 100: 0.125 with one decimal gives 12.5% and
        // 12.5.
        var percentage = table.Cells[1, 0];
        percentage.RowMembers[0].IsPercentage = true;
        percentage.Value = 0.125m;
        percentage.Decimals = 1;
        Assert.Equal(("12.5%", "12.5"), (percentage.GetShowValue(culture), percentage.GetFormattedValue(culture)));
        var date = table.Cells[2, 0];
        date.CellType = FormTableCellType.Date;
        // Date cells hold an OLE automation date number and show it as a short date in the
        // culture. An Integer cell holding 0 shows empty text.
        date.Value = (decimal)new DateTime(2026, 3, 31).ToOADate();
        Assert.Equal("3/31/2026", date.GetShowValue(culture));
        date.CellType = FormTableCellType.Integer;
        date.Value = 0;
        Assert.Equal(string.Empty, date.GetShowValue(culture));

        // The cell still holds -1234.5 with Absolute set, yet GetSection returns the positive
        // section although the mask's own Absolute is false. A zero value picks SectionZero, while
        // the Integer cell, also 0, gets null.
        var mask = new MultiFormSourceFormatMaskVO { SectionPositive = new MultiFormSourceFormatMaskSectionVO(), SectionZero = new MultiFormSourceFormatMaskSectionVO() };
        Assert.Same(mask.SectionPositive, mask.GetSection(cell));
        Assert.False(mask.Absolute);
        table.Cells[0, 0].Value = 0;
        Assert.Same(mask.SectionZero, mask.GetSection(table.Cells[0, 0]));
        Assert.Null(mask.GetSection(date));
    }

    /// <summary>
    /// The Formats helper gives Sales bold, Rent a red background, and the acc dimension a font
    /// size of 12. HasFormat is per member, so Revenue gets no bold from its child Sales, and Costs
    /// has no background.
    /// </summary>
    [Fact]
    public void V26_FormatsByMemberAndContext()
    {
        var (cube, account, members, format, byColor) = Formats();
        var manager = new MultiFormSourceFormatManagerVO(cube, format);
        var sales = FormTableDimensionMemberVO.Create(account, members["Sales"]);
        var revenue = FormTableDimensionMemberVO.Create(account, members["Revenue"]);

        Assert.Equal("true", manager.GetFormat(sales, MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.True(manager.HasFormat(sales, MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.False(manager.HasFormat(revenue, MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.Equal("red", manager.GetFormatUniqueID(members["Rent"].GenerateUniqueId(account), MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.BackgroundColor));
        Assert.Null(manager.GetFormatUniqueID(members["Costs"].GenerateUniqueId(account), MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.BackgroundColor));
        Assert.Equal("12", manager.GetFormat("acc", MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.FontSize));
        // ContainsFormat asks the dimension context; acc has Value items but no Header item.
        Assert.True(manager.ContainsFormat("acc", MultiFormSourceFormatContextItemType.Value, MultiFormSourceFormatContextItemSubType.Bold));
        Assert.False(manager.ContainsFormat("acc", MultiFormSourceFormatContextItemType.Header));
        // CreateKeys lists the reference values of the color rule for the acc context.
        Assert.Equal(new[] { "blue", "red" }, manager.CreateKeys(cube, format.Contexts.GetContext("acc"), byColor));

        // Serialize produces text that the string constructor parses back into the same fields,
        // and serializing again gives identical text.
        var text = byColor.Serialize();
        var back = new MultiFormSourceFormatContextItemVO(text);
        Assert.Equal((byColor.SubType, byColor.ReferenceType, "color", "red", byColor.DefinitionType, "color"), (back.SubType, back.ReferenceType, back.Reference, back.ReferenceValue, back.DefinitionType, back.Definition));
        Assert.Equal(text, back.Serialize());
    }

    [Fact]
    public void V27_FormCopiesNamesAndFilters()
    {
        var (cube, account, _, members) = Planning();
        account.getAttributes().Add(Attribute("color"));
        // CreateName builds a path from parent names: the folder ends with a slash and the form
        // does not.
        var budget = new FormVO { Id = "1", Name = "Budget", Folder = true };
        var xml = new Torvadex.Torvadex.VO.XMLVO();
        xml.setXmlName(budget.CreateName());
        budget.XML = xml;
        var form = new FormVO { Id = "2", Name = "Sales", Parent = budget, ParentID = "1", ShowRolloutMonth = true };
        var filter = new FormFilterVO { DimensionId = "acc", DesignTypeHiddenType = Torvadex.Torvadex.VO.WebDataSelectorDimensionFieldType.Attribute, DesignTypeHiddenSubType = "color" };
        filter.Members.Add(new FormFilterMemberVO { MemberId = "4", Aggregation = MemberRelationship.Member });
        filter.DesignFilters.Add(new FormFilterDesignVO { DesignType = FormFilterType.WebDropDownTree });
        filter.DesignFilters.Add(new FormFilterDesignVO { DesignType = FormFilterType.WebDataSelector });
        form.Pages.Add(filter);

        Assert.Equal(("/Budget/", "/Budget/Sales"), (budget.CreateName(), form.CreateName()));
        // Clone copies pages deeply: the copied filter is IsEqual at first and differs once its
        // member's Aggregation changes. HasChangedStructure ignores that filter change but notices
        // ShowRolloutMonth.
        var clone = form.Clone();
        Assert.NotSame(filter, clone.Pages[0]);
        Assert.True(filter.IsEqual(clone.Pages[0]));
        clone.Pages[0].Members[0].Aggregation = MemberRelationship.Children;
        Assert.False(filter.IsEqual(clone.Pages[0]));
        Assert.False(form.HasChangedStructure(clone));
        clone.ShowRolloutMonth = false;
        Assert.True(form.HasChangedStructure(clone));
        form.ShowFormTableCellsCalculatedByDataLinks = false;
        Assert.False(form.ShowFormTableCellsCalculatedByDataLinks);
        // CreateFiltersFromDesigners yields one filter per design entry, in order.
        Assert.Equal(new[] { FormFilterType.WebDropDownTree, FormFilterType.WebDataSelector }, filter.CreateFiltersFromDesigners().Select(item => item.DesignType));
        // Without a parameter, the page name is the dimension name with the hidden attribute in
        // parentheses and a trailing space. Once ParameterCode points at a created parameter, that
        // parameter's name is used.
        Assert.Equal("Account (color) ", filter.GetPageName(cube, form));
        filter.ParameterCode = form.Parameters.Create("Region").Code;
        Assert.Equal("Region", filter.GetPageName(cube, form));
        // Page ids append "|subtype" only for Attribute pages.
        Assert.Equal(("acc|color", "acc"), (FormFilterVO.GetPageId("acc", Torvadex.Torvadex.VO.WebDataSelectorDimensionFieldType.Attribute, "color"), FormFilterVO.GetPageId("acc", Torvadex.Torvadex.VO.WebDataSelectorDimensionFieldType.Name, "color")));
    }

    /// <summary>
    /// CalculateTotalValue folds the details left to right from 0. A detail with children first
    /// recomputes its own Value from them: 0 + 3 = 3, then * 2 = 6, overwriting 99. The total then
    /// runs + 10 = 10, - 6 = 4; the division by 0 leaves 4, * 3 gives 12, and "~" changes nothing.
    /// </summary>
    [Fact]
    public void V28_CellDetailTotals()
    {
        CellValueDetailVO Detail(char operatorType, decimal value, params CellValueDetailVO[] children)
        {
            var detail = new CellValueDetailVO { OperatorType = operatorType, Value = value };
            detail.ChildrenValueDetail.AddRange(children);
            return detail;
        }
        var cell = new CellDetailVO();
        cell.ValueDetails.Add(Detail('+', 10));
        cell.ValueDetails.Add(Detail('-', 99, Detail('+', 3), Detail('*', 2)));
        cell.ValueDetails.Add(Detail('/', 0));
        cell.ValueDetails.Add(Detail('*', 3));
        cell.ValueDetails.Add(Detail('~', 50));

        Assert.Equal(12m, cell.CalculateTotalValue());
        Assert.Equal(6m, cell.ValueDetails[1].Value);
    }

    [Fact]
    public void V29_MultiSourceCellsAndStructure()
    {
        // Create with an index inserts there, so Middle and then Second at 0 push First to the
        // end. Codes follow creation order from 0, so First is 0 and Second is 2.
        var tabs = new MultiFormTabCollectionVO();
        var first = tabs.Create("First");
        tabs.Create("Middle", 0);
        var second = tabs.Create("Second", 0);
        var sources = new MultiFormSourceCollectionVO();
        var form = sources.Create(first, MultiFormSourceType.Form, 1, 12, "Sales form");
        var data = sources.Create(second, MultiFormSourceType.DataForm, 2, 12, "Data form");
        var multiForm = new MultiFormVO();
        var cells = multiForm.Cells;
        // The page cell is also registered in form.Pages. Its context name keeps the text before
        // ";", giving Sales.
        var page = cells.Create(form, MultiFormCellType.Page, MultiFormSourceContextVO.Create("acc", "[Account].[Main].[&4]", "Sales;"), 0, 0, null);
        form.Pages.Create("p1", "Account", page);
        cells.Create(form, MultiFormCellType.Row, MultiFormSourceContextVO.Create("tim", "[Time].[Time].[&1]", "2026"), 1, 0, null);
        cells.Create(data, MultiFormCellType.Row, MultiFormSourceContextVO.Create("acc", "color", "red", "Red"), 1, 1, null);
        cells.Create(data, MultiFormCellType.Row, MultiFormSourceContextVO.Create("tim", "[Time].[Time].[&1]", "2026"), 2, 1, null);

        Assert.Equal((2, 0, "Sales"), (second.Code, first.Code, page.Context.Name));
        Assert.Equal(new[] { "Second", "Middle", "First" }, tabs.Select(tab => tab.Name));
        // Third inserted at index 2 lands just before First.
        tabs.Create("Third", 2);
        Assert.Equal(new[] { "Second", "Middle", "Third", "First" }, tabs.Select(tab => tab.Name));
        // GetCells filters by source (the page and one row), and GetCellsTab filters by tab (the
        // two data-form rows).
        Assert.Equal(2, cells.GetCells(form).Count);
        Assert.Equal(2, cells.GetCellsTab(second).Count);
        Assert.True(form.HasContextInPageOrRestrictions("acc"));
        // CreateStructure lists dimension ids per cell type. With true, attribute contexts appear
        // as "dimension|attribute".
        var structure = form.CreateStructure(multiForm, form);
        Assert.Equal(new[] { "acc" }, structure[MultiFormCellType.Page]);
        Assert.Equal(new[] { "tim" }, structure[MultiFormCellType.Row]);
        Assert.Equal(new[] { "acc|color", "tim" }, data.CreateStructure(multiForm, data, true)[MultiFormCellType.Row]);
        // before holds the same cell objects, so data's structure is unchanged. Removing the page
        // cell also removes it from form.Pages and changes form's structure.
        var before = new MultiFormVO();
        before.Cells.AddRange(cells);
        Assert.False(data.HasChangedStructure(multiForm, before, data));
        // Row lists of acc against acc, tim make IsEqualStructure false.
        Assert.False(form.IsEqualStructure(new() { [MultiFormCellType.Row] = new() { "acc" } }, new() { [MultiFormCellType.Row] = new() { "acc", "tim" } }));
        cells.Remove(page);
        Assert.Empty(form.Pages);
        Assert.True(form.HasChangedStructure(multiForm, before, form));

        var values = new MultiFormTableCellCollectionVO();
        var value = values.Create(1, 0, 0, MultiFormTableCellValueType.Decimal, 5m);
        values.Create(2, 0, 0, MultiFormTableCellValueType.Text, "note");
        // AcceptChanges sets the baseline that HasChanges compares against, so editing
        // ValueDecimal afterwards turns it true.
        values.AcceptChanges();
        Assert.False(values.HasChanges());
        value.ValueDecimal = 6;
        Assert.True(values.HasChanges());
        // With the list 3, 1, 2, GetCell finds the decimal cell created with 1. With the list 2,
        // GetCellPreviousRow finds the text cell created with 2.
        Assert.Same(value, values.GetCell(0, 0, new List<int> { 3, 1, 2 }));
        Assert.Equal("note", values.GetCellPreviousRow(1, 0, new List<int> { 2 }).ValueText);
    }

    /// <summary>
    /// An exact name match, ignoring case, is returned alone, so North finds only n. Otherwise
    /// every name containing the text, ignoring case, is returned in tree order with children right
    /// after their parent. An empty search returns null, not an empty list.
    /// </summary>
    [Fact]
    public void V30_NodeSearchAndLinkedLists()
    {
        var nodes = new MultiFormNodeCollectionVO();
        var north = nodes.Create("North", "n");
        north.Nodes.Create("Northeast", "ne");
        nodes.Create("south", "s");
        nodes.Create("NORTH america", "na");

        Assert.Equal(new[] { "n" }, nodes.GetNodesSearch("North").Select(node => node.Value));
        Assert.Equal(new[] { "s" }, nodes.GetNodesSearch("SOUTH").Select(node => node.Value));
        Assert.Equal(new[] { "ne" }, nodes.GetNodesSearch("Northe").Select(node => node.Value));
        Assert.Equal(new[] { "n", "ne", "na" }, nodes.GetNodesSearch("orth").Select(node => node.Value));
        Assert.Empty(nodes.GetNodesSearch("west"));
        Assert.Null(nodes.GetNodesSearch(""));
        // GetNode finds nested nodes by value.
        Assert.Same(north.Nodes[0], nodes.GetNode("ne"));

        // GetValue accepts either the description or the code as text and returns null for
        // anything else.
        var list = new Torvadex.Torvadex.VO.Administration.LinkedListVO();
        list.LinkedListItems.Add(new Torvadex.Torvadex.VO.Administration.LinkedListItemVO { Code = 7, Description = "Approved" });
        Assert.Equal(7m, list.GetValue("Approved"));
        Assert.Equal(7m, list.GetValue("7"));
        Assert.Null(list.GetValue("Rejected"));
    }

    /// <summary>
    /// Clone(false) leaves out part of the data, so Equal fails. Clone(true) copies everything but
    /// shares Parent, and gives lists such as FilterColumns their own instances.
    /// </summary>
    [Fact]
    public void V31_DataFormCopiesAndEquality()
    {
        var dataForm = new DataFormVO { Name = "Orders", DataTableCode = 3, Parent = new FormVO() };
        var column = new DataFormFilterVO { Code = "c1", Decimals = 4, DataTableColumn = new Torvadex.Torvadex.VO.DataLoad.DataTableColumnVO { Code = 1, Name = "amount", TextLength = 10 }, FilterColumns = new List<string> { "a" } };
        column.Orders.Add(new DataFormFilterVO { Code = "o1" });
        dataForm.Columns.Add(column);
        dataForm.Pages.Add(new DataFormFilterVO { Code = "p1", FilterDimension = new FormFilterVO { DimensionId = "acc" } });
        dataForm.Rules.Add(new DataFormRuleVO());

        Assert.False(dataForm.Equal(dataForm.Clone(false)));
        var clone = dataForm.Clone(true);
        Assert.True(dataForm.Equal(clone));
        Assert.Same(dataForm.Parent, clone.Parent);
        Assert.NotSame(column.FilterColumns, clone.Columns[0].FilterColumns);
        Assert.Equal(("o1", 1, 4), (clone.Columns[0].Orders[0].Code, clone.Rules.Count, clone.Columns[0].Decimals));
        // Equal compares nested values, so a changed column TextLength, a changed page filter
        // dimension or an extra order each make it false; the order case fails from either side.
        clone.Columns[0].DataTableColumn.TextLength = 20;
        Assert.False(dataForm.Equal(clone));
        var other = dataForm.Clone(true);
        other.Pages[0].FilterDimension.DimensionId = "tim";
        Assert.False(dataForm.Equal(other));
        var sorted = dataForm.Clone(true);
        sorted.Orders.Add(new DataFormFilterVO { Code = "o2" });
        Assert.Equal((false, false), (sorted.Equal(dataForm), dataForm.Equal(sorted)));
    }

    /// <summary>
    /// The manager caches per application code, 12 here, and returns null until the matching Load
    /// call. Planned scenarios are the Opened ones, 1 and 3, and none here counts as unopened.
    /// </summary>
    [Fact]
    public void V32_FormTableManagerCaches()
    {
        var manager = new FormTableManagerVO();
        var scenarios = new List<Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioVO>
        {
            new() { Scenario = 1, Type = Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioType.Opened },
            new() { Scenario = 2, Type = Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioType.Closed },
            new() { Scenario = 3, Type = Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioType.Opened },
        };
        Assert.Null(manager.RetrieveScenarios(12));
        manager.LoadScenarios(12, scenarios);
        Assert.Equal(new[] { 1, 3 }, manager.RetrieveScenariosPlanned(12).Select(scenario => scenario.Scenario));
        Assert.Equal(new[] { 2 }, manager.RetrieveScenariosType(12, Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioType.Closed).Select(scenario => scenario.Scenario));
        Assert.Empty(manager.RetrieveScenariosUnopened(12));
        Assert.False(manager.IsRolesLoaded(12));
        // Linked lists loaded for 12 are not seen for 13. Scenario contexts are kept per
        // application and scenario type, and the same list object comes back.
        manager.LoadLinkedLists(12, new List<Torvadex.Torvadex.VO.Administration.LinkedListVO> { new() });
        Assert.Single(manager.RetrieveLinkedLists(12));
        Assert.Null(manager.RetrieveLinkedLists(13));
        var contexts = new List<Dictionary<string, List<string>>> { new() { ["sce"] = new() { "1" } } };
        manager.LoadScenarioContexts(12, Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioType.Opened, contexts);
        Assert.True(manager.IsScenarioContextsLoaded(12, Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioType.Opened));
        Assert.Same(contexts, manager.RetrieveScenarioContexts(12, Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioType.Opened));
        Assert.False(manager.IsScenarioContextsLoaded(12, Torvadex.Torvadex.VO.Consolidation.ConsolidationScenarioType.Closed));
        // The constructor flag surfaces as UseLazyLoadRolesDynamic and survives a data-contract
        // copy.
        Assert.True(DataContractCopy(new FormTableManagerVO(true)).UseLazyLoadRolesDynamic);
    }

    /// <summary>
    /// Reading is tolerant. "Simple" maps to Single, and "Thick" matches only in that exact case.
    /// Lowercase, empty and null values give null instead of throwing, and the number 4 maps to
    /// Double.
    /// </summary>
    [Fact]
    public void V33_BorderStylesParsedTolerantly()
    {
        BorderFormatValues? Read(string style) => Newtonsoft.Json.JsonConvert.DeserializeObject<FormFormatVO>("{\"Border\":{\"Top\":{\"LineStyle\":" + style + ",\"LineColor\":\"#000\"}}}").Border.Top.LineStyle;

        Assert.Equal(new BorderFormatValues?[] { BorderFormatValues.Single, BorderFormatValues.Thick, null, null, null, BorderFormatValues.Double },
            new[] { "\"Simple\"", "\"Thick\"", "\"thick\"", "\"\"", "null", "4" }.Select(Read));
        // Writing omits LineStyle when it is unset and writes it as a number, 2 for Single.
        var text = Newtonsoft.Json.JsonConvert.SerializeObject(new BorderFormat { LineColor = "#fff" });
        Assert.DoesNotContain("LineStyle", text);
        Assert.Contains("\"LineStyle\":2", Newtonsoft.Json.JsonConvert.SerializeObject(new BorderFormat { LineStyle = BorderFormatValues.Single }));
    }
}
