using Tmds.DBus;

namespace HotspotObserver.Linux;

/// <summary>
/// The one system-bus connection the NetworkManager and BlueZ readers share. It connects on first
/// use and again after the bus went away, so a failed start is retried on the next call.
/// </summary>
internal sealed class SystemBus : IAsyncDisposable
{
    private readonly Connection _connection = new(new ClientConnectionOptions(Address.System!) { AutoConnect = true });

    public async Task<Connection> GetAsync(CancellationToken token)
    {
        await _connection.ConnectAsync().WaitAsync(token).ConfigureAwait(false);
        return _connection;
    }

    public ValueTask DisposeAsync()
    {
        _connection.Dispose();
        return ValueTask.CompletedTask;
    }
}
