/*
 * Holds one observed Wi-Fi network or wireless device as a bindable row. Raw observations such as
 * kind, name, address, signal, timestamps, categories, durations and rating live in backing
 * fields, and many derived strings, visibilities and brushes are computed each time they are read.
 * Each setter passes SetProperty the names of the derived properties that read its field, so a
 * change to one raw value lists every display value built from it. HasSameDisplay compares two
 * items by their formatted output. The static helpers format categories, durations and service
 * lists, and pick category colours.
 */
using System;
using System.Linq;
using static Microsoft.UI.Colors;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace HotspotObserver;

/// <summary>
/// Change notification comes from the ObservableObject base through SetProperty;
/// RecommendationRating and LastSeen use the boolean it returns to tell whether the stored value
/// actually changed.
/// </summary>
public sealed class DeviceListItem : ObservableObject
{
    private bool _isTechnicalDetailsExpanded;

    public bool IsTechnicalDetailsExpanded
    {
        get => _isTechnicalDetailsExpanded;
        set => SetProperty(ref _isTechnicalDetailsExpanded, value);
    }

    /// <summary>
    /// True only when every listed display value matches. Raw inputs are compared through their
    /// formatted forms: SignalDbm via SignalDisplay and SignalMeterValue, LastSeen via
    /// LastSeenDisplay, the durations via AveragePresenceDisplay and Services via ServicesDisplay.
    /// Two items whose raw values differ but render the same text therefore count as equal.
    /// IsTechnicalDetailsExpanded and RawSsid are not compared, and other must not be null.
    /// </summary>
    internal bool HasSameDisplay(DeviceListItem other) =>
        Kind == other.Kind
        && Name == other.Name
        && Address == other.Address
        && NetworkKey == other.NetworkKey
        && SignalDisplay == other.SignalDisplay
        && SignalMeterValue == other.SignalMeterValue
        && LastSeenDisplay == other.LastSeenDisplay
        && ServicesDisplay == other.ServicesDisplay
        && AveragePresenceDisplay == other.AveragePresenceDisplay
        && AveragePresenceVisibility == other.AveragePresenceVisibility
        && Important == other.Important
        && OnlineCategoryState == other.OnlineCategoryState
        && ObservedCategory == other.ObservedCategory
        && NetworkCategoryDisplay == other.NetworkCategoryDisplay
        && DeviceCategoryDisplay == other.DeviceCategoryDisplay
        && NetworkOnlineCategory == other.NetworkOnlineCategory
        && NetworkObservedCategory == other.NetworkObservedCategory
        && DeviceOnlineCategory == other.DeviceOnlineCategory
        && DeviceObservedCategory == other.DeviceObservedCategory
        && NetworkPresenceDisplay == other.NetworkPresenceDisplay
        && DevicePresenceDisplay == other.DevicePresenceDisplay
        && RecommendationRating == other.RecommendationRating
        && RecommendationDescription == other.RecommendationDescription;
    public string? RawSsid { get; set; }

    /// <summary>
    /// -1 is the not-yet-rated value, which RecommendationDisplay shows as "Pending" for Wi-Fi
    /// networks.
    /// </summary>
    private int _recommendationRating = -1;
    public int RecommendationRating
    {
        get => _recommendationRating;
        set
        {
            // Values are clamped before storing, so 150 is stored as 100 and -7 as -1;
            // RecommendationDisplay is announced only when the clamped value differs from the
            // stored one.
            if (SetProperty(ref _recommendationRating, Math.Clamp(value, -1, 100)))
            {
                OnPropertyChanged(nameof(RecommendationDisplay));
            }
        }
    }

    /// <summary>
    /// Non-network kinds always read "Not rated" whatever the rating; a network rated 72 reads
    /// "72/100".
    /// </summary>
    public string RecommendationDisplay =>
        Kind != WirelessDeviceKind.WiFiNetwork
            ? "Not rated"
            : RecommendationRating >= 0
                ? $"{RecommendationRating}/100"
                : "Pending";


