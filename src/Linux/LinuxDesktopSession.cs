/*
 * Connects to the session bus, exports a tray item at /StatusNotifierItem and a menu at /Menu
 * under one well-known name, then tries to show a tray icon through LinuxNativeTray and, only when
 * that yields nothing, by registering the item with the owner of org.kde.StatusNotifierWatcher. It
 * also posts desktop notifications and keeps a map from notification id to item key, guarded by
 * _sync, so a click can be routed back through the shared action callback and stale notifications
 * closed. StartAsync must run before the setters and NotifyLoggedAsync do anything. DisposeAsync
 * closes every tracked notification before releasing the connection.
 */
using System.Linq;
using Tmds.DBus;

namespace HotspotObserver.Linux;

internal sealed class LinuxDesktopSession : IAsyncDisposable
{
    private readonly Action<int, string?> _action;
    private readonly Action<string>? _log;
    /// <summary>
    /// Created at field initialisation but only connected in StartAsync; every proxy and exported
    /// object in this class uses this one connection.
    /// </summary>
    private readonly Connection _connection = new(Address.Session!);
    private readonly CancellationTokenSource _lifetime = new();
    /// <summary>
    /// Notification id to item key; entries leave on click, close signal, expiry or dispose, so it
    /// holds only notifications still thought to be on screen.
    /// </summary>
    private readonly Dictionary<uint, string> _notifications = [];
    private readonly object _sync = new();
    /// <summary>
    /// Serialises NotifyLoggedAsync so the close-old-then-post sequence for one key cannot
    /// interleave with another post, which could leave two notifications for the same key.
    /// </summary>
    private readonly SemaphoreSlim _posting = new(1);
    private IDesktopNotifications? _notificationService;
    private IDisposable? _notificationActions, _notificationClosed;
    /// <summary>
    /// Holds the close started by the latest click so DisposeAsync can await its reply.
    /// </summary>
    private Task _clickClose = Task.CompletedTask;
    private TrayItem? _tray;
    private DesktopMenu? _menu;
    private LinuxNativeTray? _nativeTray;
    private LinuxTrayRegistration? _trayRegistration;
    private IDisposable? _trayOwner;
    public LinuxDesktopSession(Action<int, string?> action, Action<string>? log = null)
    {
        _action = action;
        _log = log;
    }
    /// <summary>
    /// True when either tray path currently reports itself available.
    /// </summary>
    internal bool HasTray => _nativeTray?.Available == true || _trayRegistration?.Available == true;

    /// <summary>
    /// Returns new objects not registered on any connection; no hotkey is passed, so the menu keeps
    /// its default shortcut.
    /// </summary>
    internal static (IDesktopMenu, IStatusNotifierItem) CreateTrayObjects(Action<int, string?> action, bool keepConnected) =>
        (new DesktopMenu(action, keepConnected), new TrayItem(action));

