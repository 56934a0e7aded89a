using System.Text.Json.Serialization;

namespace HotspotObserver.Linux;

/// <summary>
/// The workspace in memory; also the shape of the legacy ubuntu-observations.json (LegacyUbuntuWorkspaceJson).
/// Original, DeletedNetworks and LoadedAddresses tie it to the store and are not part of that file.
/// </summary>
internal sealed class DesktopWorkspaceState
{
    public int SchemaVersion { get; set; } = 1;
    public string? AcceptedLicenseSha256 { get; set; }
    public string Language { get; set; } = "";
    public bool WiFiEnabled { get; set; } = true;
    public bool BluetoothEnabled { get; set; } = true;
    public List<ActivityLogEntry> History { get; set; } = [];
    /// <summary>Notes per profile key ("Kind:Address").</summary>
    public Dictionary<string, string> Notes { get; set; } = new(StringComparer.Ordinal);
    public AppSettings Settings { get; set; } = new();
    public List<ProfileRecord> Profiles { get; set; } = [];
    public ConnectedNetworkData Connections { get; set; } = new();
    /// <summary>Observed category per profile key ("Kind:Address").</summary>
    public Dictionary<string, string> ObservedCategories { get; set; } = new(StringComparer.Ordinal);

    /// <summary>The stored data this state was read from; holds the network preferences.</summary>
    [JsonIgnore] public DesktopSavedData Original { get; set; } = new();
    /// <summary>Network names deleted and not seen again since; the store keeps them, so they are not rebuilt from their access points.</summary>
    [JsonIgnore] public HashSet<string> DeletedNetworks { get; set; } = new(StringComparer.Ordinal);
    /// <summary>Addresses whose stored device record is owned by Profiles (or deleted).</summary>
    [JsonIgnore] public HashSet<string> LoadedAddresses { get; set; } = new(StringComparer.OrdinalIgnoreCase);
}

/// <summary>What the store in the workspace folder holds (one JSON file per part).</summary>
internal sealed class DesktopSavedData
{
    public int SchemaVersion { get; set; } = 1;
    public string Language { get; set; } = "";
    public bool WiFiEnabled { get; set; } = true;
    public bool BluetoothEnabled { get; set; } = true;
    public AppSettings Settings { get; set; } = new();
    /// <summary>Network preferences and summaries keyed by network name (networks.json).</summary>
    public Dictionary<string, NetworkHotspotRecord> Networks { get; set; } = new(StringComparer.Ordinal);
    /// <summary>Profiles of access points and devices keyed by address (devices.json).</summary>
    public Dictionary<string, ProfileRecord> Devices { get; set; } = new(StringComparer.OrdinalIgnoreCase);
    public List<ActivityLogEntry> History { get; set; } = [];
    public Dictionary<string, string> Notes { get; set; } = new(StringComparer.Ordinal);
    public Dictionary<string, string> ObservedCategories { get; set; } = new(StringComparer.Ordinal);
    public ConnectedNetworkData Connections { get; set; } = new();
    public HashSet<string> DeletedNetworks { get; set; } = new(StringComparer.Ordinal);
}

/// <summary>One Wi-Fi network by name: the user's preferences and the latest summary of its access points.</summary>
internal sealed class NetworkHotspotRecord
{
    public string Name { get; set; } = "";
    public string Services { get; set; } = "";
    public DateTimeOffset LastSeen { get; set; }
    public string Annotation { get; set; } = "";
    public bool Important { get; set; }
    public bool Ignored { get; set; }
    public string OnlineCategory { get; set; } = "new";
    public string ObservedCategory { get; set; } = "new";
    public string Preference { get; set; } = "";

    internal NetworkHotspotRecord Copy() => (NetworkHotspotRecord)MemberwiseClone();
}

/// <summary>The activity log of the current run; readers on other threads take a Snapshot.</summary>
internal sealed class ActivityHistory
{
    private readonly List<ActivityLogEntry> _entries = [];
    private readonly object _gate = new();

    internal int Count { get { lock (_gate) return _entries.Count; } }
    internal void Add(ActivityLogEntry entry) { lock (_gate) _entries.Add(entry); }
    internal void AddRange(IEnumerable<ActivityLogEntry> entries) { lock (_gate) _entries.AddRange(entries); }
    internal void Clear() { lock (_gate) _entries.Clear(); }
    internal int RemoveAll(Predicate<ActivityLogEntry> match) { lock (_gate) return _entries.RemoveAll(match); }
    internal int RemoveBefore(DateTimeOffset cutoff) => RemoveAll(entry => entry.Timestamp < cutoff);
    internal ActivityLogEntry[] Snapshot() { lock (_gate) return [.. _entries]; }
}
