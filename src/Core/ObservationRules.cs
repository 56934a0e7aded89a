using System.Globalization;
using System.Text.RegularExpressions;

namespace HotspotObserver;

/// <summary>How networks and devices are named in observations and the log.</summary>
internal static class WirelessDeviceIdentity
{
    internal const string NetworkPrefix = "Wi-Fi: ";
    private const string MacPrefix = "MAC ";

    /// <summary>"Wi-Fi: name"; a hidden network is named by its access point.</summary>
    internal static string FormatWiFiName(string name, string? address = null)
        => NetworkPrefix + (name.Length > 0 ? name : $"(hidden {address ?? ""})".Replace(" )", ")", StringComparison.Ordinal));

    internal static bool IsNetworkDisplayName(string name) => name.StartsWith(NetworkPrefix, StringComparison.Ordinal);

    internal static string StripNetworkDisplayNamePrefix(string? name)
        => name is null ? "" : IsNetworkDisplayName(name) ? name[NetworkPrefix.Length..] : name;

    internal static bool TryGetNetworkNameKey(string? name, out string key)
    {
        key = name is not null && IsNetworkDisplayName(name) ? StripNetworkDisplayNamePrefix(name) : "";
        return key.Length > 0;
    }

    /// <summary>The network key a display name stands for (the name of a Wi-Fi network).</summary>
    internal static bool TryGetPrimaryDisplayNameKey(string? name, out string key) => TryGetNetworkNameKey(name, out key);

    /// <summary>A hardware address in one form: upper case, colon separated.</summary>
    internal static string FormatMacIdentifier(string address) => address.Trim().ToUpperInvariant().Replace('-', ':');

    /// <summary>The address without a "MAC " label, or null when it has none.</summary>
    internal static string? RemoveMacIdentifierPrefix(string? address)
        => address is not null && address.StartsWith(MacPrefix, StringComparison.OrdinalIgnoreCase) ? address[MacPrefix.Length..].Trim() : null;
}

/// <summary>Signal strength texts and meters.</summary>
internal static class SignalStrengthDisplay
{
    internal static string Format(double? dbm)
        => dbm is { } value && double.IsFinite(value) ? value.ToString("0", CultureInfo.InvariantCulture) + " dBm" : "unavailable";

    /// <summary>-100 dBm or weaker is 0, -30 dBm or stronger is 100.</summary>
    internal static double MeterValue(double? dbm)
        => dbm is { } value && double.IsFinite(value) ? Math.Clamp((value + 100) / 70 * 100, 0, 100) : 0;

    /// <summary>Adds a bar meter after every "… dBm" value in a details text.</summary>
    internal static string WithBars(string? text)
        => Regex.Replace(text ?? "", @"-?\d+(\.\d+)? dBm", match =>
        {
            var bars = OnlineSignalFilter.GetBarRating(double.Parse(match.Value[..^4], CultureInfo.InvariantCulture));
            return match.Value + " " + new string('▮', bars) + new string('▯', 4 - bars);
        });
}

internal static class OnlineSignalFilter
{
    /// <summary>0 bars without a reading, else 1 to 4.</summary>
    internal static int GetBarRating(double? dbm) => dbm switch
    {
        null => 0,
        { } value when !double.IsFinite(value) => 0,
        >= -55 => 4,
        >= -65 => 3,
        >= -75 => 2,
        _ => 1,
    };
}

internal static class WiFiTechnicalDetails
{
    /// <summary>Band and channel of a centre frequency in kHz.</summary>
    internal static (string Band, int? Channel) Frequency(int kilohertz)
    {
        var mhz = kilohertz / 1000;
        return mhz switch
        {
            2484 => ("2.4 GHz", 14),
            >= 2412 and < 2484 => ("2.4 GHz", (mhz - 2407) / 5),
            >= 5925 and <= 7125 => ("6 GHz", (mhz - 5950) / 5),
            >= 5150 and < 5925 => ("5 GHz", (mhz - 5000) / 5),
            _ => ("unknown", null),
        };
    }

    /// <summary>The details without the fields that change on every scan (the measured signal).</summary>
    internal static string StableFields(string? details)
        => string.Join(", ", (details ?? "").Split(", ").Where(field => !field.StartsWith("RSSI:", StringComparison.Ordinal)));
}

/// <summary>Online categories from how long a network or device stays present.</summary>
internal static class ObservationCategoryPolicy
{
    internal static DeviceCategory OnlineCategory(DeviceCategory baseline, TimeSpan presence, int reliableSeconds)
        => presence.TotalSeconds >= reliableSeconds ? DeviceCategory.Reliable : baseline;

    internal static bool IsVolatile(TimeSpan presence, int thresholdSeconds) => presence.TotalSeconds < thresholdSeconds;
}

/// <summary>Modes of AppSettings.IgnoredEventFilterMode, in the order the options list shows them.</summary>
internal static class IgnoredEventFilter
{
    internal const string ModeNone = "none";
    internal const string ModeNetworks = "networks";
    internal const string ModeDevices = "devices";
    internal const string ModeAll = "all";
    internal static readonly string[] Modes = [ModeNone, ModeNetworks, ModeDevices, ModeAll];
}

internal static class IgnoredObservationPolicy
{
    /// <summary>Whether an observation of an ignored network or device is left out under the mode.</summary>
    internal static bool Matches(bool networkIgnored, bool deviceIgnored, string? mode) => mode switch
    {
        IgnoredEventFilter.ModeNetworks => networkIgnored,
        IgnoredEventFilter.ModeDevices => deviceIgnored,
        IgnoredEventFilter.ModeAll => networkIgnored || deviceIgnored,
        _ => false,
    };
}

internal static class WiFiRatingCalculator
{
    internal const string DefaultWeightMode = NetworkRecommendations.DefaultWeightMode;
}

internal static class LocalizationManager
{
    /// <summary>The language setting that follows the system language.</summary>
    internal const string SystemLanguageCode = "";
}

internal static class NotificationModes
{
    internal const string Extended = "extended";
    internal const string SimpleMax = "simple-max";
}

internal static class NotificationSoundModes
{
    internal const string EventSoundsPerSeverity = "per-severity";
}

internal static class WindowVisibilityState
{
    internal const string Visible = "visible";
    internal const string Hidden = "hidden";
}