    internal async Task StartAsync(bool keepConnected, CancellationToken token, string reselectHotkey = "Ctrl+Alt+W")
    {
        // WaitAsync only stops waiting when the token fires; it does not abort the connect already
        // in flight.
        await _connection.ConnectAsync().WaitAsync(token).ConfigureAwait(false);
        _menu = new DesktopMenu(_action, keepConnected, reselectHotkey);
        _tray = new TrayItem(_action);
        // Objects are exported before the name is requested, so a host that reacts to the name
        // finds them; SignalReady then raises NewMenu and NewStatus("Active") for any watcher.
        await _connection.RegisterObjectsAsync([_menu, _tray]).WaitAsync(token).ConfigureAwait(false);
        await _connection.RegisterServiceAsync("name.elvato.HotspotObserver").WaitAsync(token).ConfigureAwait(false);
        _tray.SignalReady();
        try
        {
            // The availability callback passes 3 with a null argument to the action whenever the
            // native tray reports it is not available.
            _nativeTray = await LinuxNativeTray.TryStartAsync(_action, keepConnected, token, reselectHotkey, available =>
            {
                if (!available) _action(3, null);
            }).ConfigureAwait(false);
        }
        catch (Exception error) when (error is IOException or System.ComponentModel.Win32Exception)
        {
            _log?.Invoke("Native tray unavailable: " + error.Message);
        }
        try
        {
            if (_nativeTray is null)
            {
                // The per-owner callback registers the item with that watcher, then reads back
                // RegisteredStatusNotifierItems and throws unless the bare name or
                // name/StatusNotifierItem is listed, so a silent rejection counts as a failure.
                _trayRegistration = new LinuxTrayRegistration(async owner =>
                {
                    var watcher = _connection.CreateProxy<IStatusNotifierWatcher>(owner, "/StatusNotifierWatcher");
                    await watcher.RegisterStatusNotifierItemAsync("name.elvato.HotspotObserver").WaitAsync(_lifetime.Token).ConfigureAwait(false);
                    var registered = (string[])await watcher.GetAsync("RegisteredStatusNotifierItems")
                        .WaitAsync(_lifetime.Token).ConfigureAwait(false);
                    if (!registered.Contains("name.elvato.HotspotObserver") &&
                        !registered.Contains("name.elvato.HotspotObserver/StatusNotifierItem"))
                        throw new DBusException("org.freedesktop.DBus.Error.Failed", "The desktop did not accept the tray item.");
                }, available =>
                {
                    if (!available) _action(3, null);
                }, message => _log?.Invoke(message));
                // The owner callback fires on each change of the watcher's owner; the error path
                // passes null so the registration sees no host.
                _trayOwner = await _connection.ResolveServiceOwnerAsync(
                    "org.kde.StatusNotifierWatcher",
                    owner => _trayRegistration.OwnerChangedAsync(owner.NewOwner),
                    error =>
                    {
                        _trayRegistration.OwnerChangedAsync(null);
                        _log?.Invoke("Desktop tray unavailable: " + error.Message);
                    }).ConfigureAwait(false);
                // Waiting on Completion before testing HasTray makes the log line below reflect
                // the registration's outcome.
                await _trayRegistration.Completion.WaitAsync(token).ConfigureAwait(false);
                if (!HasTray)
                    _log?.Invoke("Desktop tray unavailable: no registered tray host. Enable desktop tray support to show the icon; the application window remains accessible.");
            }
        }
        catch (Exception error) when (error is DBusException or IOException or System.ComponentModel.Win32Exception)
        {
            // D-Bus, IO and Win32 failures during tray setup are only logged; notification setup
            // below still runs, so the session works without a tray.
            _log?.Invoke("Desktop tray unavailable: " + error.Message);
        }
        // Created whatever the tray outcome; NotifyLoggedAsync relies on this field being non-null
        // to know StartAsync got this far.
        _notificationService = _connection.CreateProxy<IDesktopNotifications>("org.freedesktop.Notifications", "/org/freedesktop/Notifications");
        _notificationActions = await _notificationService.WatchActionInvokedAsync(value =>
        {
            string address;
            lock (_sync)
            {
                // Ids not in the map (already closed, expired or not posted here) are ignored;
                // removing under the lock means each click triggers the action at most once.
                if (!_notifications.Remove(value.Id, out address!)) return;
            }
            // The close is started first so that DisposeAsync, even right after the action, waits
            // for its reply; action code 5 carries the item key stored for the clicked notification.
            _clickClose = CloseAsync(value.Id);
            _action(5, address);
        }).ConfigureAwait(false);
        _notificationClosed = await _notificationService.WatchNotificationClosedAsync(value =>
        { lock (_sync) _notifications.Remove(value.Id); }).ConfigureAwait(false);
    }
    internal void SetKeepConnected(bool enabled)
    {
        // Both targets may be null before StartAsync or when the native tray was not started; the
        // calls are then skipped.
        _menu?.SetKeepConnected(enabled);
        _nativeTray?.SetKeepConnected(enabled);
    }

    internal void SetReselectWiFiHotkey(string shortcut)
    {
        _menu?.SetReselectWiFiHotkey(shortcut);
        _nativeTray?.SetReselectWiFiHotkey(shortcut);
    }

    internal async Task NotifyLoggedAsync(string message, string itemKey, CancellationToken token)
    {
        // Returns quietly until StartAsync has created the notification proxy.
        if (_notificationService is null) return;
        await _posting.WaitAsync(token).ConfigureAwait(false);
        try
        {
            uint[] old;
            lock (_sync)
                old = [.. _notifications.Where(pair => pair.Value == itemKey).Select(pair => pair.Key)];
            foreach (var oldId in old) await CloseAsync(oldId);
            // Arguments follow the desktop notification call: replaces id 0 asks for a new
            // notification, the "default" action makes a body click come back as ActionInvoked,
            // and 10_000 is the expiry in milliseconds.
            var id = await _notificationService.NotifyAsync(
            "Hotspot Observer", 0, "hotspot-observer", "Hotspot Observer",
            message, ["default", Localization.Text("Open")],
            new Dictionary<string, object> { ["desktop-entry"] = "name.elvato.HotspotObserver" }, 10_000).WaitAsync(token).ConfigureAwait(false);
            // The key is recorded only once the server has returned the id.
            lock (_sync) _notifications[id] = itemKey;
            // Not awaited; closes the notification after 10 seconds even when the server ignores
            // the requested timeout.
            _ = ExpireAsync(id);
        }
        finally { _posting.Release(); }
    }

