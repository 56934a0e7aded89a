/*
 * Holds the main page's state: the system bus with its Wi‑Fi and Bluetooth observers, timers for
 * connection reads, the scan countdown and refreshes, caches and observable collections behind the
 * device, profile, activity log and online lists, and flags for startup, closing, updates and
 * window state. ItemIdentity turns the sender of a UI event into one (kind, name, address) shape.
 * It reads the element's Tag or DataContext, so one handler can serve devices, profiles, log
 * groups, related ids and log entries alike. Senders whose bound item matches none of those types
 * give null.
 */
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System.Collections.ObjectModel;
using UiXaml = Microsoft.UI.Xaml;
using HotspotObserver.Linux;
using System.ComponentModel;

namespace HotspotObserver.Ubuntu
{
    public sealed partial class MainPage : Page, INotifyPropertyChanged
    {
        private bool _draggingLogSplitter;
        private double _splitterX;
        private double _logWidth;
        private double _groupsWidth;

        private LinuxDesktopSession? _desktop;
        private LinuxGlobalShortcut? _shortcut;
        private LinuxUpdateService? _updates;
        private readonly DispatcherTimer _connectionTimer;
        private bool _readingConnection;
        private System.Threading.Tasks.Task? _connectionRead;
        private long _networkGeneration;
        private CheckBox? _keepConnected;
        private readonly ObservableCollection<AboutNewsItem> _news = new();
        private NetworkRecommendation[] _lastRecommendations = Array.Empty<NetworkRecommendation>();
        private System.Threading.CancellationTokenSource? _selectionCancellation;
        private System.Threading.Tasks.Task? _selection;
        private System.Threading.Tasks.Task? _desktopStartup;
        private bool _explicitQuit;
        /// <summary>
        /// Ordinal comparison, so keys that differ only in letter case or in culture-specific form
        /// count as separate entries.
        /// </summary>
        private readonly HashSet<string> _knownItems = new(StringComparer.Ordinal);
        private readonly ActivityLogSummaryCache[] _observedSummaryCaches;
        private bool _startingUpdate;
        internal Func<System.Threading.CancellationToken, System.Threading.Tasks.Task<bool>>? LaunchUpdateForCheckAsync;
        private ActivityLogGroupKind _historyGroup = ActivityLogGroupKind.Program;
        /// <summary>
        /// Starts at one day, grouped by program, with _historyFrom and _historyTo unset.
        /// </summary>
        private int _historyDays = 1;
        private DateTimeOffset? _historyFrom;
        private DateTimeOffset? _historyTo;
        private readonly ActivityLogSummaryCache _groupedHistoryCache = new(ActivityLogGroupKind.Program, 0, null, null);
        private IDisposable? _powerSubscription;
        private readonly ObservableCollection<DeviceListItem> _desktopOnline = new();
        private readonly ObservableCollection<DeviceListItem> _displayedOnline = new();
        private AdapterAvailabilityPanel? _adapterAvailabilityPanel;
        private bool _wifiAdapterUnavailable;
        private bool _bluetoothAdapterUnavailable;
        private readonly OnlineHistoryProjection.Cache _desktopPresenceCache = new();
        private OnlineHistoryProjection _desktopPresence = OnlineHistoryProjection.Empty;
        private string _desktopPresenceLocation = "";
        private long _desktopPresenceRevision;
        private readonly ObservableCollection<ProfileItem> _desktopProfiles = new();
        private readonly ProfileListPresenter _profilePresenter = new();
        private readonly ObservableCollection<ActivityLogDisplayItem> _desktopEvents = new();
        private readonly ActivityLogRowCache _activityLogRows = new();
        private readonly ObservableCollection<ActivityLogDeviceItem> _desktopGroups = new();
        private readonly PropertyChangedSubscriptionTracker<ProfileItem> _profileSubscriptions;
        private readonly PropertyChangedSubscriptionTracker<ActivityLogDeviceItem> _groupSubscriptions;
        private bool _applyingPresentation;
        private WirelessDeviceKind _profileKind = WirelessDeviceKind.WiFiNetwork;
        private ActivityLogDeviceItem? _selectedLogGroup;
        private string? _aboutUpdateStatus;
        private string? _readyUpdatePath;
        private bool _refreshingAbout;
        private Storyboard? _aboutRefreshAnimation;
        private string? _aboutNewsRefreshStatus;
        /// <summary>
        /// Keys are compared ordinally, with the same case-sensitive matching as _knownItems.
        /// </summary>
        private readonly Dictionary<string, object> _updatePresentationValues = new(StringComparer.Ordinal);
        internal Func<System.Threading.Tasks.Task>? CheckUpdateForCheckAsync;
        private readonly DispatcherTimer _countdownTimer;
        /// <summary>
        /// Set to the construction time, so the first countdown starts from a scan that is already
        /// due.
        /// </summary>
        private DateTimeOffset _nextScanAt = DateTimeOffset.Now;
        /// <summary>
        /// Initial countdown text, shown before any countdown value is computed.
        /// </summary>
        private string _scanCountdownText = "00:00:00";
        /// <summary>
        /// Initial label for the scan button, kept in a field so the text can be changed later.
        /// </summary>
        private string _scanNowButtonText = "Сканировать сейчас";
        private bool _windowStateInitialized;
        private bool _windowHidden;
        private bool _restoringMaximized;
        private readonly Window _window;
        private readonly CancellationTokenSource _lifetime = new();
        private readonly SystemBus _bus;
        private readonly NetworkManagerWiFiObserver _wifi;
        private readonly BlueZObserver _bluetooth;
        private readonly ObservationWorkspace _workspace;
        private readonly Dictionary<string, FrameworkElement> _views;
        private readonly RetainedTabContent _tabContent;
        private readonly Dictionary<string, RefreshingPanel> _regions;
        /// <summary>
        /// Keyed ordinally, like the other string-keyed maps on this page.
        /// </summary>
        private readonly Dictionary<string, string> _projectionKeys = new(StringComparer.Ordinal);
        private StatisticsView? _statistics;
        private ToolsView? _tools;
        private MyNetworksView? _myNetworks;
        private RecommendationsView? _recommendations;
        private ChannelUsageView? _channels;
        private readonly NetworkManagerConnections _connections;
        private readonly LinuxWiFiAutomation _automation;
        private readonly LinuxAutoConnectionControl _automaticConnections;
        private readonly ConnectedNetworkHistory _sessions = new();
        private readonly BusyOperationTracker _busy = new();
        private readonly ScanRefreshCoordinator _scans = new();
        private readonly ScanResultBuffer<ScanSnapshot> _scanResults = new();
        private readonly LatestUiRefresh _projections = new();
        private readonly DispatcherTimer _timer;
        private string _selected = "Observed";
        private bool _ready;
        private bool _closing;
        private bool _closeReady;
        private bool _initializationStarted;
        private readonly LaunchPageService _launchPages = new();
        /// <summary>
        /// Read once from the process command line when the page is constructed, and readonly, so
        /// the mode cannot change during the page's lifetime.
        /// </summary>
        private readonly bool _uiCheckMode = LinuxLaunchOptions.IsUiCheck(Environment.GetCommandLineArgs());
        /// <summary>
        /// RunContinuationsAsynchronously stops code that awaits this task from running inline on
        /// the thread that completes it, for example the UI thread when it signals that
        /// initialization is done.
        /// </summary>
        private readonly TaskCompletionSource _uiInitialized = new(TaskCreationOptions.RunContinuationsAsynchronously);
        private Exception? _uiCheckFailure;
        private bool _wifiEnabled;
        private bool _bluetoothEnabled;
        private ListView? _onlineView;
        private string? _lastLoggedStatus;

