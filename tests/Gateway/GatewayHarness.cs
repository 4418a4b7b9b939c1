/*
 * Drives end-to-end gateway runs. Config loads the gateway settings and points them at a free
 * loopback port. Hub builds a local web app that serves the given tasks as JSON and records every
 * call it receives. Run starts that app, starts a real DataLoadGatewayClient against it, and waits
 * until a QueryReturn has arrived for each task. The received list is shared between the hub
 * callback and Run, and a TaskCompletionSource signals when the last return arrives.
 */
using System.Net;
using System.Net.Sockets;
using ClientGateway;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Newtonsoft.Json;

namespace MelveRo.Tests.Gateway;

/// <summary>
/// Runs the hub stand-in on a free loopback port, hands the gateway the given tasks and collects
/// what comes back until every task has its QueryReturn.
/// </summary>
internal static class GatewayHarness
{
    public static DataLoadGatewayConfig Config()
    {
        // The gateway's own appsettings.json, copied beside the tests, with the hub on a free port.
        var config = new DataLoadGatewayConfig();
        // Binds the "DataLoadGatewayConfig" section of appsettings.json onto the config object.
        new ConfigurationBuilder().AddJsonFile("appsettings.json").Build().GetSection("DataLoadGatewayConfig").Bind(config);
        // Port 0 lets the OS choose a free port, which LocalEndpoint then reports.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        config.Url = $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/gateway";
        // The listener is stopped so the hub can bind that port itself.
        listener.Stop();
        config.HealthFile = null;
        // Appends four data sources to those the settings file declares: SQL Server and Oracle on
        // loopback port 1 with 3-second timeouts, a Cosmos entry, and one whose type "FOO" names
        // no known kind.
        config.DataSources = config.DataSources.Concat(new[]
        {
            new DataLoadGatewayDataSource { DataSourceName = "SQLSERVER", DataSourceType = "SQLSERVER", StringConnection = "Server=127.0.0.1,1;Database=db;User Id=user;Password=password;Connect Timeout=3;Encrypt=false" },
            new DataLoadGatewayDataSource { DataSourceName = "ORACLE", DataSourceType = "ORACLE", StringConnection = "Data Source=127.0.0.1:1/db;User Id=user;Password=password;Connection Timeout=3" },
            new DataLoadGatewayDataSource { DataSourceName = "COSMOS", DataSourceType = "COSMOSDB", StringConnection = "AccountEndpoint=https://127.0.0.1:1/;AccountKey=" + Convert.ToBase64String(new byte[64]),
                Configuration = new Dictionary<string, string> { ["Database"] = "db", ["Container"] = "items" } },
            new DataLoadGatewayDataSource { DataSourceName = "UNKNOWN", DataSourceType = "FOO", StringConnection = "" },
        }).ToArray();
        return config;
    }

    public static WebApplication Hub(DataLoadGatewayConfig config, object[] tasks, List<(string Method, string Json)> received, TaskCompletionSource done)
    {
        // Tasks are serialized with Newtonsoft before they are handed to the hub, and the hub
        // calls the lambda once for each call it receives.
        return HubStandIn.Program.Build(config.Url, config.Key, config.Issuer, config.Audience,
            tasks.Select(task => JsonConvert.SerializeObject(task)).ToList(),
            (method, json) =>
            {
                // The lock guards the list that Run later reads and that every received call
                // appends to.
                lock (received)
                {
                    received.Add((method, json));
                    // Completion fires when the number of QueryReturn calls equals the number of
                    // tasks. TrySetResult does not throw on later returns. With zero tasks, the
                    // first call of any kind completes it.
                    if (received.Count(item => item.Method == "QueryReturn") == tasks.Length)
                        done.TrySetResult();
                }
            });
    }

    /// <summary>
    /// The client as the program joins it: its logger, the configuration and a HealthChecker.
    /// </summary>
    public static async Task<List<(string Method, DataLoadGatewayTaskDTO Task)>> Run(DataLoadGatewayConfig config, params object[] tasks)
    {
        // Overload that adds no extra endpoints to the hub.
        return await Run(config, app => { }, tasks);
    }

    /// <summary>
    /// The map callback lets a test add endpoints to the hub before it starts.
    /// </summary>
    public static async Task<List<(string Method, DataLoadGatewayTaskDTO Task)>> Run(DataLoadGatewayConfig config, Action<WebApplication> map, params object[] tasks)
    {
        var received = new List<(string Method, string Json)>();
        var done = new TaskCompletionSource();
        // await using disposes the hub when Run leaves, including when the wait throws.
        await using var hub = Hub(config, tasks, received, done);
        // Endpoints have to be mapped before StartAsync.
        map(hub);
        await hub.StartAsync();
        var client = new DataLoadGatewayClient(NullLogger<DataLoadGatewayClient>.Instance, config, new HealthChecker(config));
        await client.Start();
        // WaitAsync throws a TimeoutException if all returns have not arrived within 90 seconds.
        await done.Task.WaitAsync(TimeSpan.FromSeconds(90));
        await client.Stop();
        // "Connected" calls are dropped, and the rest are deserialized into task DTOs together
        // with the method name.
        return received.Where(item => item.Method != "Connected")
            .Select(item => (item.Method, JsonConvert.DeserializeObject<DataLoadGatewayTaskDTO>(item.Json))).ToList();
    }

    /// <summary>
    /// Each call gets a new GatewayTaskCode GUID. The anonymous object's property names become the
    /// JSON keys the gateway receives.
    /// </summary>
    public static object Task(string dataSourceName, string sqlCommand, bool isMetadata = false, int chunks = 0, bool sendCommand = false, string password = "gateway")
    {
        return new
        {
            GatewayTaskCode = Guid.NewGuid(),
            DataSourceName = dataSourceName,
            DataSourceUser = "gateway",
            DataSourcePassword = password,
            SQLCommand = sqlCommand,
            IsMetadata = isMetadata,
            Chunks = chunks,
            SendCommand = sendCommand,
        };
    }
}
