/*
 * Exercises the ETL object model in one test. A flat-file source is connected to a memory
 * destination, and a job runs over the package. Rows then move from an item's input to its output,
 * and the source's properties are checked after serialization.
 */
using Torvadex.Torvadex.VO.ETL;
using Xunit;

namespace MelveRo.Tests.VO;

public class EtlTests
{
    [Fact]
    public void V45_PackageConnectsAndJobMovesRows()
    {
        var package = new PackageVO();
        var source = new PackageItemSourceFlatFileVO { FileName = "sales.csv", ColumnsType = new List<PackageTableColumnType> { PackageTableColumnType.Text, PackageTableColumnType.Integer } };
        var destination = new PackageItemDestinationMemoryVO();
        package.Items.Add(source);
        package.Items.Add(destination);

        var connection = package.Items.Connect(source, destination);
        Assert.NotNull(connection);
        // A second connection from the same source is expected to return null.
        Assert.Null(package.Items.Connect(source, new PackageItemDestinationMemoryVO()));
        // The connection counts as a package item, making three.
        Assert.Equal((3, (PackageItemVO)source), (package.Items.Count, destination.IncomingItem));
        Assert.Same(source, Assert.Single(package.Inputs));
        Assert.Same(destination, Assert.Single(package.Outputs));

        var job = new JobPackageVO(package);
        job.Start();
        var jobItem = new JobPackageItemVO(job, destination);
        Assert.False(jobItem.HasAllData());
        var sourceOutput = job.Items.GetOutput(source);
        sourceOutput.Start();
        sourceOutput.Finish();
        // The destination has all its data only after the source's output has started and
        // finished.
        Assert.True(jobItem.HasAllData());
        job.Finish();
        // Starting after Finish leaves the job Finished.
        job.Start();
        Assert.Equal(JobPackageStateType.Finished, job.State);

        var first = jobItem.Input.Rows.Create();
        var second = jobItem.Input.Rows.Create();
        jobItem.Input.Rows.Create();
        // Of three input rows, the first two move in order to the output and one stays behind.
        // Both sides share one column collection.
        jobItem.MoveDataInternally(2);
        Assert.Equal(new[] { first, second }, jobItem.Output.Rows);
        Assert.Single(jobItem.Input.Rows);
        Assert.Same(jobItem.Input.Columns, jobItem.Output.Columns);

        var copy = new PackageItemPropertyCollectionVO(source.Properties.Serialize());
        Assert.Equal("sales.csv", copy.Get<string>("FileName"));
        Assert.Equal(new[] { PackageTableColumnType.Text, PackageTableColumnType.Integer }, copy.GetList<PackageTableColumnType>("ColumnsType"));
        // Format and the header flag were never set, so these are their defaults. The missing key
        // falls back to the given 7.
        Assert.Equal((PackageItemSourceFlatFileFormatType.Delimited, true), ((PackageItemSourceFlatFileFormatType)copy.Get<int>("Format"), copy.Get<bool>("ColumnsNamesInTheFirstDataRow")));
        Assert.Equal(7, copy.Get("Missing", 7));
    }
}
