/*
 * Runs the gateway end to end against a test hub. Each test hands the hub a list of tasks, the
 * gateway client runs them against the configured datasources or REST endpoints, and the test
 * inspects the method name and task that each answer comes back with. Run, Config, Task and Hub
 * come from the static GatewayHarness import. RunProgram instead boots the real program host from
 * environment variables, so startup, the log file and the health file can be checked too. Table
 * turns a task's SQLReturn back into a DataTable, so column types and row values can be compared
 * directly.
 */
using System.Data;
using System.Text;
using System.Text.Json;
using ClientGateway;
using MelveRo.Model.DTO.JsonConverters;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json.Linq;
using Xunit;
using static MelveRo.Tests.Gateway.GatewayHarness;

namespace MelveRo.Tests.Gateway;

public class GatewayTests
{
    /// <summary>
    /// Deserializes SQLReturn with the options built by the ClientGateway(false) extension, so
    /// column types come back as the gateway wrote them. Use it only on results whose SQLReturn
    /// holds a serialized table, not on ACK, row counts or error text.
    /// </summary>
    private static DataTable Table(DataLoadGatewayTaskDTO task)
    {
        return System.Text.Json.JsonSerializer.Deserialize<DataTable>(task.SQLReturn, new JsonSerializerOptions().ClientGateway(false));
    }

    /// <summary>
    /// Starts the program's host with the environment overriding appsettings.json, runs the
    /// tasks, stops it and returns what the hub received and what the log file holds.
    /// </summary>
    private static async Task<(List<(string Method, string Json)> Received, string Log)> RunProgram(Dictionary<string, string> environment, params object[] tasks)
    {
        // Config supplies the hub URL the program must dial. The log is a fresh temp file, so the
        // text returned at the end holds only this run's entries.
        var config = Config();
        var log = Path.GetTempFileName();
        // Double underscores map to nested keys such as DataLoadGatewayConfig:Url in .NET
        // configuration, so these variables override the same settings in appsettings.json.
        environment["DataLoadGatewayConfig__Url"] = config.Url;
        environment["DataLoadGatewayConfig__LogFile"] = log;
        // TryAdd keeps a health file path the caller supplied, as G14 does; otherwise a throwaway
        // temp file is used.
        environment.TryAdd("DataLoadGatewayConfig__HealthFile", Path.GetTempFileName());
        // These variables are process-wide, so the finally block removes every key set here even
        // when the run throws or times out.
        foreach (var item in environment)
            Environment.SetEnvironmentVariable(item.Key, item.Value);
        try
        {
            var received = new List<(string Method, string Json)>();
            // done is handed to the hub helper, which completes it. WaitAsync below turns a run
            // that never completes into a TimeoutException after 60 seconds instead of a hang.
            var done = new TaskCompletionSource();
            await using var hub = Hub(config, tasks, received, done);
            // The hub is started before the host, so it is already up when the gateway first
            // connects.
            await hub.StartAsync();
            // Empty arguments leave all configuration to appsettings.json and the environment
            // variables set above.
            using var host = Program.CreateHostBuilder(Array.Empty<string>()).Build();
            await host.StartAsync();
            await done.Task.WaitAsync(TimeSpan.FromSeconds(60));
            // The host is stopped first, and then CloseAndFlush on the static Serilog logger
            // pushes buffered entries into the file; reading the log before this could miss the
            // last lines.
            await host.StopAsync();
            Serilog.Log.CloseAndFlush();
            return (received, File.ReadAllText(log));
        }
        finally
        {
            // Setting a variable to null removes it from the process environment.
            foreach (var item in environment)
                Environment.SetEnvironmentVariable(item.Key, null);
        }
    }

    /// <summary>
    /// The first message the hub sees is Connected, carrying the gateway name and protocol version
    /// text. The log must record both the connection and a serialized result.
    /// </summary>
    [Fact]
    public async Task G1_ProgramStartsFromSettingsConnectsWithTokenAndLogs()
    {
        var (received, log) = await RunProgram(new Dictionary<string, string>(), Task("POSTGRES", "ACK"));

        Assert.Equal("Connected", received[0].Method);
        Assert.Equal("local-gateway ProtocolVersion 250224.1938", received[0].Json);
        Assert.Contains("Connection started!", log);
        Assert.Contains("Result serialized with success!", log);
    }

    /// <summary>
    /// A single ACK task is answered with one QueryReturn whose status is OK and whose SQLReturn
    /// echoes ACK.
    /// </summary>
    [Fact]
    public async Task G2_AckIsAnsweredOk()
    {
        var result = Assert.Single(await Run(Config(), Task("POSTGRES", "ACK")));

        Assert.Equal(("QueryReturn", "OK", "ACK"), (result.Method, result.Task.Status, result.Task.SQLReturn));
    }

