/*
 * Tests worksheet DTOs in three areas. The first is the tree-shaped source lists built from filter
 * page items, together with their page and cell helpers. The second is the helpers that keep
 * comma-separated arrays inside string property dictionaries. The third is the query objects that
 * carry identity, changes and form into the queries derived from them. Each fact works on its own
 * new objects.
 */
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.CubeDTO;
using MelveRo.Model.DTO.DataFormDTO;
using MelveRo.Model.DTO.ManagerDTO.DatabaseJob;
using MelveRo.Model.DTO.SecurityDTO.User;
using MelveRo.Model.DTO.WorksheetDTO;
using Xunit;

namespace MelveRo.Tests.DTO;

public class WorksheetTests
{
    [Fact]
    public void D22_SourceListsPagesAndCells()
    {
        var items = new DataFormFilterItemsDTO();
        var north = new FormFilterPageItemVO("North", "1");
        north.Items.Add(new FormFilterPageItemVO("Lisbon", "11"));
        items.Items.AddRange(new[] { north, new FormFilterPageItemVO("South", "2") });
        // Filter items are turned into worksheet nodes, and the nesting is kept, so "Lisbon" stays
        // under "North".
        var list = new WorksheetTabSourceListVO(items);

        // GetNodeByValue searches nested nodes as well as top-level ones.
        Assert.Equal("Lisbon", list.GetNodeByValue("11").Label);
        Assert.Equal("2", list.GetNodeByLabel("South").Value);
        // An unknown value returns null instead of throwing.
        Assert.Null(list.GetNodeByValue("9"));
        // Two lists built from the same items are Equals.
        Assert.True(list.Equals(new WorksheetTabSourceListVO(items)));
        // UseListTemplate moves the nodes into Properties["listTemplate"] and leaves Nodes null.
        list.UseListTemplate();
        Assert.Null(list.Nodes);
        // Only the two top-level nodes are moved; Lisbon stays inside North.
        Assert.Equal(2, ((List<WorksheetNodeVO>)list.Properties["listTemplate"]).Count);

        var page = new WorksheetTabSourcePageVO { Name = "region", Value = "11" };
        // A fresh list supplies the nodes because the first list's Nodes were cleared by
        // UseListTemplate.
        page.Nodes.AddRange(new WorksheetTabSourceListVO(items).Nodes);
        // The page's Value "11" is resolved through the nested nodes to the label "Lisbon".
        Assert.Equal("Lisbon", page.GetNodeSelectedLabel());
        var source = new WorksheetTabSourceVO();
        source.Pages.Add(page);
        source.Pages.Add(new WorksheetTabSourcePageVO { Name = "year", Value = "2026" });
        // GetPagesValues maps each page Name to its Value, including the "year" page, which has no
        // nodes.
        Assert.Equal(new Dictionary<string, string> { ["region"] = "11", ["year"] = "2026" }, source.GetPagesValues());

        // The callback runs on the new cell. Label comes from the callback, while alignment
        // "header" and header "column" come from CreateHeaderCell.
        var header = WorksheetTabSourceRowCellVO.CreateHeaderCell(cell => cell.Label = "Amount");
        Assert.Equal(("Amount", "header", "column"), (header.Label, header.Properties["alignment"], header.Properties["header"]));

        // The helper writes defaults into the dictionary it wraps, so they appear in
        // source.Properties. It returns options whose Lazy is true.
        var options = new WorksheetSourcePropertyHelper(source.Properties).SetDefaultOptions();
        Assert.Equal(("false", "256", "1"), (source.Properties["store"], source.Properties["offset"], source.Properties["rowsStart"]));
        Assert.True(options.Lazy.Value);
    }

    [Fact]
    public void D23_ListsAsCommaText()
    {
        // Stringfy writes a null as an empty slot ("1,,3") and bools in lower case.
        Assert.Equal(("1,,3", "true,false", "a,b"), (WorksheetVO.Stringfy(new List<int?> { 1, null, 3 }), WorksheetVO.Stringfy(new List<bool> { true, false }), WorksheetVO.Stringfy(new List<string> { "a", "b" })));
        // ParseToIntList skips entries that are not numbers, as well as empty entries, so "1,x,,3"
        // gives 1 and 3.
        Assert.Equal(new[] { 1, 3 }, WorksheetVO.ParseToIntList("1,x,,3"));

        var properties = new Dictionary<string, string> { ["widths"] = "10,20" };
        // The helper reads and rewrites the comma text stored under the "widths" key; Append
        // updates the stored string in place.
        var widths = new WorksheetArrayPropertyHelper<int?>(properties, "widths");
        widths.Append(30);
        Assert.Equal("10,20,30", properties["widths"]);
        Assert.Equal(new int?[] { 10, 20, 30 }, widths.GetValues());

        // The third argument is applied to values as they are written. "a" is stored as "A", and
        // null becomes an empty entry, which gives "A,".
        var names = new WorksheetArrayPropertyHelper<string>(properties, "names", text => text.ToUpper());
        names.Append("a");
        names.Append(null);
        Assert.Equal("A,", properties["names"]);
    }

    [Fact]
    public void D24_QueriesCarryTheirContextIntoDerivedQueries()
    {
        var query = new QueryDTO { Identity = new IdentityDTO { UserCode = 7 } };
        var changes = new MelveRo.Model.DTO.WorksheetDTO.WorksheetDTO { Code = "w1" };
        var form = new DataFormDTO { Code = 3 };

        // To<T> copies the base query's fields into the derived query type.
        var worksheet = query.To<WorksheetDTQ>();
        worksheet.Changes = changes;
        var dataFormQuery = worksheet.ToDataForm(form);
        // The data-form query carries the very same Identity, Changes and form objects, not
        // copies.
        Assert.Equal((query.Identity, changes, form), (dataFormQuery.Identity, dataFormQuery.Changes, dataFormQuery.DataForm));

        var execute = query.To<WorksheetExecuteDTQ>();
        execute.Operation = WorksheetExecuteDTQ.ACTION_SAVE;
        execute.Start = 100;
        execute.Filter = new WorksheetFilterDTO { Code = "year" };
        var executeForm = execute.ToDataForm(form);
        // ACTION_SAVE is "save", and Operation, Start and Filter all pass into the data-form
        // query.
        Assert.Equal(("save", 100, "year", form), (executeForm.Operation, executeForm.Start, executeForm.Filter.Code, executeForm.DataForm));

        var publish = CubePublishDTQ.Create(query, 12);
        // Create takes the identity from the query, widens 12 to long, and leaves Options at None.
        Assert.Equal((query.Identity, 12L, CubePublishOptions.None), (publish.Identity, publish.ApplicationCode, publish.Options));
        Assert.Equal((query.Identity, "job-1"), (DatabaseJobRunDTQ.Create(query, "job-1").Identity, DatabaseJobRunDTQ.Create(query, "job-1").JobGuid));
        // UsersDTQ.Create leaves ApplicationCode null.
        Assert.Null(UsersDTQ.Create(query).ApplicationCode);
    }
}
