/*
 * LinuxTrayProperties and LinuxDesktopMenuProperties hold the read-only property values that
 * Tmds.DBus exposes for the tray item and its menu, and the item's Menu property points at /Menu.
 * LinuxTrayRegistration calls register for whichever bus owner is current. It chains each attempt
 * after the previous one so register calls never overlap. A generation counter lets a newer owner
 * change supersede older attempts, and changed reports availability flips.
 */
using System.IO;
using Tmds.DBus;

namespace HotspotObserver.Linux;

[Dictionary]
public sealed class LinuxTrayProperties
{
    [Property(Access = PropertyAccess.Read)]
    public string Category = "ApplicationStatus";
    [Property(Access = PropertyAccess.Read)]
    public string Id = "HotspotObserver";
    [Property(Access = PropertyAccess.Read)]
    public string Title = "Hotspot Observer";
    [Property(Access = PropertyAccess.Read)]
    public string Status = "Active";
    [Property(Access = PropertyAccess.Read)]
    public uint WindowId = 0;
    [Property(Access = PropertyAccess.Read)]
    public bool ItemIsMenu = false;
    [Property(Access = PropertyAccess.Read)]
    public string IconName = Path.Combine(AppContext.BaseDirectory, "Assets", "Square150x150Logo.scale-200.png");
    [Property(Access = PropertyAccess.Read)]
    public string IconThemePath = Path.Combine(AppContext.BaseDirectory, "Assets");
    [Property(Access = PropertyAccess.Read)]
    public (int Width, int Height, byte[] Pixels)[] IconPixmap = Array.Empty<(int, int, byte[])>();
    [Property(Access = PropertyAccess.Read)]
    public string OverlayIconName = "";
    [Property(Access = PropertyAccess.Read)]
    public (int Width, int Height, byte[] Pixels)[] OverlayIconPixmap = Array.Empty<(int, int, byte[])>();
    [Property(Access = PropertyAccess.Read)]
    public string AttentionIconName = "";
    [Property(Access = PropertyAccess.Read)]
    public (int Width, int Height, byte[] Pixels)[] AttentionIconPixmap = Array.Empty<(int, int, byte[])>();
    [Property(Access = PropertyAccess.Read)]
    public string AttentionMovieName = "";
    [Property(Access = PropertyAccess.Read)]
    public (string Title, (int Width, int Height, byte[] Pixels)[] Icons, string Body, string MarkupType) ToolTip =
        ("", Array.Empty<(int, int, byte[])>(), "Hotspot Observer", "");
    [Property(Access = PropertyAccess.Read)]
    public ObjectPath Menu = new("/Menu");
}

[Dictionary]
public sealed class LinuxDesktopMenuProperties
{
    [Property(Access = PropertyAccess.Read)]
    public uint Version = 4;
    [Property(Access = PropertyAccess.Read)]
    public string TextDirection = "ltr";
    [Property(Access = PropertyAccess.Read)]
    public string Status = "normal";
    [Property(Access = PropertyAccess.Read)]
    public string[] IconThemePath = Array.Empty<string>();
}

internal sealed class LinuxTrayRegistration(
    Func<string, Task> register,
    Action<bool> changed,
    Action<string> log) : IAsyncDisposable
{
    private readonly object _sync = new();
    private Task _pending = Task.CompletedTask;
    private string? _owner;
    private bool _available;
    private bool _disposed;
    /// <summary>
    /// Bumped on each accepted owner change, and a chained attempt whose number no longer matches
    /// gives up.
    /// </summary>
    private long _generation;

    internal bool Available { get { lock (_sync) return _available; } }
    internal Task Completion { get { lock (_sync) return _pending; } }

    internal Task OwnerChangedAsync(string owner)
    {
        lock (_sync)
        {
            // An empty owner means none, so availability drops and no registration follows.
            var value = string.IsNullOrEmpty(owner) ? null : owner;
            // Repeating the current owner, or calling after disposal, just returns the existing
            // chain.
            if (_disposed || value == _owner) return _pending;
            _owner = value;
            SetAvailable(false);
            // Example: owner A starts generation 1, then B arrives as generation 2. A's attempt
            // sees the mismatch once its register call returns and leaves availability false. B's
            // attempt runs only after A's has finished.
            return _pending = RegisterAsync(_pending, value, ++_generation);
        }
    }

    private async Task RegisterAsync(Task previous, string? owner, long generation)
    {
        await previous.ConfigureAwait(false);
        // Checked after the previous attempt completes, so a superseded or disposed attempt never
        // calls register.
        lock (_sync) if (_disposed || generation != _generation) return;
        if (owner is null) return;
        try
        {
            await register(owner).ConfigureAwait(false);
            // Rechecked because the owner may change, or disposal may begin, while register runs.
            lock (_sync) if (!_disposed && generation == _generation) SetAvailable(true);
        }
        catch (Exception ex) { log(ex.Message); }
    }

    /// <summary>
    /// Callers hold _sync, so changed runs inside the lock.
    /// </summary>
    private void SetAvailable(bool value)
    {
        if (_available == value) return;
        _available = value;
        changed(value);
    }

    public async ValueTask DisposeAsync()
    {
        Task pending;
        // Clears availability without calling changed, then waits for the last queued attempt to
        // finish.
        lock (_sync) { _disposed = true; _available = false; pending = _pending; }
        await pending.ConfigureAwait(false);
    }
}
