using HotspotObserver.Linux;
using Xunit;

namespace HotspotObserver.Tests.Bus;

/// <summary>Jobs 3, 20, 21 and 22 against the session-bus stand-ins (tray watcher, GlobalShortcuts portal).</summary>
[Collection("bus")]
public sealed class DesktopTests(BusFixture fixture)
{
    private static CancellationToken Soon => new CancellationTokenSource(TimeSpan.FromSeconds(30)).Token;
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

    [Fact]
    public async Task Tray_RegistersWithWatcher_MenuClickGivesItsActionCode()
    {
        var log = new List<string>();
        var action = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);
        await using var session = new LinuxDesktopSession((code, _) => action.TrySetResult(code), log.Add);
        await session.StartAsync(false, Soon);
        Assert.True(session.HasTray, string.Join("\n", log));
        var standIn = await fixture.StandInAsync();
        Assert.Contains("name.elvato.HotspotObserver", await standIn.ItemsAsync());
        Assert.Equal(4, (await standIn.MenuAsync()).Length);
        await standIn.ClickAsync(2);
        Assert.Equal(2, await action.Task.WaitAsync(Wait));
    }

    [Fact]
    public async Task SecondStart_GetsNoInstance_AndRaisesTheFirstWindow()
    {
        var action = new TaskCompletionSource<int>(TaskCreationOptions.RunContinuationsAsynchronously);
        await using var first = new LinuxDesktopSession((code, _) => action.TrySetResult(code));
        await first.StartAsync(false, Soon);
        await using var instance = await LinuxSingleInstance.AcquireAsync();
        Assert.NotNull(instance);
        Assert.Null(await LinuxSingleInstance.AcquireAsync());
        Assert.Equal(3, await action.Task.WaitAsync(Wait));
    }

    [Fact]
    public async Task GlobalShortcut_BoundFromOptions_ActivationCallsBack()
    {
        var activated = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        await using var shortcut = new LinuxGlobalShortcut(() => activated.TrySetResult());
        var standIn = await fixture.StandInAsync();
        // At start nothing is bound without a prompt; the Options hotkey binds it.
        await shortcut.InitializeAsync("Ctrl+Alt+W", false, Soon);
        Assert.Equal(0, await standIn.ActivateAsync("reselect"));
        await shortcut.BindAsync("Ctrl+Alt+W", Soon);
        Assert.Equal(1, await standIn.ActivateAsync("reselect"));
        await activated.Task.WaitAsync(Wait);
    }

    [Fact]
    public async Task LoggedEvent_IsPostedAsNotification_ClickOpensItsItem()
    {
        var server = new NotificationServer();
        using var connection = new Tmds.DBus.Connection(Tmds.DBus.Address.Session);
        await connection.ConnectAsync();
        await connection.RegisterObjectAsync(server);
        await connection.RegisterServiceAsync("org.freedesktop.Notifications");
        try
        {
            var opened = new TaskCompletionSource<string?>(TaskCreationOptions.RunContinuationsAsynchronously);
            await using var session = new LinuxDesktopSession((code, key) => { if (code == 5) opened.TrySetResult(key); });
            await session.StartAsync(false, Soon);
            await session.NotifyLoggedAsync("Hotspot appeared: Wi-Fi: Cafe", "WiFiNetwork:02:00:00:00:00:01", Soon);
            Assert.Equal("Hotspot appeared: Wi-Fi: Cafe", await server.Posted.Task.WaitAsync(Wait));
            server.Click(1);
            Assert.Equal("WiFiNetwork:02:00:00:00:00:01", await opened.Task.WaitAsync(Wait));
        }
        finally { await connection.UnregisterServiceAsync("org.freedesktop.Notifications"); }
    }

    /// <summary>The notification daemon's side of the bus, so the test sees what the session posts.</summary>
    private sealed class NotificationServer : IDesktopNotifications
    {
        public Tmds.DBus.ObjectPath ObjectPath => new("/org/freedesktop/Notifications");
        public TaskCompletionSource<string> Posted { get; } = new(TaskCreationOptions.RunContinuationsAsynchronously);
        private Action<(uint Id, string ActionKey)>? _invoked;
        public Task<uint> NotifyAsync(string appName, uint replacesId, string appIcon, string summary, string body, string[] actions, IDictionary<string, object> hints, int expireTimeout)
        { Posted.TrySetResult(body); return Task.FromResult(1u); }
        public Task CloseNotificationAsync(uint id) => Task.CompletedTask;
        public Task<IDisposable> WatchActionInvokedAsync(Action<(uint Id, string ActionKey)> handler)
        { _invoked = handler; return Task.FromResult<IDisposable>(new Unsubscribe()); }
        public Task<IDisposable> WatchNotificationClosedAsync(Action<(uint Id, uint Reason)> handler) => Task.FromResult<IDisposable>(new Unsubscribe());
        public void Click(uint id) => _invoked?.Invoke((id, "default"));
        private sealed class Unsubscribe : IDisposable { public void Dispose() { } }
    }
}
