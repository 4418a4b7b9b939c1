/*
 * Appends a timestamp line to a health file at a fixed interval while the SignalR hub connection
 * is connected. The constructor sets the path and the interval in minutes. Initialize must then be
 * given the connection, and it starts the timer. With no health file configured, all three methods
 * return at once.
 */
using Microsoft.AspNetCore.SignalR.Client;

namespace ClientGateway;

public class HealthChecker
{
    private readonly string _path;
    private readonly int _interval;

    private HubConnection _connection;
    private Timer _timer;

    public HealthChecker(DataLoadGatewayConfig configuration)
    {
        if (!string.IsNullOrEmpty(configuration.HealthFile))
        {
            _path = Path.Combine(Directory.GetCurrentDirectory(), configuration.HealthFile);
        }

        _interval = configuration.HealthInterval;

        if (_interval < 1)
        {
            // A zero or negative interval falls back to 20 minutes.
            _interval = 20;
        }
    }

    public void Initialize(HubConnection connection)
    {
        if (string.IsNullOrEmpty(_path))
        {
            return;
        }

        _connection = connection;

        var interval = TimeSpan.FromMinutes(_interval);
        // The first tick fires one full interval after Initialize, for example 20 minutes later,
        // and then repeats every interval.
        _timer = new(Tick, null, interval, interval);
    }

    public void KeepAlive()
    {
        if (string.IsNullOrEmpty(_path))
        {
            return;
        }

        if (_connection.State != HubConnectionState.Connected)
        {
            return;
        }

        // The "o" format writes a round-trip ISO 8601 time, and the file is created if it is
        // missing.
        File.AppendAllLines(_path, new List<string>() { DateTime.Now.ToString("o") });
    }

    private void Tick(object state)
    {
        if (_connection.State != HubConnectionState.Connected)
        {
            return;
        }

        try
        {
            KeepAlive();
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            // The file could not be written this time; the next tick tries again.
        }
    }
}
