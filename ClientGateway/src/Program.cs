/*
 * Builds and runs a generic host that can run as a Windows service or a systemd unit. It registers
 * the Worker, the gateway client, the health checker and a Serilog file logger. Settings come from
 * the DataLoadGatewayConfig section and are bound once at startup into a singleton.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Serilog;
using Serilog.Events;

namespace ClientGateway;

internal static class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine("Press Ctrl+C to stop or exit");

        var host = CreateHostBuilder(args).Build();
        // Blocks until the host shuts down, for example on Ctrl+C.
        host.Run();
    }

    public static IHostBuilder CreateHostBuilder(string[] args)
    {
        var hostBuilder = Host
             .CreateDefaultBuilder(args)
             .UseWindowsService()
             .UseSystemd()
             .ConfigureServices((hostContext, services) =>
             {
                 services.AddHostedService<Worker>();
                 services.AddLogging(configure => configure.AddSerilog());
                 services.AddTransient<DataLoadGatewayClient>();

                 // This is built separately from the host's own configuration: appsettings.json is
                 // optional, and environment variables override its values.
                 var config = new ConfigurationBuilder()
                .AddJsonFile("appsettings.json", true, true)
                .AddEnvironmentVariables()
                .Build();

                 var configuration = new DataLoadGatewayConfig();
                 config.GetSection("DataLoadGatewayConfig").Bind(configuration);

                 services.AddSingleton(configuration);
                 services.AddSingleton<HealthChecker, HealthChecker>();

                 Log.Logger = new LoggerConfiguration()
                .WriteTo.File(configuration.LogFile)
                .CreateLogger();
             });

        return hostBuilder;
    }
}
