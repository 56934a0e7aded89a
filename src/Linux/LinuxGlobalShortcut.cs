/*
 * Binds a global shortcut through the desktop portal: it registers the application id with the
 * host registry, opens a GlobalShortcuts session, listens for Activated on the "reselect" shortcut
 * and binds the preferred trigger. Every portal call goes through RequestAsync, which subscribes
 * to the Response signal on the predicted request path before starting the call. BindAsync falls
 * back to InitializeAsync when no session exists yet.
 */
using Tmds.DBus;

namespace HotspotObserver.Linux;

internal sealed class LinuxGlobalShortcut(Action activated) : IAsyncDisposable
{
    /// <summary>
    /// AutoConnect lets proxies connect on first use; InitializeAsync still connects explicitly to
    /// learn the local unique name.
    /// </summary>
    private readonly Connection _connection = new(new ClientConnectionOptions(Address.Session!) { AutoConnect = true });
    private string _sender = "";
    private ObjectPath? _session;
    private IDisposable? _activation;
    private IGlobalShortcutsPortal? _portal;

    internal async Task InitializeAsync(string preferred, bool allowPrompt, CancellationToken token)
    {
        // An empty, blank or "None" preference sets nothing up, leaving _portal and _session null.
        if (string.IsNullOrWhiteSpace(preferred) || preferred == "None") return;
        var connection = await _connection.ConnectAsync().WaitAsync(token);
        // The request path uses the unique name without its colon and with dots replaced, e.g.
        // ":1.42" becomes "1_42".
        _sender = connection.LocalName!.TrimStart(':').Replace('.', '_');
        try
        {
            // Hosts without this registry answer UnknownMethod or UnknownInterface, which is
            // ignored so setup continues.
            await _connection.CreateProxy<IHostPortalRegistry>(
                "org.freedesktop.portal.Desktop", "/org/freedesktop/portal/desktop")
                .RegisterAsync("name.elvato.HotspotObserver", new Dictionary<string, object>()).WaitAsync(token);
        }
        catch (DBusException error) when
            (error.ErrorName is "org.freedesktop.DBus.Error.UnknownMethod" or "org.freedesktop.DBus.Error.UnknownInterface") { }
        _portal = _connection.CreateProxy<IGlobalShortcutsPortal>(
            "org.freedesktop.portal.Desktop", "/org/freedesktop/portal/desktop");
        var created = await RequestAsync(options =>
        { options["session_handle_token"] = "hotspot" + Guid.NewGuid().ToString("N"); return _portal.CreateSessionAsync(options); }, token);
        _session = new((string)created["session_handle"]);
        _activation = await _portal.WatchActivatedAsync(value =>
        { if (value.sessionHandle == _session && value.shortcutId == "reselect") activated(); });
        var shortcuts = await RequestAsync(options => _portal.ListShortcutsAsync(_session.Value, options), token);
        // Existing shortcuts in the session are rebound silently; with none, binding waits until
        // prompting is allowed, since it may show a dialog.
        if (shortcuts.TryGetValue("shortcuts", out var value) && value is Array { Length: > 0 })
        {
            await BindAsync(preferred, token);
            return;
        }
        if (allowPrompt)
            await BindAsync(preferred, token);
    }

    internal async Task BindAsync(string preferred, CancellationToken token)
    {
        if (_portal is null || _session is null)
        {
            // Initialises with prompting allowed, which binds as part of setup.
            await InitializeAsync(preferred, true, token);
            return;
        }
        var bound = await RequestAsync(options => _portal.BindShortcutsAsync(_session.Value,
            [("reselect", new Dictionary<string, object>
            {
                ["description"] = Localization.Text("Re-choose Wi-Fi intelligently"),
                ["preferred_trigger"] = preferred.Replace("Ctrl+", "CTRL+").Replace("Alt+", "ALT+").Replace("Shift+", "SHIFT+")
            })],
            "", options), token);
        // A success response without any bound shortcut means the user declined, so it is reported
        // as an error.
        if (!bound.TryGetValue("shortcuts", out var value) || value is not Array { Length: > 0 })
            throw new InvalidOperationException("Shortcut disabled. The tray command is still available.");
    }

    private async Task<IDictionary<string, object>> RequestAsync(
        Func<IDictionary<string, object>, Task<ObjectPath>> start, CancellationToken token)
    {
        // Passing a chosen handle_token lets the request object path be known before the call
        // returns.
        var handle = "hotspot" + Guid.NewGuid().ToString("N");
        var request = _connection.CreateProxy<IPortalRequest>(
            "org.freedesktop.portal.Desktop", $"/org/freedesktop/portal/desktop/request/{_sender}/{handle}");
        var completion = new TaskCompletionSource<IDictionary<string, object>>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Subscribing before start means a fast Response cannot be missed.
        using var subscription = await request.WatchResponseAsync(value =>
        {
            // Response code 0 is success; any other code fails the request.
            if (value.Item1 == 0) completion.TrySetResult(value.Item2);
            else completion.TrySetException(new InvalidOperationException("The desktop did not grant the shortcut."));
        });
        await start(new Dictionary<string, object> { ["handle_token"] = handle }).WaitAsync(token);
        // On cancellation the pending portal request is closed before the cancellation propagates.
        try { return await completion.Task.WaitAsync(token); }
        catch (OperationCanceledException) when (token.IsCancellationRequested)
        { await request.CloseAsync(); throw; }
    }

    public async ValueTask DisposeAsync()
    {
        _activation?.Dispose();
        // The portal session is closed on the bus; a D-Bus failure here is ignored so the
        // connection is still disposed.
        try { if (_session is { } session) await _connection.CreateProxy<IPortalSession>("org.freedesktop.portal.Desktop", session).CloseAsync(); }
        catch (DBusException) { }
        _connection.Dispose();
    }
}
