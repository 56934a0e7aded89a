using Tmds.DBus;

namespace HotspotObserver.Linux;

// Tmds.DBus classic interfaces for the D-Bus objects the Linux layer calls or exports. Only the
// members the callers use are declared.

[DBusInterface("org.freedesktop.NetworkManager")]
public interface INetworkManager : IDBusObject
{
    Task<ObjectPath[]> GetDevicesAsync();
    Task<IDictionary<string, string>> GetPermissionsAsync();
    Task<ObjectPath> ActivateConnectionAsync(ObjectPath connection, ObjectPath device, ObjectPath specificObject);
    /// <summary>
    /// Returns both the new saved connection and its active connection.
    /// </summary>
    Task<(ObjectPath path, ObjectPath activeConnection)> AddAndActivateConnectionAsync(IDictionary<string, IDictionary<string, object>> connection, ObjectPath device, ObjectPath specificObject);
    Task DeactivateConnectionAsync(ObjectPath activeConnection);
}

[DBusInterface("org.freedesktop.NetworkManager.Device.Wireless")]
public interface IWirelessDevice : IDBusObject
{
    Task RequestScanAsync(IDictionary<string, object> options);
    Task<ObjectPath[]> GetAllAccessPointsAsync();
}

[DBusInterface("org.freedesktop.NetworkManager.Settings")]
public interface INetworkSettings : IDBusObject
{
    Task<ObjectPath[]> ListConnectionsAsync();
}

[DBusInterface("org.freedesktop.NetworkManager.Settings.Connection")]
public interface INetworkProfile : IDBusObject
{
    Task<IDictionary<string, IDictionary<string, object>>> GetSettingsAsync();
}

/// <summary>
/// org.freedesktop.DBus.Properties called as plain methods. Tmds.DBus treats methods named GetAsync
/// and GetAllAsync as the property pattern of the declaring interface, so the attribute points that
/// pattern at names this interface does not declare.
/// </summary>
[DBusInterface("org.freedesktop.DBus.Properties", GetPropertyMethod = "PropertyPatternGetAsync", GetAllPropertiesMethod = "PropertyPatternGetAllAsync")]
public interface IBusProperties : IDBusObject
{
    /// <summary>
    /// Reads one property of the named interface on the same object; the value is converted to T.
    /// </summary>
    Task<T> GetAsync<T>(string interfaceName, string propertyName);
    Task<IDictionary<string, object>> GetAllAsync(string interfaceName);
    /// <summary>
    /// This is the PropertiesChanged signal: the interface, the changed values and the names of
    /// invalidated properties. The interface_ spelling avoids the C# keyword.
    /// </summary>
    Task<IDisposable> WatchPropertiesChangedAsync(Action<(string interface_, IDictionary<string, object> changed, string[] invalidated)> handler);
}

[DBusInterface("org.freedesktop.DBus.ObjectManager")]
public interface IObjectManager : IDBusObject
{
    Task<IDictionary<ObjectPath, IDictionary<string, IDictionary<string, object>>>> GetManagedObjectsAsync();
}

[DBusInterface("org.bluez.Adapter1")]
public interface IBluetoothAdapter : IDBusObject
{
    Task StartDiscoveryAsync();
    Task StopDiscoveryAsync();
}

/// <summary>
/// The app exports this object for the tray host to call; PropertyType supplies the properties that
/// GetAllAsync and GetAsync return.
/// </summary>
[DBusInterface("org.kde.StatusNotifierItem", PropertyType = typeof(LinuxTrayProperties))]
public interface IStatusNotifierItem : IDBusObject
{
    Task ActivateAsync(int x, int y);
    Task SecondaryActivateAsync(int x, int y);
    Task ContextMenuAsync(int x, int y);
    Task ScrollAsync(int delta, string orientation);
    /// <summary>
    /// Here GetAllAsync and GetAsync are the property pattern of this interface, unlike in
    /// IBusProperties.
    /// </summary>
    Task<IDictionary<string, object>> GetAllAsync();
    Task<object> GetAsync(string property);
    /// <summary>
    /// Watch members of an exported interface declare the signals that the object emits.
    /// </summary>
    Task<IDisposable> WatchNewMenuAsync(Action handler);
    Task<IDisposable> WatchNewStatusAsync(Action<string> handler);
}

