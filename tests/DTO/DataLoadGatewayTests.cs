/*
 * Checks client-gateway data-load objects. It covers how FixData splits a REST header string into
 * charset, content type and extra headers, and how the ClientGateway JSON options write a
 * DataTable with every column as text. It also covers how a gateway task builds group names and
 * reports validity, and how gateway sources compare. Each test builds its own input inline and
 * asserts only on the resulting state.
 */
using System.Data;
using System.Text;
using System.Text.Json;
using MelveRo.Model.DTO.DataLoadDTO;
using MelveRo.Model.DTO.JsonConverters;
using Xunit;

namespace MelveRo.Tests.DTO;

public class DataLoadGatewayTests
{
    [Fact]
    public void D14_RestHeaderTextRules()
    {
        var rest = new DataLoadRestDTO { Header = "CHARSET: utf-16; X-Id: 7; Referer: http://host:80" };

        // FixData must run before the Header properties are read. The test expects the CHARSET
        // entry to become Encoding.Unicode and the content type to fall back to JSON. Only X-Id
        // reaches HeaderDictionary, so the Referer entry is left out. The OAuth token settings
        // stay at JSON and UTF-8, with no auth headers.
        rest.FixData();

        Assert.Equal((Encoding.Unicode, "application/json"), (rest.HeaderCharset, rest.HeaderContentType));
        Assert.Equal(new Dictionary<string, string> { ["X-Id"] = "7" }, rest.HeaderDictionary);
        Assert.Equal(("application/json", Encoding.UTF8), (rest.OAuthTokenRequestHeaderContentType, rest.OAuthTokenRequestHeaderCharset));
        Assert.Empty(rest.OAuthAuthRequestHeaderDictionary);
    }

    [Fact]
    public void D15_ForcedStringColumns()
    {
        var table = new DataTable();
        table.Columns.Add("id", typeof(int));
        table.Columns.Add("price", typeof(decimal));
        table.Rows.Add(1, 2.5m);
        table.Rows.Add(2, DBNull.Value);

        // With true passed to ClientGateway, the writer declares each column as System.String and
        // writes each value as text, so 2.5m becomes "2.5". DBNull is written as null and read
        // back as DBNull.
        var asText = JsonSerializer.Serialize(table, new JsonSerializerOptions().ClientGateway(true));
        var back = JsonSerializer.Deserialize<DataTable>(asText, new JsonSerializerOptions().ClientGateway(true));

        Assert.Equal("{\"Columns\":[{\"Name\":\"id\",\"DataType\":\"System.String\"},{\"Name\":\"price\",\"DataType\":\"System.String\"}],\"Rows\":[[\"1\",\"2.5\"],[\"2\",null]]}", asText);
        Assert.Equal((typeof(string), "2.5", DBNull.Value), (back.Columns[1].DataType, back.Rows[0][1], back.Rows[1][1]));
    }

    [Fact]
    public void D16_GatewayGroupsAndSources()
    {
        var code = Guid.Parse("6f1c9a2e-0000-4000-8000-00000000abcd");
        var task = new DataLoadGatewayTaskDTO { GatewayCode = code };

        // The group name is the given prefix, an underscore and the gateway code in upper case.
        // The static overload with a null prefix still keeps the leading underscore.
        Assert.Equal("acme_6F1C9A2E-0000-4000-8000-00000000ABCD", task.GetGroupName("acme"));
        Assert.Equal("_" + new DataLoadGatewayVO { Code = code }.CodeUpper, DataLoadGatewayTaskDTO.GetGroupName(null, code.ToString()));
        Assert.True(task.Valid());
        // Setting ExecutedDate makes Valid return false, so a task that has run is reported
        // invalid.
        task.ExecutedDate = DateTime.UtcNow;
        Assert.False(task.Valid());

        var source = new DataLoadGatewaySourceVO { Code = Guid.NewGuid(), Name = "POSTGRES", User = "gateway", Password = "x", Timeout = 30 };
        // IsEqual ignores Code, since these two sources differ in Code yet compare equal. A
        // different Timeout makes them unequal.
        Assert.True(source.IsEqual(new DataLoadGatewaySourceVO { Name = "POSTGRES", User = "gateway", Password = "x", Timeout = 30 }));
        Assert.False(source.IsEqual(new DataLoadGatewaySourceVO { Name = "POSTGRES", User = "gateway", Password = "x", Timeout = 60 }));
    }
}
