/*
 * View-model types for an activity log screen, plus a few small UI helpers. ActivityLogDeviceItem
 * holds one log group's counts, timestamps, categories and related IDs. It derives every label,
 * brush and Visibility from GroupKind and ShowsAllDevices (ShowsAllDevices marks a summary row).
 * Each setter passes the names of its dependent computed properties to SetProperty, so bindings
 * refresh together. HasSameDisplay and ReconcileRelatedIds let an existing item be compared with,
 * or updated toward, freshly built data instead of being replaced. The remaining classes model a
 * related ID entry, a news entry with an uppercase meta line, a grid that shows a horizontal
 * resize cursor, and a language choice with a localized label.
 */
using Microsoft.UI.Xaml;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
namespace HotspotObserver
{
    public sealed class ActivityLogDeviceItem : ObservableObject
    {
        /// <summary>
        /// Pure UI state for the expander. HasSameDisplay does not compare it, so rebuilding data
        /// leaves it alone.
        /// </summary>
        private bool _isTechnicalDetailsExpanded;
        private int _entryCount;
        private int _appearanceCount;
        private int _disappearanceCount;
        private TimeSpan? _averagePresenceDuration;
        private DeviceCategory _onlineCategoryState;
        public bool IsTechnicalDetailsExpanded
        {
            get => _isTechnicalDetailsExpanded;
            set => SetProperty(ref _isTechnicalDetailsExpanded, value);
        }
        /// <summary>
        /// Compares the values the item shows, using display strings rather than raw LastMentioned
        /// or AveragePresenceDuration. Related IDs are compared as ordered (Kind, Key) pairs with
        /// case-sensitive equality. So device keys "ab" and "AB" differ here even though
        /// RelatedIdItemsMatch treats them as the same. Throws if other is null.
        /// </summary>
        internal bool HasSameDisplay(ActivityLogDeviceItem other) =>
            GroupKind == other.GroupKind && Key == other.Key && Name == other.Name && Address == other.Address
            && ShowsAllDevices == other.ShowsAllDevices && EntryCount == other.EntryCount && AppearanceCount == other.AppearanceCount
            && DisappearanceCount == other.DisappearanceCount && LastMentionedDisplay == other.LastMentionedDisplay
            && AveragePresenceDisplay == other.AveragePresenceDisplay && OnlineCategoryState == other.OnlineCategoryState
            && OnlineCategory == other.OnlineCategory && Important == other.Important && Ignored == other.Ignored
            && RelatedIdsDisplay == other.RelatedIdsDisplay
            && RelatedIds.Select(item => (item.Kind, item.Key)).SequenceEqual(other.RelatedIds.Select(item => (item.Kind, item.Key)))
            && TechnicalDetails == other.TechnicalDetails;

        public string TechnicalDetails
        {
            get => _technicalDetails;
            set => SetProperty(ref _technicalDetails, value);
        }
        /// <summary>
        /// Depends only on get-only properties, so it never needs a change notification.
        /// </summary>
        public Visibility TechnicalDetailsVisibility => GroupKind == ActivityLogGroupKind.NetworkName && !ShowsAllDevices
            ? Visibility.Visible : Visibility.Collapsed;

