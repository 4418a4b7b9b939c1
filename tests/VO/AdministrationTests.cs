/*
 * Checks administration, configuration, metric and report value objects. It covers iCalendar text
 * with an HTML description, the CREATE TABLE script a dump table builds, the '#'/'$' text for
 * dimension shares, and enum-to-code mappings. It also covers parameter path and address checks,
 * choosing the best metric per type, formatted execution times and an XML hash. Each fact builds
 * its own objects.
 */
using Torvadex.Torvadex.VO;
using Torvadex.Torvadex.VO.Administration;
using Torvadex.Torvadex.VO.Configuration;
using Torvadex.Torvadex.VO.Metric;
using Torvadex.Torvadex.VO.Reports;
using Xunit;

namespace MelveRo.Tests.VO;

public class AdministrationTests
{
    [Fact]
    public void V48_CalendarSerializesEventsWithLinks()
    {
        var calendar = new CalendarVO();
        // The description holds a line break and a web address, which both the plain and the HTML
        // renderings handle.
        calendar.Tasks.Add(new CalendarTaskVO("Close month", "Agenda\nsee docs https://example.com/a end")
        {
            OrganizerName = "Ana",
            OrganizerEmail = "ana@example.com",
            StartDate = new DateTime(2026, 3, 1, 12, 0, 0, DateTimeKind.Utc),
            EndDate = new DateTime(2026, 3, 1, 13, 30, 0, DateTimeKind.Utc),
        });

        var text = calendar.SerializeICalendar();

        // The event times are written in UTC with a Z suffix. UID follows them, and only its
        // prefix is checked because its value is not fixed here.
        Assert.StartsWith("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nBEGIN:VEVENT\r\nDTSTART:20260301T120000Z\r\nDTEND:20260301T133000Z\r\nUID:", text);
        Assert.EndsWith("\r\nEND:VEVENT\r\nEND:VCALENDAR", text);
        // The line break in DESCRIPTION is escaped as a literal backslash-n, and the organizer is
        // written as CN plus a mailto value.
        Assert.Contains("\r\nSUMMARY:Close month\r\nDESCRIPTION:Agenda\\nsee docs https://example.com/a end\r\nORGANIZER;CN=Ana:mailto:ana@example.com\r\n", text);
        // The HTML version splits the description at line breaks into br tags and wraps each text
        // run in a font tag. The word just before the address becomes the anchor text.
        Assert.Contains("\r\nX-ALT-DESC;FMTTYPE=text/html:<font face='Calibri'>Agenda </font><br><font face='Calibri'>see </font><a href='https://example.com/a'><font face='Calibri'>docs</font></a><font face='Calibri'> end </font><br>\r\n", text);
    }

    [Fact]
    public void V49_DumpTableScriptTrimsTheLastComma()
    {
        // Each field script ends with a comma. The builder must drop the last field's comma before
        // the key text is appended.
        var fields = new List<DumpFieldVO> { new("id", 1, "id int,"), new("name", 2, "name varchar(20),") };
        var table = new DumpTableVO("product", null, fields, ", PRIMARY KEY (id)");

        // Replace normalises Environment.NewLine so the expected text holds on any platform.
        Assert.Equal("CREATE TABLE product (id int,\nname varchar(20)\n, PRIMARY KEY (id)\n)\nGO\n\n", table.GetCreateTable().Replace(Environment.NewLine, "\n"));
        // With no fields and a null key, the script still builds, with empty parentheses.
        Assert.Equal("CREATE TABLE empty ()\nGO\n\n", new DumpTableVO("empty", null, new List<DumpFieldVO>(), null).GetCreateTable().Replace(Environment.NewLine, "\n"));
    }

