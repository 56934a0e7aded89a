/*
 * Bindable row for a saved network or device profile. Kind and Key are fixed at construction, and
 * the other fields are settable. Each setter raises change notifications for the computed display
 * strings and visibilities that read it. Display text is worded differently for networks and
 * devices, and several lines hide themselves when they would only repeat the key. HasSameValues
 * compares only the stored fields, which lets ProfilePresentation.Apply skip rows that have not
 * changed.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver;

public sealed class ProfileItem : ObservableObject
{
    /// <summary>
    /// Pure UI state; it is neither compared by HasSameValues nor copied by
    /// ProfilePresentation.Apply, so an expanded row stays expanded across refreshes.
    /// </summary>
    private bool _isTechnicalDetailsExpanded;
    private string _name;
    private string _address;
    private string _services;
    private DateTimeOffset _lastSeen;
    private string _annotation;
    private bool _important;
    private bool _ignored;

    public bool IsTechnicalDetailsExpanded
    {
        get => _isTechnicalDetailsExpanded;
        set => SetProperty(ref _isTechnicalDetailsExpanded, value);
    }

    /// <summary>
    /// Uses string ==, which compares ordinally and with case, so a name differing only in case
    /// counts as a change.
    /// </summary>
    internal bool HasSameValues(ProfileItem other)
        => Kind == other.Kind
           && Key == other.Key
           && Name == other.Name
           && Address == other.Address
           && Services == other.Services
           && LastSeen == other.LastSeen
           && Annotation == other.Annotation
           && Important == other.Important
           && Ignored == other.Ignored;

    public ProfileItem(
        WirelessDeviceKind kind,
        string key,
        string name,
        string address,
        string services,
        DateTimeOffset lastSeen,
        string annotation,
        bool important,
        bool ignored)
    {
        Kind = kind;
        Key = key;
        _name = name;
        _address = address;
        _services = services;
        _lastSeen = lastSeen;
        _annotation = annotation;
        _important = important;
        _ignored = ignored;
    }

    public WirelessDeviceKind Kind { get; }
    public string Key { get; }

    public string Name
    {
        get => _name;
        // Name also raises KeyDisplay, ServicesDisplay and ServicesVisibility, because any property
        // that depends on it must refresh when it changes.
        set => SetProperty(
            ref _name,
            value,
            nameof(Name),
            nameof(KeyDisplay),
            nameof(NameDisplay),
            nameof(NameVisibility),
            nameof(ServicesDisplay),
            nameof(ServicesVisibility));
    }

    /// <summary>
    /// ServicesDisplay depends on Address because any duplicated address is stripped from the
    /// services text.
    /// </summary>
    public string Address
    {
        get => _address;
        set => SetProperty(
            ref _address,
            value,
            nameof(Address),
            nameof(AddressDisplay),
            nameof(AddressVisibility),
            nameof(HasAddress),
            nameof(ServicesDisplay),
            nameof(ServicesVisibility));
    }

    public string Services
    {
        get => _services;
        set => SetProperty(
            ref _services,
            value,
            nameof(Services),
            nameof(ServicesDisplay),
            nameof(ServicesVisibility));
    }

    public DateTimeOffset LastSeen
    {
        get => _lastSeen;
        set
        {
            // Returns early so the previous display string is not formatted when nothing changes.
            if (_lastSeen == value)
            {
                return;
            }

            // LastSeenDisplay formats to the minute in local time. A change of a few seconds
            // within the same minute therefore raises only LastSeen, not LastSeenDisplay.
            var previous = LastSeenDisplay;
            if (SetProperty(ref _lastSeen, value) && previous != LastSeenDisplay)
            {
                OnPropertyChanged(nameof(LastSeenDisplay));
            }
        }
    }

    public string Annotation
    {
        get => _annotation;
        set => SetProperty(
            ref _annotation,
            value,
            nameof(Annotation),
            nameof(AnnotationDisplay),
            nameof(AnnotationVisibility));
    }

    public bool Important
    {
        get => _important;
        set => SetProperty(
            ref _important,
            value,
            nameof(Important),
            nameof(ImportantDisplay),
            nameof(ImportantVisibility));
    }

    public bool Ignored
    {
        get => _ignored;
        set => SetProperty(
            ref _ignored,
            value,
            nameof(Ignored),
            nameof(IgnoredDisplay),
            nameof(IgnoredVisibility));
    }

    /// <summary>
    /// Every kind other than WiFiNetwork, Bluetooth included, gets the second glyph.
    /// </summary>
    public string KindGlyph => Kind == WirelessDeviceKind.WiFiNetwork ? "\uE701" : "\uE702";
    public Visibility AnnotationVisibility
        => string.IsNullOrWhiteSpace(Annotation) ? Visibility.Collapsed : Visibility.Visible;

    public string KindDisplay => Kind == WirelessDeviceKind.WiFiNetwork ? "Network" : "Device";
    /// <summary>
    /// For a network, the Name is shown as-is when its primary display key equals Key; otherwise
    /// the display is formatted from Key alone.
    /// </summary>
    public string KeyDisplay => Kind == WirelessDeviceKind.WiFiNetwork
        ? GetNetworkKeyDisplay()
        : $"Device: {Key}";
    /// <summary>
    /// An empty result collapses NameVisibility, which is how a name that only repeats the key is
    /// hidden.
    /// </summary>
    public string NameDisplay => NameRepeatsKey ? string.Empty : $"Name: {Name}";
    public Visibility NameVisibility => string.IsNullOrWhiteSpace(NameDisplay) ? Visibility.Collapsed : Visibility.Visible;
    public string AddressDisplay
    {
        get
        {
            // For a network, any non-blank Address is shown as a device ID.
            if (Kind == WirelessDeviceKind.WiFiNetwork)
            {
                return string.IsNullOrWhiteSpace(Address) ? string.Empty : $"Device ID: {Address}";
            }

            // A device shows its address only when it differs from Key ignoring case, so Key
            // "aa:bb" with Address "AA:BB" gives an empty string.
            return !string.IsNullOrWhiteSpace(Address) && !string.Equals(Address, Key, StringComparison.OrdinalIgnoreCase)
                ? $"Last id: {Address}"
                : string.Empty;
        }
    }

    public Visibility AddressVisibility => string.IsNullOrWhiteSpace(AddressDisplay) ? Visibility.Collapsed : Visibility.Visible;
    /// <summary>
    /// Follows the display rather than the raw field, so a device whose Address equals its Key
    /// reports false.
    /// </summary>
    public bool HasAddress => AddressVisibility == Visibility.Visible;
    /// <summary>
    /// DateTimeOffset.MinValue serves as the value meaning no sighting is recorded.
    /// </summary>
    public string LastSeenDisplay => LastSeen == DateTimeOffset.MinValue
        ? "Last seen: unknown"
        : $"Last seen: {LastSeen.LocalDateTime:g}";

    public string ServicesDisplay
    {
        get
        {
            var services = GetNonDuplicatedServices();
            // A network always shows a services line, reading "unknown" when empty, while a device
            // with no services yields an empty string and collapses.
            return string.IsNullOrWhiteSpace(services)
                ? Kind == WirelessDeviceKind.WiFiNetwork
                    ? "Last observed Wi-Fi details: unknown"
                    : string.Empty
                : Kind == WirelessDeviceKind.WiFiNetwork
                    ? $"Last observed Wi-Fi details: {services}"
                    : $"Services: {services}";
        }
    }

    public Visibility ServicesVisibility => string.IsNullOrWhiteSpace(ServicesDisplay) ? Visibility.Collapsed : Visibility.Visible;
    public string AnnotationDisplay => string.IsNullOrWhiteSpace(Annotation) ? "Annotation: none" : $"Annotation: {Annotation}";
    public string ImportantDisplay => Important ? "Important" : string.Empty;
    public Visibility ImportantVisibility => Important ? Visibility.Visible : Visibility.Collapsed;
    /// <summary>
    /// A new brush is created on every read.
    /// </summary>
    public SolidColorBrush ImportantBrush => new(Colors.DodgerBlue);
    public string ImportantToolTip => Kind == WirelessDeviceKind.WiFiNetwork
        ? "mark this network as Important for the global activity-log entry and online-category change notification rule"
        : "mark this device as Important for the global activity-log entry and online-category change notification rule";
    public string IgnoredDisplay => Ignored ? "Ignored" : string.Empty;
    public Visibility IgnoredVisibility => Ignored ? Visibility.Visible : Visibility.Collapsed;
    public SolidColorBrush IgnoredBrush => new(Colors.Firebrick);
    public string IgnoredToolTip => Kind == WirelessDeviceKind.WiFiNetwork
        ? "hide this network from observations until you uncheck Ignored"
        : "hide this device from observations until you uncheck Ignored";

    /// <summary>
    /// A blank name counts as repeating, so it is hidden. The trimmed name is then compared to Key
    /// ignoring case, and for networks a primary display key that matches Key ordinally also
    /// counts.
    /// </summary>
    private bool NameRepeatsKey
    {
        get
        {
            if (string.IsNullOrWhiteSpace(Name))
            {
                return true;
            }

            if (string.Equals(Name.Trim(), Key, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }

            return Kind == WirelessDeviceKind.WiFiNetwork
                   && WirelessDeviceIdentity.TryGetPrimaryDisplayNameKey(Name, out var primaryNameKey)
                   && string.Equals(primaryNameKey, Key, StringComparison.Ordinal);
        }
    }

    private string GetNetworkKeyDisplay()
        => WirelessDeviceIdentity.TryGetPrimaryDisplayNameKey(Name, out var primaryNameKey)
           && string.Equals(primaryNameKey, Key, StringComparison.Ordinal)
            ? Name
            : WirelessDeviceIdentity.FormatWiFiName(Key, null);

    /// <summary>
    /// Address duplicates are removed before signal bars are applied, so the result depends on both
    /// Services and Address.
    /// </summary>
    private string GetNonDuplicatedServices()
        => SignalStrengthDisplay.WithBars(DeviceListItem.RemoveDuplicateAddressFromServices(Services, Address));
}
