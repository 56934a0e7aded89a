using HotspotObserver.Linux;
using HotspotObserver.Tests.Logic;
using Xunit;
using static HotspotObserver.Tests.Logic.Scans;

namespace HotspotObserver.Tests.Bus;

/// <summary>Tests against the session-bus stand-ins (tray watcher, GlobalShortcuts portal).</summary>
[Collection("bus")]
public sealed class DesktopTests(BusFixture fixture)
{
    /// <summary>
    /// Each use builds a fresh 30 s token, so every awaited step gets its own time budget.
    /// </summary>
    private static CancellationToken Soon => new CancellationTokenSource(TimeSpan.FromSeconds(30)).Token;
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(5);

    [Fact]
    public async Task Tray_RegistersWithWatcher_MenuClickGivesItsActionCode()
    {
        var log = new List<string>();
        // Continuations run asynchronously so the session's callback is not held up by the rest of
        // the test.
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
        // The first session is already running, so the second acquire finds an owner and returns
        // null. The owner is then asked to raise its window, which shows up as action code 3.
        await using var instance = await LinuxSingleInstance.AcquireAsync();
        Assert.NotNull(instance);
        Assert.Null(await LinuxSingleInstance.AcquireAsync());
        Assert.Equal(3, await action.Task.WaitAsync(Wait));
    }

    [Fact]
    public async Task GlobalShortcut_BoundFromOptions_ActivationCallsBack()
    {
        var activated = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        var shortcut = new LinuxGlobalShortcut(() => activated.TrySetResult());
        var standIn = await fixture.StandInAsync();
        // At start nothing is bound without a prompt; the Options hotkey binds it.
        await shortcut.InitializeAsync("Ctrl+Alt+W", false, Soon);
        Assert.Equal(0, await standIn.ActivateAsync("reselect"));
        await shortcut.BindAsync("Ctrl+Alt+W", Soon);
        Assert.Equal(1, await standIn.ActivateAsync("reselect"));
        await activated.Task.WaitAsync(Wait);

        // The portal keeps the binding for the application: the next start rebinds it without a prompt.
        await shortcut.DisposeAsync();
        var again = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        await using var restarted = new LinuxGlobalShortcut(() => again.TrySetResult());
        await restarted.InitializeAsync("Ctrl+Alt+W", false, Soon);
        Assert.Equal(1, await standIn.ActivateAsync("reselect"));
        await again.Task.WaitAsync(Wait);
    }

    [Fact]
    public async Task LoggedEvent_IsPostedAsNotification_ClickOpensItsItem()
    {
        // The category options pick "Online category changed" entries: a network's any change, or reliable gained or lost.
        const string Cafe = "02:00:00:00:00:01";
        using var folder = new TempFolder();
        var workspace = await AcceptedAsync(folder.Path);
        var settings = workspace.Data.Settings;
        // With a 60 s presence threshold, sightings at T0 and T0+90 s make Cafe reliable; the scan
        // at T0+100 s without it records the loss.
        settings.ReliablePresenceSeconds = 60;
        workspace.Scan(T0, WiFi("Cafe", Cafe, -50));
        workspace.Scan(T0.AddSeconds(90), WiFi("Cafe", Cafe, -50));
        var reliable = workspace.Data.History.Last(entry => entry.Message.StartsWith("Online category changed: "));
        Assert.True(ActivityLogEventAnalyzer.IsNotifiedCategoryChange(reliable, settings));
        (settings.NotifyOnlineReliableCategoryMemberAdded, settings.NotifyDeviceOnlineCategoryChanged) = (false, true);
        Assert.False(ActivityLogEventAnalyzer.IsNotifiedCategoryChange(reliable, settings));
        settings.NotifyNetworkOnlineCategoryChanged = true;
        Assert.True(ActivityLogEventAnalyzer.IsNotifiedCategoryChange(reliable, settings));
        settings.NotifyNetworkOnlineCategoryChanged = false;
        workspace.Scan(T0.AddSeconds(100));
        var gone = workspace.Data.History.Last(entry => entry.Message.StartsWith("Online category changed: "));
        Assert.True(ActivityLogEventAnalyzer.IsNotifiedCategoryChange(gone, settings));
        settings.NotifyOnlineReliableCategoryMemberRemoved = false;
        Assert.False(ActivityLogEventAnalyzer.IsNotifiedCategoryChange(gone, settings));

        // The test takes the org.freedesktop.Notifications name on the private session bus, so the
        // session's notification lands in NotifyAsync.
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
            // The key passed here must come back unchanged when the notification is clicked.
            await session.NotifyLoggedAsync(ActivityLogText.FormatForNotification(reliable), "WiFiNetwork:02:00:00:00:00:01", Soon);
            Assert.StartsWith("Wi-Fi: Cafe (02:00:00:00:00:01)\n", await server.Posted.Task.WaitAsync(Wait));
            // Id 1 is what NotifyAsync returned; the session must map it back to its key and
            // report action code 5.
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
        /// <summary>
        /// Sends the "default" action, which is the one raised when the notification itself is
        /// clicked.
        /// </summary>
        public void Click(uint id) => _invoked?.Invoke((id, "default"));
        private sealed class Unsubscribe : IDisposable { public void Dispose() { } }
    }
}