    /// <summary>
    /// Answers arrive in task order, one per task. Postgres keeps typed columns (created arrives as
    /// DateOnly), returns all five rows and turns a SQL null into DBNull. The last two datasources
    /// answer ERROR, and the driver's exception type name appears in SQLReturn.
    /// </summary>
    [Fact]
    public async Task G3_QueriesReturnWholeTablesWithColumnMetadata()
    {
        var results = await Run(Config(),
            Task("POSTGRES", "SELECT id, name, price, created FROM product ORDER BY id"),
            Task("MARIADB", "SELECT id, name, price FROM product ORDER BY id"),
            Task("ODBC", "SELECT name FROM product WHERE id = 3"),
            Task("SQLSERVER", "SELECT 1"),
            Task("ORACLE", "SELECT 1 FROM dual"));

        var postgres = Table(results[0].Task);
        Assert.Equal("OK", results[0].Task.Status);
        Assert.Equal(new[] { typeof(int), typeof(string), typeof(decimal), typeof(DateOnly) }, postgres.Columns.Cast<DataColumn>().Select(column => column.DataType));
        Assert.Equal(5, postgres.Rows.Count);
        // Row index 1 is id 2 because of ORDER BY id.
        Assert.Equal(new object[] { 2, "ink", 2.25m, new DateOnly(2026, 1, 2) }, postgres.Rows[1].ItemArray);
        Assert.Equal(DBNull.Value, postgres.Rows[4]["name"]);

        var mariaDb = Table(results[1].Task);
        Assert.Equal(typeof(decimal), mariaDb.Columns["price"].DataType);
        // Decimal equality ignores scale, so 0.10m matches a stored 0.1 as well; this checks the
        // value and the decimal type, not the digits.
        Assert.Equal(0.10m, mariaDb.Rows[3]["price"]);
        Assert.Equal("paper", Table(results[2].Task).Rows[0][0]);

        // Skip(3) covers the SQLSERVER and ORACLE tasks.
        Assert.All(results.Skip(3), result => Assert.Equal("ERROR", result.Task.Status));
        Assert.Contains("SqlException", results[3].Task.SQLReturn);
        Assert.Contains("OracleException", results[4].Task.SQLReturn);
    }

    /// <summary>
    /// A metadata task answers with a preview only. Chunks 2 limits it to the first two rows, ids 1
    /// and 2, and the bigint cast arrives as long.
    /// </summary>
    [Fact]
    public async Task G4_MetadataPreviewTypesColumnsByDatabaseNameAndStopsAtChunks()
    {
        var config = Config();
        var result = Assert.Single(await Run(config, Task("POSTGRES", "SELECT CAST(id AS bigint) AS id, name FROM product ORDER BY id", isMetadata: true, chunks: 2)));

        var table = Table(result.Task);
        Assert.True(result.Task.IsMetadata);
        Assert.Equal(new[] { typeof(long), typeof(string) }, table.Columns.Cast<DataColumn>().Select(column => column.DataType));
        Assert.Equal(new object[] { 1L, 2L }, table.Rows.Cast<DataRow>().Select(row => row["id"]));
    }

    /// <summary>
    /// Chunk size 2 over five ids gives three Chunks messages holding 1,2 then 3,4 then 5, followed
    /// by a QueryReturn with status OK and an empty table. Only the first chunk is flagged
    /// IsMetadata.
    /// </summary>
    [Fact]
    public async Task G5_ChunkedLoadSendsEveryNRowsThenTheReturn()
    {
        var results = await Run(Config(), Task("POSTGRES", "SELECT id FROM product ORDER BY id", chunks: 2));

        Assert.Equal(new[] { "Chunks", "Chunks", "Chunks", "QueryReturn" }, results.Select(result => result.Method));
        Assert.Equal(new[] { true, false, false }, results.Take(3).Select(result => result.Task.IsMetadata));
        Assert.Equal(new[] { "1,2", "3,4", "5" }, results.Take(3).Select(result => string.Join(",", Table(result.Task).Rows.Cast<DataRow>().Select(row => row[0]))));
        Assert.Equal("OK", results[3].Task.Status);
        Assert.Empty(Table(results[3].Task).Rows);
    }

