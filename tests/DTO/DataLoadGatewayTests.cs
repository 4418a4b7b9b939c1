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
    public void D14_RestSettingsAreNormalised()
    {
        var rest = new DataLoadRestDTO { RequestMethod = "get", AuthenticateType = "basic", Header = "Content-Type: text/plain; CHARSET: utf-16; X-Id: 7; Referer: http://host:80" };

        rest.FixData();

        Assert.Equal(("GET", "BASIC", "text/plain", Encoding.Unicode), (rest.RequestMethod, rest.AuthenticateType, rest.HeaderContentType, rest.HeaderCharset));
        Assert.Equal(new Dictionary<string, string> { ["X-Id"] = "7" }, rest.HeaderDictionary);
        Assert.Equal(("application/json", Encoding.UTF8), (rest.OAuthTokenRequestHeaderContentType, rest.OAuthTokenRequestHeaderCharset));
        Assert.Empty(rest.OAuthAuthRequestHeaderDictionary);
    }

    [Fact]
    public void D15_GatewayJsonCarriesColumnTypes()
    {
        var table = new DataTable();
        table.Columns.Add("id", typeof(int));
        table.Columns.Add("price", typeof(decimal));
        table.Rows.Add(1, 2.5m);
        table.Rows.Add(2, DBNull.Value);

        var typed = JsonSerializer.Serialize(table, new JsonSerializerOptions().ClientGateway(false));
        var back = JsonSerializer.Deserialize<DataTable>(typed, new JsonSerializerOptions().ClientGateway(false));
        var asText = JsonSerializer.Serialize(table, new JsonSerializerOptions().ClientGateway(true));

        Assert.Equal("{\"Columns\":[{\"Name\":\"id\",\"DataType\":\"System.Int32\"},{\"Name\":\"price\",\"DataType\":\"System.Decimal\"}],\"Rows\":[[1,2.5],[2,null]]}", typed);
        Assert.Equal((typeof(decimal), 2.5m, DBNull.Value), (back.Columns[1].DataType, back.Rows[0][1], back.Rows[1][1]));
        Assert.Equal("{\"Columns\":[{\"Name\":\"id\",\"DataType\":\"System.String\"},{\"Name\":\"price\",\"DataType\":\"System.String\"}],\"Rows\":[[\"1\",\"2.5\"],[\"2\",null]]}", asText);
    }

    [Fact]
    public void D16_GatewayGroupsAndSources()
    {
        var code = Guid.Parse("6f1c9a2e-0000-4000-8000-00000000abcd");
        var task = new DataLoadGatewayTaskDTO { GatewayCode = code };

        Assert.Equal("acme_6F1C9A2E-0000-4000-8000-00000000ABCD", task.GetGroupName("acme"));
        Assert.Equal("_" + new DataLoadGatewayVO { Code = code }.CodeUpper, DataLoadGatewayTaskDTO.GetGroupName(null, code.ToString()));
        Assert.True(task.Valid());
        task.ExecutedDate = DateTime.UtcNow;
        Assert.False(task.Valid());

        var source = new DataLoadGatewaySourceVO { Code = Guid.NewGuid(), Name = "POSTGRES", User = "gateway", Password = "x", Timeout = 30 };
        Assert.True(source.IsEqual(new DataLoadGatewaySourceVO { Name = "POSTGRES", User = "gateway", Password = "x", Timeout = 30 }));
        Assert.False(source.IsEqual(new DataLoadGatewaySourceVO { Name = "POSTGRES", User = "gateway", Password = "x", Timeout = 60 }));
    }
}