    /// <summary>
    /// The rating panel shows only for Wi-Fi networks. The description field starts with
    /// placeholder text until a caller sets it.
    /// </summary>
    public Visibility RecommendationVisibility => Kind == WirelessDeviceKind.WiFiNetwork ? Visibility.Visible : Visibility.Collapsed;private string _recommendationDescription = "Recommendation rating is being calculated from observed Wi-Fi history.";
    public string RecommendationDescription { get => _recommendationDescription; set => SetProperty(ref _recommendationDescription, value); }

    private double? _signalDbm;
    public double? SignalDbm
    {
        get => _signalDbm;
        // SignalDbm feeds the text, the meter and all four bar opacities, so each of them is
        // listed.
        set => SetProperty(
            ref _signalDbm,
            value,
            nameof(SignalDbm),
            nameof(SignalDisplay),
            nameof(SignalBar1Opacity),
            nameof(SignalBar2Opacity),
            nameof(SignalBar3Opacity),
            nameof(SignalBar4Opacity),
            nameof(SignalMeterValue),
            nameof(SignalMeterVisibility));
    }

    public string SignalDisplay => SignalStrengthDisplay.Format(SignalDbm);
    public double SignalMeterValue => SignalStrengthDisplay.MeterValue(SignalDbm);
    /// <summary>
    /// Null, NaN and infinite readings hide the meter.
    /// </summary>
    public Visibility SignalMeterVisibility => SignalDbm is { } dbm && double.IsFinite(dbm) ? Visibility.Visible : Visibility.Collapsed;

    public double SignalBar1Opacity => GetSignalBarOpacity(1);
    public double SignalBar2Opacity => GetSignalBarOpacity(2);
    public double SignalBar3Opacity => GetSignalBarOpacity(3);
    public double SignalBar4Opacity => GetSignalBarOpacity(4);

    /// <summary>
    /// A bar is fully opaque when the bar rating reaches its index and dimmed to 0.15 otherwise;
    /// with a rating of 2, bars 1 and 2 are opaque and bars 3 and 4 are dim.
    /// </summary>
    private double GetSignalBarOpacity(int bar) => OnlineSignalFilter.GetBarRating(SignalDbm) >= bar ? 1.0 : 0.15;

    private WirelessDeviceKind _kind;
    public WirelessDeviceKind Kind
    {
        get => _kind;
        // Kind switches between network and device wording in the tooltip, recommendation,
        // services label, identity link and device ID, so each of those is listed.
        set => SetProperty(
            ref _kind,
            value,
            nameof(Kind),
            nameof(ConnectToolTip),
            nameof(RecommendationDisplay),
            nameof(RecommendationVisibility),
            nameof(NetworkKey),
            nameof(PrimaryIdentityNetworkKey),
            nameof(PrimaryIdentityDisplay),
            nameof(PrimaryIdentityLinkVisibility),
            nameof(DeviceIDDisplay),
            nameof(ServicesDisplay),
            nameof(ServicesVisibility));
    }

    public string ConnectToolTip =>
        Kind == WirelessDeviceKind.WiFiNetwork
            ? "Open Windows Wi-Fi connections, then select this network to connect."
            : "Pair this device using the Windows prompt. Already-paired devices open Windows Bluetooth settings.";

    private string _name = "(Unknown device)";
    public string Name
    {
        get => _name;
        set => SetProperty(
            ref _name,
            value,
            nameof(Name),
            nameof(NetworkKey),
            nameof(PrimaryIdentityNetworkKey),
            nameof(PrimaryIdentityDisplay),
            nameof(PrimaryIdentityLinkVisibility));
    }

    private string _address = string.Empty;
    public string Address
    {
        get => _address;
        set => SetProperty(
            ref _address,
            value,
            nameof(Address),
            nameof(DeviceIDDisplay),
            nameof(PrimaryIdentityLinkVisibility),
            nameof(ServicesDisplay),
            nameof(ServicesVisibility));
    }

