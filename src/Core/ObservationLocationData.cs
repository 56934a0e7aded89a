namespace HotspotObserver;

/// <summary>Saved places and the Wi-Fi evidence used to recognize them (stored in AppSettings.Locations).</summary>
public sealed class ObservationLocationData
{
    public MobileAccessPointData Mobility { get; set; } = new();
    /// <summary>Access points seen while recognizing places, keyed by ObservationLocations.AccessPointKey.</summary>
    public Dictionary<string, LocationAccessPoint> RecognitionNetworks { get; set; } = new(StringComparer.Ordinal);
    /// <summary>Network names the user marked as mobile or shared; never used as place evidence.</summary>
    public List<string> MobileNetworkNames { get; set; } = [];
    /// <summary>Access point keys the user marked as mobile or shared.</summary>
    public List<string> MobileAccessPoints { get; set; } = [];
    public List<ObservationLocation> Locations { get; set; } = [];
    public bool DetectAutomatically { get; set; } = true;
    public bool PromptForNewLocations { get; set; } = true;
    /// <summary>Profile key ("Kind:Address") to the ids of the places it was observed at.</summary>
    public Dictionary<string, List<string>> ItemLocations { get; set; } = new(StringComparer.Ordinal);
    public bool ImportedLegacyProfiles { get; set; }
    /// <summary>The place the user confirmed last; restored as the current place at start.</summary>
    public string? ManualLocationId { get; set; }
}

/// <summary>One saved place.</summary>
public sealed class ObservationLocation
{
    public string Id { get; set; } = "";
    public string Name { get; set; } = "";
    public string Notes { get; set; } = "";
    public DateTimeOffset Created { get; set; }
    public DateTimeOffset LastRecognized { get; set; }
    public bool Archived { get; set; }
    /// <summary>Learned access point keys.</summary>
    public List<string> Fingerprint { get; set; } = [];
    /// <summary>The user's explicit choices: key to included (true) or excluded (false).</summary>
    public Dictionary<string, bool> FingerprintOverrides { get; set; } = new(StringComparer.Ordinal);
    public bool UseAutomaticFingerprint { get; set; } = true;
}

public sealed class LocationAccessPoint
{
    public string Name { get; set; } = "";
    public string Address { get; set; } = "";
    public DateTimeOffset FirstSeen { get; set; }
    public DateTimeOffset LastSeen { get; set; }
}

/// <summary>Evidence for telling mobile or shared access points (phones, trains) from fixed ones.</summary>
public sealed class MobileAccessPointData
{
    public bool Enabled { get; set; } = true;
    /// <summary>Number of the last observation session.</summary>
    public long Session { get; set; }
    public Dictionary<string, AccessPointMobilityEvidence> AccessPoints { get; set; } = new(StringComparer.Ordinal);
    public List<WiFiObservationContext> Contexts { get; set; } = [];
}

/// <summary>A set of fixed access points seen together (one surrounding).</summary>
public sealed class WiFiObservationContext
{
    public string Id { get; set; } = "";
    public List<string> Anchors { get; set; } = [];
    public int Sessions { get; set; }
    public long LastSession { get; set; }
    public DateTimeOffset LastSessionStarted { get; set; }
}

public sealed class AccessPointMobilityEvidence
{
    public int PresentSessions { get; set; }
    /// <summary>Times the surrounding changed to an unrelated one while this access point stayed present.</summary>
    public int UnrelatedContextChanges { get; set; }
    public long LastSession { get; set; }
    /// <summary>Context id to the sessions of that context in which this access point was present.</summary>
    public Dictionary<string, AccessPointContextEvidence> Contexts { get; set; } = new(StringComparer.Ordinal);
}

public sealed class AccessPointContextEvidence
{
    public int Sessions { get; set; }
    public DateTimeOffset LastSeen { get; set; }
}

/// <summary>What PlacesView shows about one access point's mobility.</summary>
public sealed record AccessPointMobilitySummary(
    bool LikelyMobile, int PresentSessions, int Contexts, int UnrelatedContextChanges,
    int SupportingSessions, int SupportingPresentSessions, double LowerBound);
