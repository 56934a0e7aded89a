using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// What the generated MainPage markup code expects the page to hold: the page name scope, the
/// elements it names (x:Name), the component slots that keep other built elements reachable,
/// and the two apply-callback holders NamedElementSetup and OptionsLayoutSetup.
/// </summary>
public sealed partial class MainPage
{
    /// <summary>
    /// Holds the names the generated markup code registers for this page. Lookups by x:Name resolve
    /// against this scope.
    /// </summary>
    private readonly NameScope __nameScope = new();

    // Component slots filled by the NamedElementSetup apply callbacks.
    private TabViewItem _component_1, _component_13, _component_15, _component_17;
    /// <summary>
    /// These slots keep the built icons, checks and texts reachable from the page after the apply
    /// callbacks have filled them.
    /// </summary>
    private FontIconSource _component_6, _component_12, _component_14, _component_16;
    private FontIcon _component_8, _component_9, _component_10, _component_47, _component_50, _component_54, _component_57, _component_60, _component_62, _component_65, _component_67, _component_69, _component_72, _component_74, _component_76, _component_79, _component_84, _component_87, _component_90, _component_93, _component_96;
    private Border _component_11;
    private CheckBox _component_48, _component_51, _component_52, _component_55, _component_58, _component_77, _component_80, _component_85, _component_88, _component_91, _component_94, _component_97;
    private TextBlock _component_49, _component_53, _component_56, _component_59, _component_61, _component_63, _component_64, _component_66, _component_68, _component_70, _component_71, _component_73, _component_75, _component_78, _component_81, _component_82, _component_83, _component_86, _component_89, _component_92, _component_95;

    // Named elements (x:Name).
    private TabViewItem VisibleHotspotsTab, ActivityLogTab, ActivityLogProgramTab, ActivityLogNetworksTab, ActivityLogDevicesTab, ActivityLogPlacesTab,
        RecommendationsTab, MyNetworksTab, StatisticsTab, ProfilesTab, ProfileNetworksTab, ProfileDevicesTab, ProfilePlacesTab, ToolsTab, OptionsTab, FeedbackTab;
    private TabView ActivityLogGroupingTabs, ProfilesTabs;
    private ListView DevicesList, ActivityLogList, ActivityLogDevicesList, ProfilesList;
    private TextBox ActivityLogSearchTextBox, ActivityLogDeviceSearchTextBox, ProfileSearchTextBox;
    private Button ClearActivityLogSearchButton, ClearActivityLogDeviceSearchButton, ClearProfileSearchButton;
    private Grid ActivityLogGrid, ActivityLogPane, ActivityLogDevicesListRefreshHost, ProfileSearchHost, ProfilesListRefreshHost;
    private ColumnDefinition ActivityLogColumn, ActivityLogDevicesColumn;
    private HorizontalFlowPanel ActivityLogActions;
    private ResizeGripGrid ActivityLogSplitter;
    private ResponsiveColumnsPanel ProfileItemsHost, WiFiAutomationOptionsPanel, OptionsSections;
    private ProfileDetailsView ProfileDetailsPanel;
    private PlacesView PlacesPanel;
    private DataTransferActions ProfileTransferActions;
    private RecommendationsView RecommendationsPanel;
    private MyNetworksView MyNetworksPanel;
    private StatisticsView StatisticsPanel;
    private ToolsView ToolsPanel;
    private FeedbackView FeedbackPanel;
    private CheckBox KeepWiFiConnectedCheckBox, AutomaticallySwitchWiFiCheckBox, SwitchWiFiOnlyWhenIdleCheckBox, AllowOpenWiFiNetworksCheckBox,
        OnlyKnownInternetWiFiNetworksCheckBox, ScanWiFiCheckBox, ScanBluetoothCheckBox, AccessibleWiFiOnlyCheckBox;
    private ComboBox WiFiHotkeyCombo, WiFiRatingWeightCombo, LanguagePicker;
    private TextBlock WiFiHotkeyStatus;
    private HyperlinkButton WindowsLanguageSettingsLink;
    private RotateTransform AboutRefreshRotation;

    private sealed partial class NamedElementSetup
    {
        /// <summary>
        /// The same base URI constant is declared in each setup class, and the copies must stay
        /// equal to each other.
        /// </summary>
        private const string __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad = "ms-appx:///MainPage.xaml";
        internal MainPage __that;
        internal MainPage page;
    }

    private sealed partial class OptionsLayoutSetup
    {
        /// <summary>
        /// This must match the constant in NamedElementSetup.
        /// </summary>
        private const string __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad = "ms-appx:///MainPage.xaml";
    }
}
