using System.Text.Json.Serialization;

namespace HotspotObserver;

/// <summary>The radio an observation came from. Stored as a number in workspace files.</summary>
public enum WirelessDeviceKind
{
    WiFiNetwork,
    Bluetooth,
}

/// <summary>What a log entry says happened to a network or device.</summary>
public enum ActivityLogDeviceActivity
{
    Unknown,
    Appeared,
    Disappeared,
    Changed,
    Smartphone,
}

/// <summary>Online category of a network or device, from how long and how often it is present.</summary>
public enum DeviceCategory
{
    New,
    Recurring,
    Reliable,
    Volatile,
}

/// <summary>One activity log line; compared by reference (rows and caches key on the instance).</summary>
public sealed class ActivityLogEntry
{
    public DateTimeOffset Timestamp { get; set; }
    public WirelessDeviceKind? Kind { get; set; }
    public ActivityLogDeviceActivity? Activity { get; set; }
    public string? HotspotName { get; set; }
    public string? HotspotAddress { get; set; }
    public string Message { get; set; } = "";
    public ObservationData? Observation { get; set; }
    public string? LocationId { get; set; }
    public string? LocationVisitId { get; set; }
    public string? LocationName { get; set; }
}

/// <summary>The measurement recorded with an appeared or changed entry.</summary>
public sealed record ObservationData(int Samples, double? SignalDbm, string TechnicalDetails, bool Online, bool Accessible);

/// <summary>Saved profile of one network (per BSSID) or device.</summary>
public sealed class ProfileRecord
{
    public WirelessDeviceKind Kind { get; set; }
    public string Key { get; set; } = "";
    public string Name { get; set; } = "";
    public string Address { get; set; } = "";
    public string Services { get; set; } = "";
    public DateTimeOffset LastSeen { get; set; }
    public string Annotation { get; set; } = "";
    public bool Important { get; set; }
    public bool Ignored { get; set; }
    public string OnlineCategory { get; set; } = "new";
    /// <summary>Old key "CurrentCategory"; moved into OnlineCategory on load.</summary>
    [JsonPropertyName("CurrentCategory")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public string? LegacyOnlineCategoryJsonMigration { get; set; }
}