    private DateTimeOffset _lastSeen = DateTimeOffset.MinValue;
    public DateTimeOffset LastSeen
    {
        get => _lastSeen;
        set
        {
            // The old text is read before the store, so LastSeenDisplay is announced only when the
            // rendered time changes; two timestamps that format to the same long time string raise
            // only the notification SetProperty makes for LastSeen.
            var previousDisplay = LastSeenDisplay;
            if (SetProperty(ref _lastSeen, value) && previousDisplay != LastSeenDisplay)
            {
                OnPropertyChanged(nameof(LastSeenDisplay));
            }
        }
    }

    private bool _important;
    public bool Important
    {
        get => _important;
        set => SetProperty(ref _important, value);
    }

    private string _services = string.Empty;
    public string Services
    {
        get => _services;
        set => SetProperty(ref _services, value, nameof(Services), nameof(ServicesDisplay), nameof(ServicesVisibility));
    }

    private DeviceCategory _onlineCategoryState;
    public DeviceCategory OnlineCategoryState
    {
        get => _onlineCategoryState;
        // The online category drives the Is* flags, the combined category text and the online
        // brush; CategoryBrush is listed because it reads the online brush.
        set => SetProperty(
            ref _onlineCategoryState,
            value,
            nameof(OnlineCategoryState),
            nameof(IsNew),
            nameof(IsVolatile),
            nameof(IsReliable),
            nameof(CategoryDisplay),
            nameof(CategoryBrush),
            nameof(OnlineCategoryWord),
            nameof(OnlineCategoryStateBrush));
    }

    private DeviceCategory _observedCategory;
    public DeviceCategory ObservedCategory
    {
        get => _observedCategory;
        set => SetProperty(
            ref _observedCategory,
            value,
            nameof(ObservedCategory),
            nameof(CategoryDisplay),
            nameof(ObservedCategoryWord),
            nameof(ObservedCategoryBrush));
    }

    /// <summary>
    /// Wi-Fi networks always get a line, reading "unknown" when no details remain after the address
    /// is removed. Other kinds get an empty string in that case, which collapses
    /// ServicesVisibility, so a device whose only service entry is its own address shows nothing.
    /// </summary>
    public string ServicesDisplay
    {
        get
        {
            var services = GetNonDuplicatedServices();
            return !string.IsNullOrWhiteSpace(services)
                ? (Kind == WirelessDeviceKind.WiFiNetwork ? "Wi-Fi technical details: " : "Services: ") + services
                : Kind == WirelessDeviceKind.WiFiNetwork ? "Wi-Fi technical details: unknown" : string.Empty;
        }
    }

    public Visibility ServicesVisibility
        => string.IsNullOrWhiteSpace(ServicesDisplay) ? Visibility.Collapsed : Visibility.Visible;
    /// <summary>
    /// Entries that repeat the address are removed before the text goes to
    /// SignalStrengthDisplay.WithBars.
    /// </summary>
    private string GetNonDuplicatedServices() => SignalStrengthDisplay.WithBars(RemoveDuplicateAddressFromServices(Services, Address));

    /// <summary>
    /// Both keys fall back to an empty string when WirelessDeviceIdentity cannot derive one from
    /// Name.
    /// </summary>
    public string NetworkKey => WirelessDeviceIdentity.TryGetNetworkNameKey(Name, out var key) ? key : string.Empty;
    public string PrimaryIdentityNetworkKey => WirelessDeviceIdentity.TryGetPrimaryDisplayNameKey(Name, out var key) ? key : string.Empty;
    public string PrimaryIdentityDisplay => Name;
    public string DeviceIDDisplay => !string.IsNullOrWhiteSpace(Address) ? "Device ID: " + Address : string.Empty;

