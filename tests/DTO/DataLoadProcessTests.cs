/*
 * Exercises the data-load process model. It connects typed process items into a graph, serialises
 * a property collection to text and back, and tracks run progress, errors and cancellation. It
 * also keeps missing-mapping contexts unique and compares table cells. The graph test depends on
 * call order, because whether Connect accepts a link depends on the connections already made in
 * the same process.
 */
using System.Text.Json;
using MelveRo.Infrastructure.DTO.InfrastructureDTO;
using MelveRo.Model.DTO.DataLoadDTO;
using Xunit;

namespace MelveRo.Tests.DTO;

public class DataLoadProcessTests
{
    /// <summary>
    /// Smallest concrete cell: one untyped Value and a Clone that copies it. This lets CellsEquals
    /// be fed ints, strings, decimals, longs or null.
    /// </summary>
    public class NumberCell : DataLoadTableCellVO
    {
        public object Value { get; set; }
        public override DataLoadTableCellVO Clone() => new NumberCell { Value = Value };
    }

    [Fact]
    public void D17_ProcessGraphConnectsWithinSlots()
    {
        var process = new DataLoadProcessVO();
        var source = new DataLoadProcessItemSourceVO();
        var lookup = new DataLoadProcessItemSourceVO();
        var transform = new DataLoadProcessItemTransformationVO();
        var split = new DataLoadProcessItemSplitVO();
        var join = new DataLoadProcessItemJoinVO();
        var destination = new DataLoadProcessItemDestinationVO();
        var rejected = new DataLoadProcessItemDestinationVO();

        // Connect returns the new connection, or null when the link is refused.
        Assert.NotNull(process.Connect(source, transform));
        // A second source into the same transformation returns null, so that input is already
        // taken.
        Assert.Null(process.Connect(lookup, transform));
        Assert.NotNull(process.Connect(transform, split));
        Assert.NotNull(process.Connect(split, join));
        // The split feeds two outputs, join and rejected, and GetConnectionOutgoingItems later
        // returns them in that order.
        Assert.NotNull(process.Connect(split, rejected));
        Assert.NotNull(process.Connect(lookup, join));
        // The join already takes the split and the lookup, so a third input, another new source,
        // is refused.
        Assert.Null(process.Connect(new DataLoadProcessItemSourceVO(), join));
        Assert.NotNull(process.Connect(join, destination));
        // A destination cannot start a connection, so this returns null. With three refusals, six
        // of the nine Connect calls succeed.
        Assert.Null(process.Connect(destination, rejected));

        Assert.Equal(6, process.Connections.Count);
        Assert.Equal(new DataLoadProcessItemVO[] { split, lookup }, join.GetConnectionIncomingItems());
        Assert.Equal(new DataLoadProcessItemVO[] { join, rejected }, split.GetConnectionOutgoingItems());
        // Type follows the item class: the join reports Join while the split reports None. A join
        // is also flagged to consume only its main input.
        Assert.Equal((DataLoadProcessItemType.Join, DataLoadProcessItemType.None, true), (join.Type, split.Type, join.ConsumeOnlyOfTheMainInput));
        // The destination has no outgoing connection because its onward link was refused.
        Assert.Equal((true, false, true), (source.IsSource, destination.HasConnectionOutgoing(), destination.IsDestination));
    }

