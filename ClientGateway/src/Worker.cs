/*
 * Hosted service that ties the gateway client's lifetime to the host. Starting the host starts the
 * client, and stopping the host or pressing Ctrl+C stops it.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace ClientGateway;

public class Worker : BackgroundService
{
    private readonly DataLoadGatewayClient _client;
    private readonly ILogger<Worker> _logger;

    public Worker(DataLoadGatewayClient client, ILogger<Worker> logger)
    {
        _client = client;
        _logger = logger;

        Console.CancelKeyPress += (sender, eArgs) =>
        {
            // Blocks the handler until the client has stopped, and passes no cancellation.
            StopAsync(CancellationToken.None).Wait();
        };
    }

    protected override Task ExecuteAsync(CancellationToken stoppingToken)
    {
        _logger.LogInformation("Starting Execute");
        _logger.LogInformation("Service Excuted");

        // Completes at once and does no work of its own.
        return Task.CompletedTask;
    }

    public async override Task StartAsync(CancellationToken cancellationToken)
    {
        _logger.LogInformation("Starting Service");

        await _client.Start();

        _logger.LogInformation("Service Started");
    }

    public async override Task StopAsync(CancellationToken cancellationToken)
    {
        _logger.LogInformation("Stopping Service");

        await _client.Stop();

        _logger.LogInformation("Service Stopped");
    }
}