    /// <summary>
    /// Networks need a non-blank NetworkKey to show the identity link; other kinds need a non-blank
    /// Address.
    /// </summary>
    public Visibility PrimaryIdentityLinkVisibility =>
        Kind == WirelessDeviceKind.WiFiNetwork
            ? !string.IsNullOrWhiteSpace(NetworkKey) ? Visibility.Visible : Visibility.Collapsed
            : !string.IsNullOrWhiteSpace(Address) ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// _presentDuration backs OnlineDuration; both durations feed the same presence text and
    /// visibility.
    /// </summary>
    private TimeSpan? _presentDuration;
    private TimeSpan? _averagePresenceDuration;

    public TimeSpan? AveragePresenceDuration
    {
        get => _averagePresenceDuration;
        set => SetProperty(
            ref _averagePresenceDuration,
            value,
            nameof(AveragePresenceDuration),
            nameof(AveragePresenceDisplay),
            nameof(AveragePresenceVisibility));
    }
    public TimeSpan? OnlineDuration
    {
        get => _presentDuration;
        set => SetProperty(
            ref _presentDuration,
            value,
            nameof(OnlineDuration),
            nameof(AveragePresenceDisplay),
            nameof(AveragePresenceVisibility));
    }


    /// <summary>
    /// The presence line shows as soon as either duration is known, and the missing one reads
    /// "unknown".
    /// </summary>
    public Visibility AveragePresenceVisibility => OnlineDuration.HasValue || AveragePresenceDuration.HasValue ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// For example, an OnlineDuration of 90 seconds with no average gives "Presence: online 1.5
    /// min, average unknown".
    /// </summary>
    public string AveragePresenceDisplay
    {
        get
        {
            var present = OnlineDuration.HasValue ? FormatPresenceDuration(OnlineDuration.Value) : "unknown";
            var average = AveragePresenceDuration.HasValue ? FormatPresenceDuration(AveragePresenceDuration.Value) : "unknown";
            return "Presence: online " + present + ", average " + average;
        }
    }

    /// <summary>
    /// DateTimeOffset.MinValue is the never-seen value and renders as empty; other values show
    /// local time in the long time pattern.
    /// </summary>
    public string LastSeenDisplay => LastSeen == DateTimeOffset.MinValue
        ? ""
        : $"Last seen: {LastSeen.LocalDateTime:T}";

    public bool IsVolatile => OnlineCategoryState == DeviceCategory.Volatile;
    public bool IsNew => OnlineCategoryState == DeviceCategory.New;
    public bool IsReliable => OnlineCategoryState == DeviceCategory.Reliable;
    public string CategoryDisplay => "online " + OnlineCategoryWord + ", observed " + ObservedCategoryWord;
    public string OnlineCategoryWord => Localization.Text(FormatCategory(OnlineCategoryState));
    public string ObservedCategoryWord => Localization.Text(FormatCategory(ObservedCategory));
    /// <summary>
    /// Each brush getter builds a new SolidColorBrush on every read; CategoryBrush mirrors the
    /// online brush.
    /// </summary>
    public SolidColorBrush CategoryBrush => OnlineCategoryStateBrush;
    public SolidColorBrush OnlineCategoryStateBrush => GetCategoryBrush(OnlineCategoryState);
    public SolidColorBrush ObservedCategoryBrush => GetCategoryBrush(ObservedCategory);

    private string _networkCategoryDisplay = string.Empty;
    public string NetworkCategoryDisplay { get => _networkCategoryDisplay; set => SetProperty(ref _networkCategoryDisplay, value, nameof(NetworkCategoryDisplay), nameof(NetworkCategoryVisibility)); }

    public Visibility NetworkCategoryVisibility => !string.IsNullOrWhiteSpace(NetworkCategoryDisplay) ? Visibility.Visible : Visibility.Collapsed;

    private string _deviceCategoryDisplay = string.Empty;
    public string DeviceCategoryDisplay { get => _deviceCategoryDisplay; set => SetProperty(ref _deviceCategoryDisplay, value); }