    /// <summary>
    /// SQLCommand may be a JSON envelope. Command, IsMetadata and Chunks are lifted into the task,
    /// with the strings "true" and "1" read as bool and int. Ids above 2 are 3, 4 and 5, yet the
    /// single answer holds only the first row.
    /// </summary>
    [Fact]
    public async Task G6_CommandEnvelopeIsUnpacked()
    {
        var results = await Run(Config(), Task("POSTGRES", "{\"Command\":\"SELECT id FROM product WHERE id > 2 ORDER BY id\",\"IsMetadata\":\"true\",\"Chunks\":\"1\"}"));

        var result = Assert.Single(results);
        Assert.Equal("SELECT id FROM product WHERE id > 2 ORDER BY id", result.Task.SQLCommand);
        Assert.Equal((true, 1), (result.Task.IsMetadata, result.Task.Chunks));
        Assert.Equal("3", Assert.Single(Table(result.Task).Rows.Cast<DataRow>())[0]);
    }

    /// <summary>
    /// With sendCommand the statement runs as a non-query. SQLReturn is the affected row count as
    /// text: 3 for ids 1 to 3.
    /// </summary>
    [Fact]
    public async Task G7_SendCommandReturnsRowsAffected()
    {
        var result = Assert.Single(await Run(Config(), Task("POSTGRES", "UPDATE product SET price = price WHERE id <= 3", sendCommand: true)));

        Assert.Equal(("OK", "3"), (result.Task.Status, result.Task.SQLReturn));
    }

    /// <summary>
    /// A password given in the task replaces the connection string's, so "wrong" is rejected for
    /// user gateway. The second task passes no password, connects, and reports a user starting with
    /// gateway@.
    /// </summary>
    [Fact]
    public async Task G8_TaskCredentialsReplaceThoseOfTheConnectionString()
    {
        var results = await Run(Config(), Task("POSTGRES", "SELECT current_user", password: "wrong"), Task("MARIADB", "SELECT current_user()"));

        Assert.Equal("ERROR", results[0].Task.Status);
        Assert.Contains("password authentication failed for user \"gateway\"", results[0].Task.SQLReturn);
        Assert.StartsWith("gateway@", (string)Table(results[1].Task).Rows[0][0]);
    }

