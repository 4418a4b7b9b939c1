// Stand-in for the absent control server's SignalR hub, for local runs and tests only.
// The real server commands its gateways; this one only hands a gateway, when it connects, each
// task of a JSON file (an array of DataLoadGatewayTaskDTO objects) as `ExecuteQuery`, and prints
// every `Chunks` and `QueryReturn` the gateway sends back. It speaks MessagePack, accepts only a
// JWT signed with the gateway's Key, Issuer and Audience, and lifts the 32 KB message limit.
// /rest/echo is a local REST source for DATALOADREST tasks.
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.Authentication.JwtBearer;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.SignalR;
using Microsoft.IdentityModel.Tokens;

namespace HubStandIn;

public static class Program
{
    /// <summary>
    /// dotnet run --project stubs/HubStandIn -- tasks.json
    /// Url, Key, Issuer and Audience are read from the gateway's own settings
    /// (ClientGateway/appsettings.json and DataLoadGatewayConfig__* environment variables).
    /// </summary>
    public static void Main(string[] args)
    {
        var config = new ConfigurationBuilder()
            .AddJsonFile(Path.GetFullPath("ClientGateway/appsettings.json"), true)
            .AddEnvironmentVariables()
            .Build()
            .GetSection("DataLoadGatewayConfig");

        var tasks = JsonDocument.Parse(File.ReadAllText(args[0])).RootElement
            .EnumerateArray().Select(task => task.GetRawText()).ToList();

        var app = Build(config["Url"], config["Key"], config["Issuer"], config["Audience"], tasks,
            (method, json) => Console.WriteLine($"{method}: {json}"));
        app.Run();
    }

    /// <summary>
    /// Builds the hub on the host and path of the gateway's Url.
    /// </summary>
    public static WebApplication Build(string url, string key, string issuer, string audience,
        IReadOnlyList<string> tasks, Action<string, string> received)
    {
        var uri = new Uri(url);
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls($"{uri.Scheme}://{uri.Host}:{uri.Port}");
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.AddSingleton(new GatewayTasks(tasks, received));
        builder.Services.AddAuthorization();
        builder.Services.AddAuthentication(JwtBearerDefaults.AuthenticationScheme)
            .AddJwtBearer(options => options.TokenValidationParameters = new TokenValidationParameters
            {
                ValidIssuer = issuer,
                ValidAudience = audience,
                IssuerSigningKey = new SymmetricSecurityKey(Encoding.UTF8.GetBytes(key)),
            });
        builder.Services.AddSignalR(options => options.MaximumReceiveMessageSize = null)
            .AddMessagePackProtocol();

        var app = builder.Build();
        app.UseAuthentication();
        app.UseAuthorization();
        app.MapHub<GatewayHub>(uri.AbsolutePath);
        // A local REST source for DATALOADREST tasks: answers with what it was sent.
        app.Map("/rest/echo", async (HttpRequest request) => Results.Json(new
        {
            request.Method,
            Authorization = request.Headers.Authorization.ToString(),
            request.ContentType,
            Body = await new StreamReader(request.Body).ReadToEndAsync(),
        }));
        return app;
    }
}

public record GatewayTasks(IReadOnlyList<string> Tasks, Action<string, string> Received);

[Authorize]
public class GatewayHub(GatewayTasks gatewayTasks) : Hub
{
    public override async Task OnConnectedAsync()
    {
        var protocolVersion = Context.GetHttpContext()?.Request.Headers["ProtocolVersion"];
        gatewayTasks.Received("Connected", $"{Context.User?.Identity?.Name} ProtocolVersion {protocolVersion}");
        foreach (var task in gatewayTasks.Tasks)
            await Clients.Caller.SendAsync("ExecuteQuery", task);
    }

    public void Chunks(string json) => gatewayTasks.Received(nameof(Chunks), json);

    public void QueryReturn(string json) => gatewayTasks.Received(nameof(QueryReturn), json);
}