    /// <summary>
    /// These string categories start as "none" online and "new" observed. They are read through
    /// FormatCategoryWord and GetCategoryBrush(string) rather than the DeviceCategory enum.
    /// </summary>
    private string _networkOnlineCategory = "none";
    public string NetworkOnlineCategory { get => _networkOnlineCategory; set => SetProperty(ref _networkOnlineCategory, value, nameof(NetworkOnlineCategory), nameof(NetworkOnlineCategoryWord), nameof(NetworkOnlineCategoryBrush)); }
    private string _networkObservedCategory = "new";
    public string NetworkObservedCategory { get => _networkObservedCategory; set => SetProperty(ref _networkObservedCategory, value, nameof(NetworkObservedCategory), nameof(NetworkObservedCategoryWord), nameof(NetworkObservedCategoryBrush)); }
    private string _deviceOnlineCategory = "none";
    public string DeviceOnlineCategory { get => _deviceOnlineCategory; set => SetProperty(ref _deviceOnlineCategory, value, nameof(DeviceOnlineCategory), nameof(DeviceOnlineCategoryWord), nameof(DeviceOnlineCategoryBrush)); }
    private string _deviceObservedCategory = "new";
    public string DeviceObservedCategory { get => _deviceObservedCategory; set => SetProperty(ref _deviceObservedCategory, value, nameof(DeviceObservedCategory), nameof(DeviceObservedCategoryWord), nameof(DeviceObservedCategoryBrush)); }
    public string NetworkOnlineCategoryWord => Localization.Text(FormatCategoryWord(NetworkOnlineCategory));
    public string NetworkObservedCategoryWord => Localization.Text(FormatCategoryWord(NetworkObservedCategory));
    public string DeviceOnlineCategoryWord => Localization.Text(FormatCategoryWord(DeviceOnlineCategory));
    public string DeviceObservedCategoryWord => Localization.Text(FormatCategoryWord(DeviceObservedCategory));
    public SolidColorBrush NetworkOnlineCategoryBrush => GetCategoryBrush(NetworkOnlineCategory);
    public SolidColorBrush NetworkObservedCategoryBrush => GetCategoryBrush(NetworkObservedCategory);
    public SolidColorBrush DeviceOnlineCategoryBrush => GetCategoryBrush(DeviceOnlineCategory);
    public SolidColorBrush DeviceObservedCategoryBrush => GetCategoryBrush(DeviceObservedCategory);

    private string _networkPresenceDisplay = string.Empty;
    public string NetworkPresenceDisplay { get => _networkPresenceDisplay; set => SetProperty(ref _networkPresenceDisplay, value, nameof(NetworkPresenceDisplay), nameof(NetworkPresenceVisibility)); }
    public Visibility NetworkPresenceVisibility => !string.IsNullOrWhiteSpace(NetworkPresenceDisplay) ? Visibility.Visible : Visibility.Collapsed;

    private string _devicePresenceDisplay = string.Empty;
    public string DevicePresenceDisplay { get => _devicePresenceDisplay; set => SetProperty(ref _devicePresenceDisplay, value); }
    /// <summary>
    /// Any value other than Reliable or Volatile, including New, formats as "New".
    /// </summary>
    internal static string FormatCategory(DeviceCategory onlineCategoryState) =>
        onlineCategoryState switch
        {
            DeviceCategory.Reliable => "Reliable", DeviceCategory.Volatile => "Volatile", _ => "New"
        };

    /// <summary>
    /// Reliable is green, Volatile red and everything else goldenrod, which matches
    /// FormatCategory's fallback to "New".
    /// </summary>
    internal static SolidColorBrush GetCategoryBrush(DeviceCategory onlineCategoryState) => new SolidColorBrush(onlineCategoryState switch
    {
        DeviceCategory.Reliable => ForestGreen,
        DeviceCategory.Volatile => Firebrick,
        _ => Goldenrod
    });
    /// <summary>
    /// Matching ignores case and surrounding spaces. "unstable" shares the volatile red, "offline"
    /// and "none" are gray, and unrecognised text falls back to goldenrod.
    /// </summary>
    internal static SolidColorBrush GetCategoryBrush(string category) => new SolidColorBrush(category.Trim().ToLowerInvariant() switch
    {
        "volatile" => Firebrick,
        "unstable" => Firebrick,
        "reliable" => ForestGreen,
        "offline" => Gray,
        "none" => Gray,
        _ => Goldenrod
    });