        private string _name = string.Empty;
        private DateTimeOffset _lastMentioned = DateTimeOffset.MinValue;
        /// <summary>
        /// Any unrecognized or null category string also formats as "Offline" in FormatCategory.
        /// </summary>
        private string _onlineCategory = "offline";
        private string _relatedIdsDisplay = string.Empty;
        private string _technicalDetails = string.Empty;
        /// <summary>
        /// Assigns backing fields directly, so construction raises no change notifications. A blank
        /// key falls back to the address, e.g. key "" and address "AA" give Key "AA". RelatedIds
        /// copies the given list into a new collection, and null yields an empty one.
        /// </summary>
        public ActivityLogDeviceItem(string name, string address, int entryCount,
            DateTimeOffset lastMentioned, TimeSpan? averagePresenceDuration = null,
            DeviceCategory onlineCategoryState = DeviceCategory.New, string onlineCategory = "offline",
            bool important = false, bool ignored = false, int appearanceCount = 0,
            int disappearanceCount = 0, bool showsAllDevices = false, string key = "",
            ActivityLogGroupKind groupKind = ActivityLogGroupKind.ShortDeviceId,
            string relatedIdsDisplay = "",
            IReadOnlyList<ActivityLogRelatedIdItem> relatedIds = null)
        {
            _name = name;
            Address = address;
            Key = string.IsNullOrWhiteSpace(key) ? address : key;
            GroupKind = groupKind;
            _entryCount = entryCount;
            _appearanceCount = appearanceCount;
            _disappearanceCount = disappearanceCount;
            _lastMentioned = lastMentioned;
            _averagePresenceDuration = averagePresenceDuration;
            _onlineCategoryState = onlineCategoryState;
            _onlineCategory = onlineCategory;
            _important = important;
            _ignored = ignored;
            _relatedIdsDisplay = relatedIdsDisplay;
            RelatedIds = new ObservableCollection<ActivityLogRelatedIdItem>(
                relatedIds ?? Array.Empty<ActivityLogRelatedIdItem>());
            ShowsAllDevices = showsAllDevices;
        }

        public string Name
        {
            get => _name;
            // HeaderDisplay is also raised because it returns Name for every group kind except
            // per-device rows.
            set => SetProperty(ref _name, value, nameof(Name), nameof(HeaderDisplay));
        }
        public string Address { get; }
        public string Key { get; }
        public ActivityLogGroupKind GroupKind { get; }
        /// <summary>
        /// Hidden on summary rows and on Program or Place groups, and shown for per-device and
        /// per-network rows.
        /// </summary>
        public Visibility StatisticsVisibility => ShowsAllDevices || GroupKind is ActivityLogGroupKind.Program or ActivityLogGroupKind.Place
            ? Visibility.Collapsed
            : Visibility.Visible;
        public string GroupKindDisplay => GroupKind switch
        {
            ActivityLogGroupKind.Program => "Program",
            ActivityLogGroupKind.Place => "Place",
            ActivityLogGroupKind.NetworkName => "Network name",
            _ => "Device ID"
        };
        /// <summary>
        /// Per-device rows show Key as the header, and every other kind shows Name.
        /// </summary>
        public string HeaderDisplay => ShowsAllDevices ? Name : GroupKind switch
        {
            ActivityLogGroupKind.NetworkName => Name,
            ActivityLogGroupKind.ShortDeviceId => Key,
            _ => Name
        };
        public Visibility HeaderTextVisibility => ShowsAllDevices || GroupKind is ActivityLogGroupKind.Program or ActivityLogGroupKind.Place
            ? Visibility.Visible
            : Visibility.Collapsed;
        public Visibility NetworkProfileLinkVisibility => !ShowsAllDevices && GroupKind == ActivityLogGroupKind.NetworkName
            ? Visibility.Visible : Visibility.Collapsed;
        public Visibility DeviceProfileLinkVisibility => !ShowsAllDevices && GroupKind == ActivityLogGroupKind.ShortDeviceId
            ? Visibility.Visible : Visibility.Collapsed;
        /// <summary>
        /// Only summary rows describe how the log is grouped. Per-group rows get an empty string.
        /// </summary>
        public string GroupKeyDisplay => ShowsAllDevices
            ? GroupKind switch
            {
                ActivityLogGroupKind.Program => "Program entries only",
                ActivityLogGroupKind.Place => "Grouped by place",
                ActivityLogGroupKind.NetworkName => "Grouped by network name",
                _ => "Grouped by device ID"
            }
            : string.Empty;
        public Visibility GroupKeyVisibility => ShowsAllDevices ? Visibility.Visible : Visibility.Collapsed;
        public string AddressDisplay => GroupKind == ActivityLogGroupKind.Program
            ? "No device or network attribution" : string.Empty;
        /// <summary>
        /// Visible only for Program rows, because AddressDisplay is empty for every other kind.
        /// </summary>
        public Visibility AddressVisibility => string.IsNullOrWhiteSpace(AddressDisplay)
            ? Visibility.Collapsed : Visibility.Visible;
        public int EntryCount
        {
            get => _entryCount;
            set => SetProperty(ref _entryCount, value, nameof(EntryCount), nameof(EntryCountDisplay));
        }
        public int AppearanceCount
        {
            get => _appearanceCount;
            set => SetProperty(ref _appearanceCount, value, nameof(AppearanceCount), nameof(PresenceEventCountDisplay));
        }
        public int DisappearanceCount
        {
            get => _disappearanceCount;
            set => SetProperty(ref _disappearanceCount, value, nameof(DisappearanceCount), nameof(PresenceEventCountDisplay));
        }
        public DateTimeOffset LastMentioned
        {
            get => _lastMentioned;
            set => SetProperty(ref _lastMentioned, value, nameof(LastMentioned), nameof(LastMentionedDisplay));
        }
        public TimeSpan? AveragePresenceDuration
        {
            get => _averagePresenceDuration;
            set => SetProperty(ref _averagePresenceDuration, value, nameof(AveragePresenceDuration),
                nameof(AveragePresenceDisplay), nameof(AveragePresenceVisibility));
        }
        public DeviceCategory OnlineCategoryState
        {
            get => _onlineCategoryState;
            // This enum is the "observed" category and OnlineCategory is the "online" one. Both
            // feed CategoryDisplay, so each setter raises it.
            set => SetProperty(ref _onlineCategoryState, value, nameof(OnlineCategoryState), nameof(IsVolatile), nameof(IsNew), nameof(IsReliable), nameof(CategoryDisplay), nameof(CategoryBrush), nameof(ObservedCategoryWord), nameof(ObservedCategoryBrush));
        }
        public string OnlineCategory
        {
            get => _onlineCategory;
            set => SetProperty(ref _onlineCategory, value, nameof(OnlineCategory), nameof(CategoryDisplay), nameof(OnlineCategoryWord), nameof(OnlineCategoryBrush));
        }
        public bool ShowsAllDevices { get; }
        public string RelatedIdsDisplay
        {
            get => _relatedIdsDisplay;
            set => SetProperty(ref _relatedIdsDisplay, value, nameof(RelatedIdsDisplay), nameof(RelatedIdsVisibility));
        }
        /// <summary>
        /// The private setter exists so DetachedSnapshot can give the copy its own collection.
        /// </summary>
        public ObservableCollection<ActivityLogRelatedIdItem> RelatedIds { get; private set; }
        /// <summary>
        /// Relies on the base copy having the same runtime type, or the cast throws. It replaces
        /// the copy's RelatedIds with a new collection holding the same item references. Later
        /// reconciliation of this item then cannot change the snapshot's list. The items are
        /// immutable, so sharing them is fine.
        /// </summary>
        internal override ObservableObject DetachedSnapshot()
        {
            var snapshot = (ActivityLogDeviceItem)base.DetachedSnapshot();
            snapshot.RelatedIds = new ObservableCollection<ActivityLogRelatedIdItem>(RelatedIds);
            return snapshot;
        }