        /// <summary>
        /// Gets a nullable tuple, not an exception, so callers must treat a null result as an
        /// unrecognised sender and stop there.
        /// </summary>
        private (WirelessDeviceKind Kind, string Name, string Address)? ItemIdentity(object? sender)
        {
            // Tag wins over DataContext: an element with a non-null Tag is identified by its Tag
            // even when its DataContext holds a list item. A sender that is not a FrameworkElement
            // gives null and falls through to the null case.
            object? value = sender is FrameworkElement frameworkElement ? frameworkElement.Tag ?? frameworkElement.DataContext : null;
            // Log groups carry no kind of their own, so one is inferred from the name: a name that
            // is not a network display name becomes Bluetooth, otherwise Wi‑Fi network. A
            // related-id item uses its Key as both name and address. A log entry matches only when
            // Source.Kind is non-null, and a missing hotspot name or address becomes an empty
            // string.
            return value switch
            {
                DeviceListItem c => (c.Kind, c.Name, c.Address),
                ProfileItem p => (p.Kind, p.Name, p.Address),
                ActivityLogDeviceItem g => (!WirelessDeviceIdentity.IsNetworkDisplayName(g.Name) ? WirelessDeviceKind.Bluetooth : WirelessDeviceKind.WiFiNetwork, g.Name, g.Address),
                ActivityLogRelatedIdItem i => (i.Kind, i.Key, i.Key),
                ActivityLogDisplayItem { Source.Kind: { } kind } display => (kind, display.Source.HotspotName ?? "", display.Source.HotspotAddress ?? ""),
                _ => null
            };
        }
    }
}