    /// <summary>
    /// For REST, SQLCommand carries the request as JSON, and SQLReturn wraps the outcome as
    /// StatusCode and ResponseBody. Lower-case post and basic are accepted. Basic auth sends the
    /// Base64 of user:password. The header text's "charset: iso-8859-1" reaches the server as
    /// "charset=iso-8859-1".
    /// </summary>
    [Fact]
    public async Task G9_RestCallWithBasicAuthAndHeaderText()
    {
        var config = Config();
        var rest = new
        {
            Url = config.Url.Replace("/gateway", "/rest/echo"),
            RequestMethod = "post",
            AuthenticateType = "basic",
            UserName = "api",
            Password = "secret",
            Header = "Content-Type: text/plain; charset: iso-8859-1; X-Source: gateway",
            Body = "café",
        };
        // The anonymous object is serialized with Newtonsoft, so the property names above are the
        // JSON keys the gateway reads.
        var result = Assert.Single(await Run(config, Task("REST", Newtonsoft.Json.JsonConvert.SerializeObject(rest))));

        var answer = JObject.Parse(result.Task.SQLReturn);
        Assert.Equal("OK", (string)answer["StatusCode"]);
        var echo = JObject.Parse((string)answer["ResponseBody"]);
        Assert.Equal("POST", (string)echo["method"]);
        Assert.Equal("Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("api:secret")), (string)echo["authorization"]);
        Assert.Equal("text/plain; charset=iso-8859-1", (string)echo["contentType"]);
    }

    /// <summary>
    /// OAuth trace: the authorize endpoint's redirect_uri carries code=grant42, which fills
    /// {{oAuthGrantCode}} in the token request body. The token endpoint then answers token-grant42,
    /// and that token fills {{oAuthAccessToken}} in both the header and the body of the final call.
    /// </summary>
    [Fact]
    public async Task G10_RestCallWithOAuthReplacesTheAccessToken()
    {
        var config = Config();
        var root = config.Url.Replace("/gateway", "");
        var rest = new
        {
            Url = root + "/rest/echo",
            RequestMethod = "POST",
            AuthenticateType = "OAUTH",
            Header = "Authorization: Bearer {{oAuthAccessToken}}",
            Body = "{\"token\":\"{{oAuthAccessToken}}\"}",
            oAuthAuthEndpoint = root + "/oauth/authorize",
            oAuthAuthRequestMethod = "GET",
            oAuthTokenEndpoint = root + "/oauth/token",
            oAuthTokenRequestMethod = "POST",
            oAuthTokenRequestBody = "{\"code\":\"{{oAuthGrantCode}}\"}",
        };
        // This Run overload maps extra endpoints onto the test server before the gateway calls
        // them.
        var result = Assert.Single(await Run(config, app =>
        {
            app.MapGet("/oauth/authorize", () => Results.Json(new { redirect_uri = "http://127.0.0.1/callback?state=1&code=grant42" }));
            app.MapPost("/oauth/token", async (HttpRequest request) =>
                Results.Json(new { access_token = "token-" + JObject.Parse(await new StreamReader(request.Body).ReadToEndAsync())["code"] }));
        }, Task("REST", Newtonsoft.Json.JsonConvert.SerializeObject(rest))));

        var echo = JObject.Parse((string)JObject.Parse(result.Task.SQLReturn)["ResponseBody"]);
        Assert.Equal("Bearer token-grant42", (string)echo["authorization"]);
        Assert.Equal("{\"token\":\"token-grant42\"}", (string)echo["body"]);
    }

    [Fact]
    public async Task G11_CosmosDbUnreachableComesBackAsError()
    {
        var result = Assert.Single(await Run(Config(), Task("COSMOS", "SELECT * FROM c")));

        Assert.Equal("ERROR", result.Task.Status);
        Assert.Contains("127.0.0.1", result.Task.SQLReturn);
    }

    /// <summary>
    /// Each failure still produces an answer. An unknown datasource name answers OK with a
    /// not-found message. The UNKNOWN datasource's type FOO answers ERROR. A SQL error passes the
    /// database's message through.
    /// </summary>
    [Fact]
    public async Task G12_ErrorsAlwaysAnswerTheHub()
    {
        var results = await Run(Config(), Task("NOPE", "SELECT 1"), Task("UNKNOWN", "SELECT 1"), Task("POSTGRES", "SELECT * FROM missing_table"));

        Assert.Equal(("OK", "Datasource Name 'NOPE' not found!"), (results[0].Task.Status, results[0].Task.SQLReturn));
        Assert.Equal("ERROR", results[1].Task.Status);
        Assert.Contains("Datasource Type 'FOO' not found!", results[1].Task.SQLReturn);
        Assert.Equal("ERROR", results[2].Task.Status);
        Assert.Contains("relation \"missing_table\" does not exist", results[2].Task.SQLReturn);
    }

    [Fact]
    public async Task G13_PasswordsNeverReachTheLog()
    {
        // The REST password contains a quote and an exclamation mark, so it is escaped inside the
        // serialized command; the log check below covers that form too.
        var rest = new { Url = "http://127.0.0.1:1/", RequestMethod = "GET", AuthenticateType = "BASIC", UserName = "api", Password = "pw-never-logged\"!", oAuthTokenRequestPassword = "pw-never-logged" };
        var (received, log) = await RunProgram(new Dictionary<string, string>(), Task("POSTGRES", "ACK", password: "pw-never-logged"), Task("POSTGRES", "SELECT * FROM missing_table", password: "pw-never-logged"), Task("REST", Newtonsoft.Json.JsonConvert.SerializeObject(rest)));

        // The password still reaches the hub in the message at index 1. In the log, both SQL tasks
        // show DataSourcePassword blanked, and no password text appears anywhere.
        Assert.Contains("pw-never-logged", received[1].Json);
        Assert.Contains("\"DataSourcePassword\":\"\",\"SQLCommand\":\"ACK\"", log);
        Assert.Contains("\"DataSourcePassword\":\"\",\"SQLCommand\":\"SELECT * FROM missing_table\"", log);
        Assert.DoesNotContain("pw-never-logged", log);
    }

    [Fact]
    public async Task G14_HealthFileGetsATimestampOnStart()
    {
        // The path is new for each run, so the single line read back must have been written by
        // this start.
        var health = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
        await RunProgram(new Dictionary<string, string> { ["DataLoadGatewayConfig__HealthFile"] = health }, Task("POSTGRES", "ACK"));

        var line = Assert.Single(File.ReadAllLines(health));
        // The line must parse in the current culture as a local time no more than one minute old.
        Assert.InRange(DateTime.Now - DateTime.Parse(line), TimeSpan.Zero, TimeSpan.FromMinutes(1));
    }

    /// <summary>
    /// Retry delay by previous retry count: 0 to 9 waits 5 seconds, 10 to 99 waits 1 minute, and
    /// 100 waits 10 minutes. Counts 9 and 10, and 99 and 100, pin both sides of each boundary.
    /// </summary>
    [Fact]
    public void G15_RetryPolicyWaitsLongerAsTriesGrow()
    {
        var policy = new RetryPolicy(NullLogger<DataLoadGatewayClient>.Instance);

        Assert.Equal(
            new TimeSpan?[] { TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5), TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(10) },
            new long[] { 0, 9, 10, 99, 100 }.Select(count => policy.NextRetryDelay(new RetryContext { PreviousRetryCount = count, RetryReason = new Exception() })));
    }
}