    /// <summary>
    /// Known words match without regard to case, so " UNSTABLE " becomes "Volatile". Unknown
    /// non-blank text is returned exactly as passed, untrimmed. Null or blank input yields
    /// lowercase "none", unlike the "None" produced for the literal word.
    /// </summary>
    internal static string FormatCategoryWord(string? category) => category?.Trim().ToLowerInvariant() switch
    {
        "volatile" => "Volatile",
        "unstable" => "Volatile",
        "reliable" => "Reliable",
        "new" => "New",
        "offline" => "Offline",
        "none" => "None",
        _ => string.IsNullOrWhiteSpace(category) ? "none" : category
    };

    /// <summary>
    /// Uses the largest of seconds, minutes or hours that keeps the value under 60 of that unit,
    /// with at most one decimal.
    /// </summary>
    internal static string FormatPresenceDuration(TimeSpan duration)
    {
        // Values under a minute are rounded to whole seconds and never shown below 1, so 0.3 s
        // reads "1 sec", and a negative duration also reads "1 sec".
        if (duration.TotalSeconds < 60)
        {
            return $"{Math.Max(1, (int)Math.Round(duration.TotalSeconds))} sec";
        }

        // The "0.#" format drops a zero decimal: 120 s gives "2 min", 90 s "1.5 min" and 5400 s
        // "1.5 hr". Rounding can show 60 at a boundary, so 59.97 min gives "60 min".
        return duration.TotalMinutes < 60
            ? $"{Math.Round(duration.TotalMinutes, 1):0.#} min"
            : $"{Math.Round(duration.TotalHours, 1):0.#} hr";
    }

    /// <summary>
    /// Splits the comma-separated services, drops empty entries and any entry that names the same
    /// address, then rejoins the rest with ", ". For services "BSSID AA:BB:CC:DD:EE:FF, 5 GHz" and
    /// address "aa-bb-cc-dd-ee-ff", only "5 GHz" remains when the identity helper strips no prefix
    /// from either value.
    /// </summary>
    internal static string RemoveDuplicateAddressFromServices(string services, string address)
    {
        // With nothing to compare against, the text is only trimmed, and a null services value
        // becomes empty.
        if (string.IsNullOrWhiteSpace(services) || string.IsNullOrWhiteSpace(address))
        {
            return services?.Trim() ?? string.Empty;
        }

        var normalizedAddress = NormalizeAddressForComparison(address);
        // An address made only of separators, such as "::", normalises to blank and turns the
        // filter off.
        if (string.IsNullOrWhiteSpace(normalizedAddress))
        {
            return services.Trim();
        }

        var details = services
            .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .Where(detail => !IsDuplicateAddressDetail(detail, normalizedAddress))
            .ToList();

        return string.Join(", ", details);
    }

    /// <summary>
    /// A leading "BSSID " label, in any case, is skipped before comparing.
    /// </summary>
    private static bool IsDuplicateAddressDetail(string detail, string normalizedAddress)
    {
        var value = detail.StartsWith("BSSID ", StringComparison.OrdinalIgnoreCase)
            ? detail["BSSID ".Length..]
            : detail;

        return string.Equals(NormalizeAddressForComparison(value), normalizedAddress, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Uses the identity helper's prefix removal when it returns a value, otherwise the raw
    /// address. It then strips colons and dashes, trims and uppercases, so "aa-bb" and "AA:BB"
    /// compare equal when no prefix applies.
    /// </summary>
    private static string NormalizeAddressForComparison(string address) =>
        (WirelessDeviceIdentity.RemoveMacIdentifierPrefix(address) ?? address)
        .Replace(":", string.Empty, StringComparison.Ordinal)
        .Replace("-", string.Empty, StringComparison.Ordinal)
        .Trim()
        .ToUpperInvariant();
}