    private async Task ExpireAsync(uint id)
    {
        // The delay is cancelled by _lifetime on dispose, and the filter swallows only that
        // cancellation.
        try { await Task.Delay(TimeSpan.FromSeconds(10), _lifetime.Token); await CloseAsync(id); }
        catch (OperationCanceledException) when (_lifetime.IsCancellationRequested) { }
    }

    private async Task CloseAsync(uint id)
    {
        // The entry is dropped before the D-Bus call so the map stays correct even when the call
        // fails; a DBusException, such as for an already closed id, is ignored.
        lock (_sync) _notifications.Remove(id);
        try { if (_notificationService is not null) await _notificationService.CloseNotificationAsync(id).ConfigureAwait(false); }
        catch (DBusException) { }
    }

    public async ValueTask DisposeAsync()
    {
        // Order matters: tray watching stops first, then _lifetime cancels pending expiry delays
        // and registration waits, tracked notifications and the click close finish, signal
        // subscriptions and the native tray go, and the connection is disposed last because
        // earlier steps still use it.
        _trayOwner?.Dispose();
        if (_trayRegistration is not null) await _trayRegistration.DisposeAsync();
        _lifetime.Cancel();
        uint[] old;
        lock (_sync) old = [.. _notifications.Keys];
        foreach (var id in old) await CloseAsync(id);
        await _clickClose;
        _notificationActions?.Dispose();
        _notificationClosed?.Dispose();
        if (_nativeTray is not null) await _nativeTray.DisposeAsync();
        _connection.Dispose();
        _lifetime.Dispose();
    }

    /// <summary>
    /// Wraps an unsubscribe delegate so the Watch methods can hand back an IDisposable.
    /// </summary>
    private sealed class Subscription(Action dispose) : IDisposable
    { public void Dispose() => dispose(); }

    /// <summary>
    /// Serves StatusNotifierItem properties from LinuxTrayProperties; primary and secondary
    /// activation both pass 6 with null to the action, while context menu and scroll do nothing.
    /// </summary>
    private sealed class TrayItem(Action<int, string?> action) : IStatusNotifierItem, IDBusObject
    {
        private readonly LinuxTrayProperties _properties = new();
        public ObjectPath ObjectPath => new("/StatusNotifierItem");
        private event Action? NewMenu;
        private event Action<string>? NewStatus;
        internal void SignalReady() { NewMenu?.Invoke(); NewStatus?.Invoke("Active"); }
        public Task ActivateAsync(int x, int y) { action(6, null); return Task.CompletedTask; }
        public Task SecondaryActivateAsync(int x, int y) => ActivateAsync(x, y);
        public Task ContextMenuAsync(int x, int y) => Task.CompletedTask;
        public Task ScrollAsync(int delta, string orientation) => Task.CompletedTask;