    [Fact]
    public void V50_DimensionSharesRoundTrip()
    {
        var shares = new List<DimensionShareVO>
        {
            new() { ApplicationMasterCode = 1, DimensionMasterCode = "acc", ApplicationSlaveCode = 2, DimensionSlaveCode = "account" },
            new() { ApplicationMasterCode = 1, DimensionMasterCode = "ent", ApplicationSlaveCode = 3, DimensionSlaveCode = "entity" },
        };

        var text = DimensionShareVO.Serialize(shares);
        var back = DimensionShareVO.Deserialize(text);

        // Each share is written as four '#'-separated fields, and shares are joined with '$'.
        Assert.Equal("1#acc#2#account$1#ent#3#entity", text);
        Assert.Equal((3, "entity"), (back[1].ApplicationSlaveCode, back[1].DimensionSlaveCode));
        // An empty string gives an empty list, not one blank share.
        Assert.Empty(DimensionShareVO.Deserialize(""));
        // A record with only two fields throws IndexOutOfRangeException.
        Assert.Throws<IndexOutOfRangeException>(() => DimensionShareVO.Deserialize("1#acc"));
    }

    [Fact]
    public void V51_EnumsMapToStoredCodes()
    {
        // FromCode is case-sensitive: lower-case "c" gives Unknown, not Consolidation.
        Assert.Equal(("C", ApplicationType.Consolidation, ApplicationType.Unknown), (ApplicationVO.ApplicationTypeToCode(ApplicationType.Consolidation), ApplicationVO.ApplicationTypeFromName("Consolidation"), ApplicationVO.ApplicationTypeFromCode("c")));
        // BPM is stored as "B", and "W" reads back as Workflow.
        Assert.Equal(("B", ApplicationWorkflowType.Workflow), (ApplicationVO.ApplicationWorkflowTypeToCode(ApplicationWorkflowType.BPM), ApplicationVO.ApplicationWorkflowTypeFromCode("W")));
        // The unknown code "X" falls back to TransferOut.
        Assert.Equal(("T", TransferEmployeeActionType.Reject, TransferEmployeeActionType.TransferOut), (TransferEmployeeVO.ActionTypeToCode(TransferEmployeeActionType.Transfer), TransferEmployeeVO.ActionTypeFromCode("R"), TransferEmployeeVO.ActionTypeFromCode("X")));
        Assert.Equal(("A", TransferEmployeeStatusType.Canceled), (TransferEmployeeVO.StatusTypeToCode(TransferEmployeeStatusType.Aproved), TransferEmployeeVO.StatusTypeFromCode("C")));
        // ParentId is stored as "@ParentID", while Attribute gets only the "@" prefix.
        Assert.Equal(("@ParentID", "@", "Parent code"), (DimensionLoadVO.GetDimensionLoadColumnTypeCode(DimensionLoadColumnType.ParentId), DimensionLoadVO.GetDimensionLoadColumnTypeCode(DimensionLoadColumnType.Attribute), DimensionLoadVO.GetDimensionLoadColumnTypeDescription(DimensionLoadColumnType.ParentId)));
    }

    [Fact]
    public void V52_ParameterAndConfigurationChecks()
    {
        // For ExcelLoadPath, a path without a trailing backslash is invalid.
        var loadPath = ParameterVO.GlobalParameters.ExcelLoadPath.ToString();
        Assert.True(new ParameterVO(loadPath, "C:\\Load").IsInvalidDirectoryPath());
        Assert.False(new ParameterVO(loadPath, "C:\\Load\\").IsInvalidDirectoryPath());
        // The same value under another parameter name is not flagged.
        Assert.False(new ParameterVO("SmtpServer", "C:\\Load").IsInvalidDirectoryPath());
        var url = ParameterVO.GlobalParameters.ReportServicesURLString.ToString();
        // The report services address needs a trailing slash. An empty value is not flagged.
        Assert.True(new ParameterVO(url, "http://reports").IsInvalidWebAddress());
        Assert.False(new ParameterVO(url, "http://reports/").IsInvalidWebAddress());
        Assert.False(new ParameterVO(url, "").IsInvalidWebAddress());

        // An unknown code such as "Themes" falls back to HomePage.
        Assert.Equal((ConfigurationType.Theme, ConfigurationType.HomePage), (new ConfigurationVO().GetTypeFromCode("Theme"), new ConfigurationVO().GetTypeFromCode("Themes")));
        // ShowText maps the code "Culture" to "Language" and "HomePage" to "Home page".
        Assert.Equal(("Language", "Home page"), (new ConfigurationVO { Code = "Culture" }.ShowText, new ConfigurationVO { Code = "HomePage" }.ShowText));
        // A page code without a resource gives an empty name.
        Assert.Equal(("Home", ""), (new ConfigurationPageVO { Code = "Home" }.GetPageResourceName(), new ConfigurationPageVO { Code = "Other" }.GetPageResourceName()));
    }

