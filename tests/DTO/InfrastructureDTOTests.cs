/*
 * Checks the enum handling of ReportServerDataSourceDTO under Json.NET. Names are read regardless
 * of case and defined numbers are accepted, while any other name or number becomes Unknown. Values
 * are written by name.
 */
using MelveRo.Model.DTO.ReportDTO;
using Newtonsoft.Json;
using Xunit;

namespace MelveRo.Tests.DTO;

public class InfrastructureDTOTests
{
    [Fact]
    public void D33_TolerantEnumConverterReadsKnownValuesAndFallsBackToUnknown()
    {
        ReportServerDataSourceType Read(string json) => JsonConvert.DeserializeObject<ReportServerDataSourceDTO>("{\"DataSourceType\":" + json + "}").DataSourceType;

        Assert.Equal(ReportServerDataSourceType.SQL, Read("\"sql\""));
        Assert.Equal(ReportServerDataSourceType.Torvadex, Read("2"));
        Assert.Equal(ReportServerDataSourceType.Unknown, Read("\"Oracle\""));
        Assert.Equal(ReportServerDataSourceType.Unknown, Read("9"));
        // DataSourceTypeName gives a display name that differs from the enum name.
        Assert.Equal("MSSQL", new ReportServerDataSourceDTO { DataSourceType = ReportServerDataSourceType.SQL }.DataSourceTypeName);
        Assert.Contains("\"DataSourceType\":\"SQL\"", JsonConvert.SerializeObject(new ReportServerDataSourceDTO { DataSourceType = ReportServerDataSourceType.SQL }));
        // ToSSRSRequestDTO adds the given connection string plus fixed settings: overridden,
        // integrated credentials and enabled.
        var request = JsonConvert.SerializeObject(new ReportServerDataSourceCreateDTQ { Name = "Sales", Path = "/ds", DataSourceType = ReportServerDataSourceType.SQL }.ToSSRSRequestDTO("Server=db"));
        Assert.Equal("{\"Name\":\"Sales\",\"Path\":\"/ds\",\"DataSourceType\":\"SQL\",\"ConnectionString\":\"Server=db\",\"IsConnectionStringOverridden\":true,\"CredentialRetrieval\":\"integrated\",\"IsEnabled\":true}", request);
    }
}