        public Task<IDictionary<string, object>> GetAllAsync() => Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>
        {
            ["Category"] = _properties.Category,
            ["Id"] = _properties.Id,
            ["Title"] = _properties.Title,
            ["Status"] = _properties.Status,
            ["WindowId"] = _properties.WindowId,
            ["IconName"] = _properties.IconName,
            ["IconThemePath"] = _properties.IconThemePath,
            ["IconPixmap"] = _properties.IconPixmap,
            ["OverlayIconName"] = _properties.OverlayIconName,
            ["OverlayIconPixmap"] = _properties.OverlayIconPixmap,
            ["AttentionIconName"] = _properties.AttentionIconName,
            ["AttentionIconPixmap"] = _properties.AttentionIconPixmap,
            ["AttentionMovieName"] = _properties.AttentionMovieName,
            ["ToolTip"] = _properties.ToolTip,
            ["Menu"] = _properties.Menu,
            ["ItemIsMenu"] = _properties.ItemIsMenu
        });
        /// <summary>
        /// Builds the full property dictionary on each call and raises UnknownProperty for any name
        /// not in it.
        /// </summary>
        public async Task<object> GetAsync(string property)
        {
            if (!(await GetAllAsync()).TryGetValue(property, out var value))
                throw new DBusException("org.freedesktop.DBus.Error.UnknownProperty", property);
            return value;
        }
        public Task<IDisposable> WatchNewMenuAsync(Action handler)
        { NewMenu += handler; return Task.FromResult<IDisposable>(new Subscription(() => NewMenu -= handler)); }
        public Task<IDisposable> WatchNewStatusAsync(Action<string> handler)
        { NewStatus += handler; return Task.FromResult<IDisposable>(new Subscription(() => NewStatus -= handler)); }
    }

    /// <summary>
    /// Id 0 is the root and ids 1 to 4 its children; _revision counts layout changes reported to
    /// the host.
    /// </summary>
    private sealed class DesktopMenu(Action<int, string?> action, bool keepConnected, string reselectHotkey = "Ctrl+Alt+W") : IDesktopMenu, IDBusObject
    {
        public ObjectPath ObjectPath => new("/Menu");
        private uint _revision = 1;
        private bool _keepConnected = keepConnected;
        private string _reselectHotkey = reselectHotkey;
        private event Action<(uint, int)>? LayoutUpdated;

        internal void SetKeepConnected(bool value)
        {
            if (_keepConnected == value) return;
            _keepConnected = value;
            // Raising LayoutUpdated with the bumped revision and parent 0 tells the host to
            // refetch the whole menu; an unchanged value raises nothing.
            LayoutUpdated?.Invoke((++_revision, 0));
        }

        internal void SetReselectWiFiHotkey(string value)
        {
            if (_reselectHotkey == value) return;
            _reselectHotkey = value;
            LayoutUpdated?.Invoke((++_revision, 0));
        }

        /// <summary>
        /// The root only declares a submenu; ids 1, 2 and 3 get fixed labels and any other id,
        /// including 4, is labelled Quit.
        /// </summary>
        private IDictionary<string, object> Properties(int id) => id == 0
            ? new Dictionary<string, object> { ["children-display"] = "submenu" }
            : new Dictionary<string, object>
            {
                ["label"] = Localization.Text(id switch { 1 => "Try to keep Wi-Fi always connected", 2 => "Re-choose Wi-Fi intelligently", 3 => "Open", _ => "Quit" }),
                ["enabled"] = true,
                ["visible"] = true
            };

        private (int, IDictionary<string, object>, object[]) Layout(int id)
        {
            var properties = Properties(id);
            if (id == 1)
            {
                properties["toggle-type"] = "checkmark";
                properties["toggle-state"] = _keepConnected ? 1 : 0;
            }
            // Example: "Ctrl+Alt+W" becomes one key combination ["Control", "Alt", "W"]; an empty,
            // blank or "None" hotkey leaves the item without a shortcut.
            if (id == 2 && !string.IsNullOrWhiteSpace(_reselectHotkey) && _reselectHotkey != "None")
                properties["shortcut"] = new[] { _reselectHotkey.Replace("Ctrl+", "Control+").Split('+') };
            // Only the root has children, so Layout(0) recurses into ids 1 to 4 and returns the
            // full tree.
            return (id, properties, id == 0 ? Enumerable.Range(1, 4).Select(child => (object)Layout(child)).ToArray() : []);
        }

        public Task<(uint, (int, IDictionary<string, object>, object[]))> GetLayoutAsync(int parentId, int depth, string[] propertyNames) =>
            Task.FromResult((_revision, Layout(parentId)));
        public Task<(int, IDictionary<string, object>)[]> GetGroupPropertiesAsync(int[] ids, string[] propertyNames) =>
            Task.FromResult(ids.Select(id => (id, Layout(id).Item2)).ToArray());
        /// <summary>
        /// An unknown property name makes the dictionary indexer throw KeyNotFoundException.
        /// </summary>
        public Task<object> GetPropertyAsync(int id, string name) => Task.FromResult(Layout(id).Item2[name]);
        public Task EventAsync(int id, string eventId, object data, uint timestamp)
        {
            // Menu ids double as action codes; only "clicked" events on ids 1 to 4 reach the
            // action.
            if (eventId == "clicked" && id is >= 1 and <= 4) action(id, null);
            return Task.CompletedTask;
        }
        public async Task<int[]> EventGroupAsync((int, string, object, uint)[] events)
        {
            foreach (var item in events) await EventAsync(item.Item1, item.Item2, item.Item3, item.Item4);
            // The empty array reports that no event referred to an unknown id.
            return [];
        }
        /// <summary>
        /// False tells the host the layout needs no update before showing.
        /// </summary>
        public Task<bool> AboutToShowAsync(int id) => Task.FromResult(false);
        public Task<(int[], int[])> AboutToShowGroupAsync(int[] ids) => Task.FromResult(((int[])[], (int[])[]));
        public Task<IDictionary<string, object>> GetAllAsync() => Task.FromResult<IDictionary<string, object>>(new Dictionary<string, object>
        {
            ["Version"] = 4u,
            ["TextDirection"] = Localization.IsRightToLeft ? "rtl" : "ltr",
            ["Status"] = "normal",
            ["IconThemePath"] = Array.Empty<string>()
        });
        public async Task<object> GetAsync(string property)
        {
            if (!(await GetAllAsync()).TryGetValue(property, out var value))
                throw new DBusException("org.freedesktop.DBus.Error.UnknownProperty", property);
            return value;
        }
        public Task<IDisposable> WatchLayoutUpdatedAsync(Action<(uint, int)> handler)
        { LayoutUpdated += handler; return Task.FromResult<IDisposable>(new Subscription(() => LayoutUpdated -= handler)); }
    }
}