        /// <summary>
        /// Collection edits do not raise property changes on this object, and RelatedIdsVisibility
        /// depends on the count. So the visibility is read before and after the reconcile, and a
        /// notification is raised only when it flips, e.g. from 0 items to 2.
        /// </summary>
        public void ReconcileRelatedIds(IReadOnlyList<ActivityLogRelatedIdItem> nextItems)
        {
            var previousVisibility = RelatedIdsVisibility;
            UiCollectionReconciler.Reconcile(
                RelatedIds, nextItems, RelatedIdItemsMatch);
            if (previousVisibility != RelatedIdsVisibility)
                OnPropertyChanged(nameof(RelatedIdsVisibility));
        }

        /// <summary>
        /// Wi-Fi network keys must match exactly, while other kinds ignore case. For example,
        /// device keys "aa:bb" and "AA:BB" match, but network keys "Home" and "home" do not.
        /// </summary>
        private static bool RelatedIdItemsMatch(
            ActivityLogRelatedIdItem first,
            ActivityLogRelatedIdItem second)
            => first.Kind == second.Kind &&
               string.Equals(first.Key, second.Key,
                   first.Kind == WirelessDeviceKind.WiFiNetwork
                       ? StringComparison.Ordinal
                       : StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// Driven by the RelatedIds count, not by RelatedIdsDisplay, although the RelatedIdsDisplay
        /// setter also raises it.
        /// </summary>
        public Visibility RelatedIdsVisibility => RelatedIds.Count == 0
            ? Visibility.Collapsed : Visibility.Visible;
        public string RelatedIdsToolTip => GroupKind == ActivityLogGroupKind.NetworkName
            ? "device IDs that have appeared in the log for this network's ID"
            : "network IDs that have appeared in the log for this device's ID";
        private bool _important;
        public bool Important
        {
            get => _important;
            set => SetProperty(ref _important, value);
        }
        public string ImportantToolTip => GroupKind == ActivityLogGroupKind.NetworkName
            ? "mark this network as Important for the global activity-log entry and online-category change notification rule"
            : "mark this device as Important for the global activity-log entry and online-category change notification rule";
        private bool _ignored;
        public bool Ignored
        {
            get => _ignored;
            set => SetProperty(ref _ignored, value);
        }
        /// <summary>
        /// The Important and Ignored checkboxes are hidden on summary and Place rows but stay
        /// visible for Program rows.
        /// </summary>
        public Visibility PreferenceVisibility
            => ShowsAllDevices || GroupKind == ActivityLogGroupKind.Place
                ? Visibility.Collapsed : Visibility.Visible;
        public string IgnoredToolTip => GroupKind == ActivityLogGroupKind.NetworkName
            ? "hide this network from observations until you uncheck Ignored"
            : "hide this device from observations until you uncheck Ignored";
        public Visibility CategoryVisibility
            => ShowsAllDevices || GroupKind == ActivityLogGroupKind.Place
                ? Visibility.Collapsed : Visibility.Visible;
        public Visibility PresenceEventCountVisibility
            => ShowsAllDevices || GroupKind == ActivityLogGroupKind.Place
                ? Visibility.Collapsed : Visibility.Visible;
        /// <summary>
        /// Needs both a per-group row and a known average. A null duration hides it, matching the
        /// empty AveragePresenceDisplay.
        /// </summary>
        public Visibility AveragePresenceVisibility
            => !ShowsAllDevices && AveragePresenceDuration is not null
                ? Visibility.Visible : Visibility.Collapsed;
        public bool IsVolatile => OnlineCategoryState == DeviceCategory.Volatile;
        public bool IsNew => OnlineCategoryState == DeviceCategory.New;
        public bool IsReliable => OnlineCategoryState == DeviceCategory.Reliable;
        /// <summary>
        /// Combines both categories, e.g. "online Reliable, observed New", before any localization
        /// of the words.
        /// </summary>
        public string CategoryDisplay => $"online {OnlineCategoryWord}, observed {ObservedCategoryWord}";
        public string CategoryLabel =>
            GroupKind == ActivityLogGroupKind.NetworkName ? "Network's category:" : "Device's category:";
        public string OnlineCategoryWord => Localization.Text(FormatCategory(OnlineCategory));
        /// <summary>
        /// The observed word comes from DeviceListItem's enum formatter, while the online word
        /// comes from the local string formatter below.
        /// </summary>
        public string ObservedCategoryWord => Localization.Text(DeviceListItem.FormatCategory(OnlineCategoryState));
        public Microsoft.UI.Xaml.Media.SolidColorBrush CategoryBrush => ObservedCategoryBrush;
        public Microsoft.UI.Xaml.Media.SolidColorBrush OnlineCategoryBrush => DeviceListItem.GetCategoryBrush(OnlineCategory);
        public Microsoft.UI.Xaml.Media.SolidColorBrush ObservedCategoryBrush => DeviceListItem.GetCategoryBrush(OnlineCategoryState);

        /// <summary>
        /// Per-group rows use the singular only for exactly one: 1 gives "1 log entry" and 3 gives
        /// "3 log entries". Summary rows always use the plural form.
        /// </summary>
        public string EntryCountDisplay
            => ShowsAllDevices ? $"{EntryCount} log entries" : $"{EntryCount} log {(EntryCount == 1 ? "entry" : "entries")}";
        public string PresenceEventCountDisplay =>
            $"appearances: {AppearanceCount}, disappearances: {DisappearanceCount}";
        /// <summary>
        /// DateTimeOffset.MinValue serves as "never mentioned" and yields an empty string.
        /// Otherwise the time is converted to local time and shown in the short "g" date-time
        /// pattern.
        /// </summary>
        public string LastMentionedDisplay =>
            !ShowsAllDevices && LastMentioned != DateTimeOffset.MinValue
                ? $"Last mentioned: {LastMentioned.LocalDateTime:g}"
                : string.Empty;
        public string AveragePresenceDisplay => AveragePresenceDuration is { } average
            ? $"Average presence: {DeviceListItem.FormatPresenceDuration(average)}" : string.Empty;
        /// <summary>
        /// Trims and lowercases the input first, so " Unstable " becomes "Volatile". A null
        /// category makes the switch input null, which falls to "Offline" along with any unknown
        /// word.
        /// </summary>
        private static string FormatCategory(string category) => category?.Trim().ToLowerInvariant() switch
        {
            "reliable" => "Reliable",
            "volatile" or "unstable" => "Volatile",
            "new" => "New",
            "none" => "None",
            _ => "Offline"
        };
    }
    public sealed class ActivityLogRelatedIdItem
    {
        public ActivityLogRelatedIdItem(WirelessDeviceKind kind, string key)
        {
            Kind = kind;
            Key = key;
        }
        public WirelessDeviceKind Kind { get; }
        public string Key { get; }
        /// <summary>
        /// Wi-Fi keys go through the shared network-name formatter, and every other kind is
        /// prefixed as a device ID.
        /// </summary>
        public string KeyDisplay =>
            Kind == WirelessDeviceKind.WiFiNetwork
                ? WirelessDeviceIdentity.FormatWiFiName(Key) : $"Device ID: {Key}";
    }
    /// <summary>
    /// Editable news entry whose meta line is rebuilt from Date and Tag.
    /// </summary>
    public sealed class AboutNewsItem : ObservableObject
    {
        private string _date;
        private string _tag;
        private string _title;
        private string _text;
        public string SourceTitle { get; }
        public AboutNewsItem(string date, string tag, string title, string text,
            string sourceTitle = null)
        {
            // Fixed at construction and defaults to the initial title. Later Title changes do not
            // update it.
            SourceTitle = sourceTitle ?? title;
            _date = date;
            _tag = tag;
            _title = title;
            _text = text;
        }
        public string Date
        {
            get => _date;
            set => SetProperty(ref _date, value, nameof(Date), nameof(MetaText));
        }
        public string Tag
        {
            get => _tag;
            set => SetProperty(ref _tag, value, nameof(Tag), nameof(MetaText));
        }
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }
        /// <summary>
        /// Localizes the date and tag, uppercases both with the current UI culture, and joins them
        /// with a spaced middle dot. The Date and Tag setters raise this property.
        /// </summary>
        public string MetaText =>
            Localization.Display(Date).ToUpper(System.Globalization.CultureInfo.CurrentUICulture) +
            "   ·   " +
            Localization.Text(Tag)
                .ToUpper(System.Globalization.CultureInfo.CurrentUICulture);
    }
    /// <summary>
    /// Grid used as a drag handle that shows the west-east resize cursor while the pointer is over
    /// it.
    /// </summary>
    public sealed class ResizeGripGrid : Microsoft.UI.Xaml.Controls.Grid
    {
        public ResizeGripGrid()
        {
            // ProtectedCursor is protected on UIElement, so only a derived class like this one can
            // set it.
            ProtectedCursor = Microsoft.UI.Input.InputSystemCursor.Create(
                Microsoft.UI.Input.InputSystemCursorShape.SizeWestEast);
        }
    }
    public sealed class LanguageOption : ObservableObject
    {
        private readonly string _label;
        public string Tag { get; }
        /// <summary>
        /// Localized on every read. Nothing here raises a change notification when the language
        /// changes.
        /// </summary>
        public string Label => Localization.Text(_label);
        public LanguageOption(string tag, string label)
        {
            Tag = tag;
            _label = label;
        }
    }
}