    [Fact]
    public void V53_BestMetricIsFastestOrLargest()
    {
        var start = new DateTime(2026, 3, 1, 10, 0, 0);
        // Each metric gets a FormSaving item lasting the given number of seconds and an
        // ApplicationCycles item holding the given number of objects.
        MetricVO Metric(int seconds, int objects)
        {
            var metric = new MetricVO(12, "1.0", start);
            metric.AddMetric(new MetricItemVO(MetricType.FormSaving, start) { EndDate = start.AddSeconds(seconds) });
            var cycle = new MetricItemVO(MetricType.ApplicationCycles, start);
            for (var i = 0; i < objects; i++)
                cycle.AddObject(new MetricObjectVO(i, start, start));
            metric.AddMetric(cycle);
            return metric;
        }
        var slowLarge = Metric(9, 3);
        var fast = Metric(2, 1);
        var noItems = new MetricVO(12, "1.0", start);
        var metrics = new MetricCollectionVO { MetricList = new List<MetricVO> { noItems, slowLarge, fast } };

        // For FormSaving, the shortest duration wins: 2 seconds beats 9. The metric with no items
        // does not stop the search.
        Assert.Same(fast, metrics.GetBestMetric(MetricType.FormSaving));
        // For ApplicationCycles, the most objects wins: 3 beats 1.
        Assert.Same(slowLarge, metrics.GetBestMetric(MetricType.ApplicationCycles));
        // No metric holds a CubePublish item, so the result is null.
        Assert.Null(metrics.GetBestMetric(MetricType.CubePublish));
    }

    [Fact]
    public void V54_ExecutionTimesAndXmlHash()
    {
        var start = new DateTime(2026, 3, 1, 10, 0, 0);
        // 90 seconds formats as "00:01:30", and a missing end gives an empty string.
        Assert.Equal("00:01:30", new FormExecutionVO { ExecutionStart = start, ExecutionEnd = start.AddSeconds(90) }.GetExecutionTimeFormated());
        Assert.Equal("", new FormExecutionVO { ExecutionStart = start }.GetExecutionTimeFormated());
        Assert.Equal("00:00:05", new FormulaExecutionVO { ExecutionStart = start, ExecutionEnd = start.AddSeconds(5) }.GetExecutionTimeFormated());
        Assert.Equal("01:00:00", new ReportExecutionVO { ExecutionStart = start, ExecutionEnd = start.AddHours(1) }.GetExecutionTimeFormated());
        // Data-link executions print the full TimeSpan with its fractional part, so 1250 ms
        // becomes "00:00:01.2500000".
        Assert.Equal("00:00:01.2500000", new DataLinkExecutionVO { ExecutionStart = start, ExecutionEnd = start.AddMilliseconds(1250) }.GetExecutionTimeFormated());

        var xml = new XMLVO();
        xml.setCode(5);
        xml.setCreatedDate(start.AddMilliseconds(7));
        // The hash is the code, a dash, then the created date with milliseconds after a colon; 7
        // ms appears as ":007".
        Assert.Equal("5-2026-03-01 10:00:00:007", xml.GetHash());
    }
}
