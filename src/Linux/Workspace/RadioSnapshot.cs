namespace HotspotObserver.Linux;

/// <summary>One network or device seen in a scan.</summary>
internal sealed record RadioObservation(
    WirelessDeviceKind Kind,
    string Name,
    string Address,
    string Adapter,
    double? SignalDbm,
    DateTimeOffset Timestamp,
    string TechnicalDetails,
    string ObjectPath,
    string Ssid,
    string SsidHex);

/// <summary>
/// The result of one scan of one radio. Succeeded is false when the scan could not be trusted;
/// ExpectedState tells a known radio state (turned off, no adapter) from an error, and
/// RadioUnavailable that no adapter of the kind could scan.
/// </summary>
internal sealed record RadioSnapshot(
    WirelessDeviceKind Kind,
    IReadOnlyList<RadioObservation> Observations,
    bool Succeeded,
    string Status,
    bool ExpectedState,
    bool RadioUnavailable);