[DBusInterface("com.canonical.dbusmenu", PropertyType = typeof(LinuxDesktopMenuProperties))]
public interface IDesktopMenu : IDBusObject
{
    /// <summary>
    /// Returns the layout revision and the root node (id, properties, children); each child is a
    /// variant holding another node.
    /// </summary>
    Task<(uint, (int, IDictionary<string, object>, object[]))> GetLayoutAsync(int parentId, int recursionDepth, string[] propertyNames);
    Task<(int, IDictionary<string, object>)[]> GetGroupPropertiesAsync(int[] ids, string[] propertyNames);
    Task<object> GetPropertyAsync(int id, string name);
    Task EventAsync(int id, string eventId, object data, uint timestamp);
    /// <summary>
    /// Returns the ids that were not found.
    /// </summary>
    Task<int[]> EventGroupAsync((int, string, object, uint)[] events);
    Task<bool> AboutToShowAsync(int id);
    /// <summary>
    /// Returns the ids whose menus need an update, then the ids that were not found.
    /// </summary>
    Task<(int[], int[])> AboutToShowGroupAsync(int[] ids);
    Task<IDictionary<string, object>> GetAllAsync();
    Task<object> GetAsync(string property);
    /// <summary>
    /// The signal carries the new revision and the parent id whose subtree changed.
    /// </summary>
    Task<IDisposable> WatchLayoutUpdatedAsync(Action<(uint, int)> handler);
}

[DBusInterface("org.kde.StatusNotifierWatcher")]
public interface IStatusNotifierWatcher : IDBusObject
{
    Task RegisterStatusNotifierItemAsync(string service);
    Task<object> GetAsync(string property);
}

[DBusInterface("org.freedesktop.Notifications")]
public interface IDesktopNotifications : IDBusObject
{
    /// <summary>
    /// A replacesId of 0 creates a new notification; the returned id is what Close and the signals
    /// refer to.
    /// </summary>
    Task<uint> NotifyAsync(string appName, uint replacesId, string appIcon, string summary, string body, string[] actions, IDictionary<string, object> hints, int expireTimeout);
    Task CloseNotificationAsync(uint id);
    Task<IDisposable> WatchActionInvokedAsync(Action<(uint Id, string ActionKey)> handler);
    Task<IDisposable> WatchNotificationClosedAsync(Action<(uint Id, uint Reason)> handler);
}

[DBusInterface("org.freedesktop.host.portal.Registry")]
public interface IHostPortalRegistry : IDBusObject
{
    Task RegisterAsync(string appId, IDictionary<string, object> options);
}

[DBusInterface("org.freedesktop.portal.GlobalShortcuts")]
public interface IGlobalShortcutsPortal : IDBusObject
{
    /// <summary>
    /// Portal calls return a Request handle; the result arrives later in that request's Response
    /// signal, not in the return value.
    /// </summary>
    Task<ObjectPath> CreateSessionAsync(IDictionary<string, object> options);
    Task<ObjectPath> BindShortcutsAsync(ObjectPath sessionHandle, (string, IDictionary<string, object>)[] shortcuts, string parentWindow, IDictionary<string, object> options);
    Task<ObjectPath> ListShortcutsAsync(ObjectPath sessionHandle, IDictionary<string, object> options);
    Task<IDisposable> WatchActivatedAsync(Action<(ObjectPath sessionHandle, string shortcutId, ulong timestamp, IDictionary<string, object> options)> handler);
}

[DBusInterface("org.freedesktop.portal.Request")]
public interface IPortalRequest : IDBusObject
{
    Task CloseAsync();
    /// <summary>
    /// A response of 0 means success; any other value means cancelled or failed, and results may
    /// then be empty.
    /// </summary>
    Task<IDisposable> WatchResponseAsync(Action<(uint response, IDictionary<string, object> results)> handler);
}

[DBusInterface("org.freedesktop.portal.Session")]
public interface IPortalSession : IDBusObject
{
    /// <summary>
    /// Closing the session ends the shortcuts bound in it.
    /// </summary>
    Task CloseAsync();
}