    [Fact]
    public void D18_ProcessPropertiesRoundTripAsText()
    {
        var properties = new DataLoadProcessPropertyCollectionVO();
        properties.Set("Rows", 5);
        properties.Set("Name", "sales \"2026\"");
        // Lists are stored apart from scalars, including an empty list and one whose first entry
        // is an empty string. The text form must keep both of these distinct from a missing key.
        properties.SetList("Columns", new List<int> { 1, 2 });
        properties.SetList("Empty", new List<string>());
        properties.SetList("Regions", new List<string> { "", "Norte", "Sul" });
        // The copy later returns 7 for Missing without a default, so a Get with a default also
        // records that default in the collection.
        Assert.Equal(7, properties.Get("Missing", 7));
        Assert.Equal("csv", properties.Get("Format", "csv"));
        Assert.Equal(0, properties.Get<int>("Unset"));

        // The string constructor parses the Serialize output, so the copy is built from text
        // alone.
        var copy = new DataLoadProcessPropertyCollectionVO(properties.Serialize());

        Assert.Equal((5, "sales \"2026\"", 7, 0), (copy.Get<int>("Rows"), copy.Get<string>("Name"), copy.Get<int>("Missing"), copy.Get<int>("Unset")));
        Assert.Equal(new[] { 1, 2 }, copy.GetList<int>("Columns"));
        Assert.Empty(copy.GetList<string>("Empty"));
        Assert.Equal(new[] { "", "Norte", "Sul" }, copy.GetList<string>("Regions"));
        // A single entry is written as the key, the [(@@)] separator and the value. Parsing and
        // re-serialising that text gives it back unchanged.
        Assert.Equal("Rows[(@@)]5", new DataLoadProcessPropertyCollectionVO("Rows[(@@)]5").Serialize());
        // Loading a dictionary that holds a key the collection already has, Rows here, throws
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => copy.Load(new Dictionary<string, string> { ["Rows"] = "1" }));
    }

    [Fact]
    public void D19_RunStateTracksProgressErrorsAndCancel()
    {
        using var cancellation = new CancellationTokenSource();
        // ProcessProgress is derived from the two totals: 50 processed of 200 gives 25.
        var execution = new DataLoadProcessExecutionVO(new QueryDTO { CancellationToken = cancellation.Token }) { TotalAmountOfDataToProcess = 200, TotalAmountOfDataProcessed = 50 };
        var source = new DataLoadProcessExecutionItemVO { Item = new DataLoadProcessItemSourceVO() };
        var join = new DataLoadProcessExecutionItemVO { Item = new DataLoadProcessItemJoinVO() };
        // Only the group-by transformation gets a PostProcessingState, starting at Created. The
        // source item keeps null.
        var groupBy = new DataLoadProcessExecutionItemVO { Item = new DataLoadProcessItemTransformationVO { SubType = DataLoadProcessItemSubType.TransformationGroupBy } };
        execution.Items.AddRange(new[] { source, join, groupBy });

        Assert.Equal((25, false, false), (execution.ProcessProgress, execution.HasError(), execution.IsCanceled()));
        Assert.Equal((DataLoadProcessExecutionItemState?)DataLoadProcessExecutionItemState.Created, groupBy.PostProcessingState);
        Assert.Null(source.PostProcessingState);
        // GetSourceItems filters by item kind, so of the three items only the source is returned.
        Assert.Same(source, Assert.Single(execution.GetSourceItems()));

        var missing = new DataLoadMissingMappingDTO { DataFormName = "Products" };
        // The missing-mapping object is stored under the MissMappingValues key.
        // GetMappingsWithErrors returns it only once the item has an error.
        join.Properties.Add("MissMappingValues", missing);
        Assert.Empty(execution.GetMappingsWithErrors());
        // AddError marks the execution as failed without making the error critical.
        join.AddError("no product 7", null);
        Assert.Equal((true, false), (execution.HasError(), join.HasCriticalErrors));
        Assert.Same(missing, Assert.Single(execution.GetMappingsWithErrors()));
        var warning = new MessageDTO { Type = MessageType.Warning, Text = "stop" };
        // AddCriticalError changes the warning's Type to Error in place and sets
        // HasCriticalErrors.
        join.AddCriticalError(warning);
        Assert.Equal((MessageType.Error, true), (warning.Type, join.HasCriticalErrors));

        // IsCanceled reads the token of the QueryDTO the execution was built with, so cancelling
        // the source afterwards is seen.
        cancellation.Cancel();
        Assert.True(execution.IsCanceled());
        // With both totals left unset, progress is 0.
        Assert.Equal(0, new DataLoadProcessExecutionVO(new QueryDTO()).ProcessProgress);
    }

    [Fact]
    public void D20_MissingMappingsAreUniqueAndKeepTheirTypes()
    {
        var context = new DataLoadMissingMappingContextVO();
        context.AddValue(new DataLoadMissingMappingValuesDTO("product", 7));
        // The repeated product value is dropped, so the context holds two entries.
        context.AddValue(new DataLoadMissingMappingValuesDTO("product", 7));
        context.AddValue(new DataLoadMissingMappingValuesDTO("region", "North"));
        var reversed = new DataLoadMissingMappingContextVO();
        reversed.AddValue(new DataLoadMissingMappingValuesDTO("region", "North"));
        reversed.AddValue(new DataLoadMissingMappingValuesDTO("product", 7));

        Assert.Equal(2, context.Context.Count);
        // Equality and hashing ignore insertion order. The reversed context equals the first, and
        // the HashSet keeps only one of them.
        Assert.True(context == reversed);
        Assert.Single(new HashSet<DataLoadMissingMappingContextVO> { context, reversed });
        // Equality also compares the value's type, so int 7 and long 7 differ.
        Assert.NotEqual(new DataLoadMissingMappingValuesDTO("product", 7), new DataLoadMissingMappingValuesDTO("product", 7L));

        var values = new object[] { 7, 12.5m, new DateTime(2026, 3, 1), "North", "São Paulo", "O'Brien \"Jr\"" }.Select(v => new DataLoadMissingMappingValuesDTO("c", v)).ToList();
        var json = JsonSerializer.Serialize(values);
        var back = JsonSerializer.Deserialize<List<DataLoadMissingMappingValuesDTO>>(json);
        Assert.Equal(values, back);
        // Each value is written as text with a _valueTypeName beside it. This lets decimals, dates
        // and strings with accents or quotes come back with the same type and value.
        Assert.Contains("{\"ColumnName\":\"c\",\"_valueTypeName\":\"Decimal\",\"Value\":\"12.5\"}", json);

        var contextJson = JsonSerializer.Serialize(context);
        // A whole context also survives a JSON round trip and still compares equal.
        Assert.True(context == JsonSerializer.Deserialize<DataLoadMissingMappingContextVO>(contextJson));
    }

    [Fact]
    public void D21_CellsMappingsAndColumns()
    {
        // CellsEquals compares the Value of two cells. Equal ints or strings match; different
        // ints, or null against a decimal, do not.
        Assert.True(DataLoadTableCellVO.CellsEquals(new NumberCell { Value = 3 }, new NumberCell { Value = 3 }));
        Assert.False(DataLoadTableCellVO.CellsEquals(new NumberCell { Value = 3 }, new NumberCell { Value = 4 }));
        Assert.True(DataLoadTableCellVO.CellsEquals(new NumberCell { Value = "a" }, new NumberCell { Value = "a" }));
        Assert.False(DataLoadTableCellVO.CellsEquals(new NumberCell(), new NumberCell { Value = 1.5m }));
        // Two null cells count as equal, while a cell against null does not.
        Assert.True(DataLoadTableCellVO.CellsEquals(null, null));
        Assert.False(DataLoadTableCellVO.CellsEquals(new NumberCell(), null));
        // A long Value is not handled and throws NotImplementedException.
        Assert.Throws<NotImplementedException>(() => DataLoadTableCellVO.CellsEquals(new NumberCell { Value = 1L }, new NumberCell { Value = 1L }));

        // GetDataLoadType maps a known DTO to its DataLoadType and any other object, here a
        // string, to Undefined.
        Assert.Equal((DataLoadType.CsvToCube, DataLoadType.Undefined), (DataLoadConverters.GetDataLoadType(new DataLoadCSVToCubeDTO()), DataLoadConverters.GetDataLoadType("x")));

        var mapping = new DataLoadMapping { DataFormCode = 4, MappingColumns = { new DataLoadMap { Source = new("a", "A"), Destination = new("b", "B") } } };
        // Clone copies the mapping columns deeply, so replacing a destination on the copy leaves
        // the original key b. DataFormCode is carried over.
        var copy = mapping.Clone();
        copy.MappingColumns[0].Destination = new("c", "C");
        Assert.Equal(("b", 4L), (mapping.MappingColumns[0].Destination.Key, copy.DataFormCode));

        var columns = new DataLoadTableColumnCollectionVO { new() { Name = "id" }, new() { Name = "qty" } };
        var json = JsonSerializer.Serialize(columns);
        // The column collection is written as a plain JSON array of name objects. Reading a JSON
        // object instead of an array throws JsonException.
        Assert.Equal("[{\"Name\":\"id\"},{\"Name\":\"qty\"}]", json);
        Assert.Equal("qty", JsonSerializer.Deserialize<DataLoadTableColumnCollectionVO>(json)[1].Name);
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize<DataLoadTableColumnCollectionVO>("{}"));
    }
}
