using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.System;
using Uno.UI.DataBinding;
using Uno.UI.Helpers;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// The page builder: the root grid, the main TabView and the content of each tab, built from the
/// checked-in pieces (the generated apply callbacks NamedElementSetup/OptionsLayoutSetup, the
/// generated handler classes and data templates, and the hand-written Initialize*/SetUp*/Apply*
/// helpers) instead of a MainPage.xaml.
/// Tab content is moved out of the TabView into one host grid by RetainedTabContent.
/// </summary>
public sealed partial class MainPage
{
    /// <summary>Short name for the generated scope class, so its nested handler and template types read shorter.</summary>
    private sealed class Scope : __MainPage_dec071949c7d0832876d5bc1f86d4aad { }

    private TabView MainTabs;
    private Grid _tabHost;
    private Button _scanNowButton;
    private ComboBox _signalFilter, _sortOrder;
    private TextBox _onlineSearch;
    private Grid _visiblePanes;
    private ItemsControl _newsList;

    /// <summary>
    /// Event handlers reach the page through this weak reference rather than holding the page
    /// itself.
    /// </summary>
    private ManagedWeakReference WeakPage => ((IWeakReferenceProvider)this).WeakReference;

    /// <summary>
    /// Returns the child, so building and placing can be chained.
    /// </summary>
    private static T Add<T>(Panel parent, T child) where T : UIElement { parent.Children.Add(child); return child; }

    private static T Place<T>(T element, int row, int column = 0) where T : FrameworkElement
    {
        Grid.SetRow(element, row);
        Grid.SetColumn(element, column);
        return element;
    }

    /// <summary>
    /// Sizes are separated by spaces: "a" is Auto, "*" or "2*" is Star, and a bare number is
    /// pixels. For example, "a * a" gives Auto, 1*, Auto.
    /// </summary>
    private static Grid NewGrid(string rows = "", string columns = "")
    {
        var grid = new Grid();
        foreach (var size in rows.Split(' ', StringSplitOptions.RemoveEmptyEntries)) grid.RowDefinitions.Add(new RowDefinition { Height = Length(size) });
        foreach (var size in columns.Split(' ', StringSplitOptions.RemoveEmptyEntries)) grid.ColumnDefinitions.Add(new ColumnDefinition { Width = Length(size) });
        return grid;
    }

    /// <summary>
    /// A lone "*" means a weight of 1. Any other token must parse as a number, or double.Parse
    /// throws.
    /// </summary>
    private static GridLength Length(string size) => size == "a" ? GridLength.Auto
        : size.EndsWith('*') ? new GridLength(size.Length == 1 ? 1 : double.Parse(size[..^1]), GridUnitType.Star)
        : new GridLength(double.Parse(size));

    private static FontIconSource TabIcon(string glyph) => new() { Glyph = glyph };

    private static DataTemplate Template(Func<object, Uno.UI.TemplateMaterializationSettings, UIElement> build)
        => MarkupHelper.CreateDataTemplate(null, (owner, settings) => build(owner, settings));

    /// <summary>
    /// The template ignores its owner and settings and builds a fresh element on each call.
    /// </summary>
    private DataTemplate PageTemplate(Func<UIElement> build) => Template((_, _) => build());

    /// <summary>The related-ID row of a group card (generated template of MainPage.RelatedIdTemplate.cs).</summary>
    private UIElement BuildActivityLogRelatedIdItem()
        => new Scope.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTem().Build(this, null);

    private void BuildPage()
    {
        // The name scope and owner are set before any tab is built.
        NameScope.SetNameScope(this, __nameScope);
        __nameScope.Owner = this;
        // Bindings with only a path, such as ScanCountdownText and IsScanNowEnabled, resolve
        // against the page itself.
        DataContext = this;
        var named = new NamedElementSetup { __that = this, page = this };
        var layout = new OptionsLayoutSetup();

        // Row 0 holds the tab strip at Auto height, and row 1 holds the shared host that receives
        // the tab content.
        var root = NewGrid("a *");
        // The accelerators are on the root grid, so Ctrl+Tab, Ctrl+Shift+Tab and F5 work wherever
        // focus sits on the page.
        root.KeyboardAccelerators.Add(Accelerator(VirtualKey.Tab, VirtualKeyModifiers.Control, new Scope.__PagΞ0_Gri_KeyAccΞ0_KeyAcc_Inv_Invoked_Handler(WeakPage).Invoke));
        root.KeyboardAccelerators.Add(Accelerator(VirtualKey.Tab, VirtualKeyModifiers.Control | VirtualKeyModifiers.Shift, new Scope.__PagΞ0_Gri_KeyAccΞ1_KeyAcc_Inv_Invoked_Handler(WeakPage).Invoke));
        root.KeyboardAccelerators.Add(Accelerator(VirtualKey.F5, VirtualKeyModifiers.None, new Scope.__PagΞ0_Gri_KeyAccΞ2_KeyAcc_Inv_Invoked_Handler(WeakPage).Invoke));
        _tabHost = Add(root, Place(new Grid(), 1));
        root.Loaded += ContentGridLoaded;

        MainTabs = Add(root, Place(new TabView { IsAddTabButtonVisible = false, TabWidthMode = TabViewWidthMode.SizeToContent }, 0));
        MainTabs.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVie_SelCha_SelectionChanged_Handler(WeakPage).Invoke;

        // The order of the AddTab calls is the order of the tabs. The names are the keys used by
        // Navigate, so "ActivityLog" must match ShowLog.
        AddTab("Observed", BuildVisibleHotspotsTab(named));
        AddTab("ActivityLog", BuildActivityLogTab(named));

        var recommendations = new TabViewItem { IconSource = TabIcon("\uE734") };
        InitializeRecommendationsTab(recommendations);
        var recommendationsView = new RecommendationsView();
        InitializeRecommendationsPanel(recommendationsView);
        _recommendations = recommendationsView;
        recommendations.Content = recommendationsView;
        AddTab("Recommendations", recommendations);

        var myNetworks = new TabViewItem { IconSource = TabIcon("\uE701") };
        InitializeMyNetworksTab(myNetworks);
        var myNetworksView = new MyNetworksView();
        InitializeMyNetworksPanel(myNetworksView);
        _myNetworks = myNetworksView;
        myNetworks.Content = myNetworksView;
        AddTab("MyNetworks", myNetworks);

        var statistics = new TabViewItem { IconSource = TabIcon("\uE9D9") };
        InitializeStatisticsTab(statistics);
        var statisticsView = new StatisticsView(_workspace);
        InitializeStatisticsPanel(statisticsView);
        _statistics = statisticsView;
        statistics.Content = statisticsView;
        AddTab("Statistics", statistics);

        AddTab("Profiles", BuildProfilesTab());

        var toolsIcon = TabIcon("\uE90F");
        SetUpToolsTabIcon(toolsIcon);
        var tools = new TabViewItem { IconSource = toolsIcon };
        SetUpToolsTab(tools);
        var toolsView = new ToolsView();
        SetUpToolsPanel(toolsView);
        _tools = toolsView;
        tools.Content = toolsView;
        AddTab("Tools", tools);

        AddTab("Options", BuildOptionsTab(named, layout));

        var feedbackIcon = TabIcon("\uED15");
        SetUpTabIconSource(feedbackIcon);
        var feedback = new TabViewItem { IconSource = feedbackIcon };
        SetUpFeedbackTab(feedback);
        var feedbackView = new FeedbackView();
        SetUpFeedbackPanel(feedbackView);
        feedback.Content = feedbackView;
        AddTab("Feedback", feedback);

        AddTab("About", BuildAboutTab());

        // This comes after every AddTab, so it sees the complete tab list.
        _tabContent.Initialize(MainTabs);
        Content = root;
        // _selected must be one of the names added above, or the dictionary lookup throws.
        MainTabs.SelectedItem = _views[_selected];
        // This runs last, once a tab is selected, to place that tab's content into the host.
        _tabContent.Show(MainTabs, _tabHost);
    }

    private void AddTab(string name, TabViewItem tab)
    {
        // The Tag carries the tab's name. Assigning through the indexer means a repeated name
        // replaces the map entry but still adds a second tab.
        tab.IsClosable = false;
        tab.Tag = name;
        _views[name] = tab;
        MainTabs.TabItems.Add(tab);
    }

    private static KeyboardAccelerator Accelerator(VirtualKey key, VirtualKeyModifiers modifiers,
        Windows.Foundation.TypedEventHandler<KeyboardAccelerator, KeyboardAcceleratorInvokedEventArgs> invoked)
    {
        var accelerator = new KeyboardAccelerator { Key = key, Modifiers = modifiers };
        accelerator.Invoked += invoked;
        return accelerator;
    }

    private TabViewItem BuildVisibleHotspotsTab(NamedElementSetup named)
    {
        var icon = TabIcon("\uE701");
        named.ApplyVisibleHotspotsTabIcon(icon);
        var tab = new TabViewItem { IsParsing = true, IconSource = icon };
        var grid = NewGrid("a a * a");
        grid.Padding = new Thickness(12);
        grid.RowSpacing = 8;

        var toolbar = Add(grid, NewGrid("", "* a"));
        var filters = Add(toolbar, new HorizontalFlowPanel { Spacing = 8 });
        _signalFilter = Add(filters, new ComboBox { ItemsSource = SignalFilterChoices, DisplayMemberPath = nameof(Choice.Label), MinWidth = 140 });
        _signalFilter.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ0_ComBox_SelCha_SelectionChanged_Handler(WeakPage).Invoke;
        _sortOrder = Add(filters, new ComboBox { ItemsSource = SortChoices, DisplayMemberPath = nameof(Choice.Label), MinWidth = 140 });
        _sortOrder.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ1_ComBox_SelCha_SelectionChanged_Handler(WeakPage).Invoke;
        var search = Add(filters, NewGrid("", "* a"));
        _onlineSearch = Add(search, new TextBox { MinWidth = 220 });
        _onlineSearch.TextChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ2_GriΞ0_TexBox_TexCha_TextChanged_Handler(WeakPage).Invoke;
        var clear = Add(search, Place(new Button { Content = new FontIcon { Glyph = "\uE711", FontSize = 12 } }, 0, 1));
        clear.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ2_GriΞ1_But_Cli_Click_Handler(WeakPage).Invoke;
        var scanContent = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        scanContent.Children.Add(new TextBlock { Text = _scanNowButtonText });
        var countdown = new TextBlock { Opacity = 0.7 };
        countdown.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(nameof(ScanCountdownText)) });
        scanContent.Children.Add(countdown);
        _scanNowButton = Add(toolbar, Place(new Button { Content = scanContent }, 0, 1));
        _scanNowButton.SetBinding(Control.IsEnabledProperty, new Binding { Path = new PropertyPath(nameof(IsScanNowEnabled)) });
        _scanNowButton.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler(WeakPage).Invoke;

        _adapterAvailabilityPanel = Add(grid, Place(new AdapterAvailabilityPanel(), 1));

        // The device list gets two thirds of the width and channel usage gets one third.
        _visiblePanes = Add(grid, Place(NewGrid("", "2* 1*"), 2));
        _visiblePanes.ColumnSpacing = 12;
        _visiblePanes.SizeChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_Gri_SizCha_SizeChanged_Handler(WeakPage).Invoke;
        var listHost = Add(_visiblePanes, new Grid());
        DevicesList = new ListView
        {
            ItemsSource = _displayedOnline,
            SelectionMode = ListViewSelectionMode.Single,
            ItemTemplate = Template((owner, settings) => new Scope.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTem().Build(this, settings)),
        };
        // A new style is made per list, so the lists share no Style instance.
        DevicesList.ItemContainerStyle = StretchedItems();
        DevicesList.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_SelCha_SelectionChanged_Handler(WeakPage).Invoke;
        _onlineView = DevicesList;
        RegisterRefresh("Observed", listHost, DevicesList);
        _channels = new ChannelUsageView();
        _channels.DeviceSelected += SelectChannelUsageInDevices;
        var channelPane = Add(_visiblePanes, Place(new ScrollViewer { Content = _channels }, 0, 1));

        var actions = new DataTransferActions { IsParsing = true };
        named.ApplyVisibleHotspotsDataTransferActions(actions);
        _visibleTransferActions = Add(grid, Place(actions, 3));
        tab.Content = grid;
        named.ApplyVisibleHotspotsTab(tab);
        return tab;
    }

    private DataTransferActions _visibleTransferActions, _activityLogTransferActions, _activityLogGroupTransferActions;

    /// <summary>
    /// Without the stretch setter, item content would size to its own width instead of filling the
    /// row.
    /// </summary>
    private static Style StretchedItems()
    {
        var style = new Style(typeof(ListViewItem));
        style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
        return style;
    }

    private TabViewItem BuildActivityLogTab(NamedElementSetup named)
    {
        var tab = new TabViewItem { IconSource = TabIcon("\uE81C") };
        InitializeActivityLogTab(tab);
        var grid = new Grid { Padding = new Thickness(12), ColumnSpacing = 4 };
        InitializeActivityLogGrid(grid);
        // The initial split is 2:1. The splitter later rewrites these star weights.
        var logColumn = new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) };
        named.ApplyActivityLogColumn(logColumn);
        grid.ColumnDefinitions.Add(logColumn);
        // This middle Auto column holds the 8 px splitter.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var devicesColumn = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
        named.ApplyActivityLogDevicesColumn(devicesColumn);
        grid.ColumnDefinitions.Add(devicesColumn);

        var log = Add(grid, NewGrid("a * a"));
        log.RowSpacing = 8;
        var search = Add(log, NewGrid("", "* a"));
        var searchBox = new TextBox { IsParsing = true };
        named.ApplyActivityLogSearchTextBox(searchBox);
        Add(search, searchBox);
        var clearIcon = new FontIcon { IsParsing = true, Glyph = "\uE711" };
        named.ApplyClearSearchIcon(clearIcon);
        var clear = new Button { IsParsing = true, Content = clearIcon };
        named.ApplyClearActivityLogSearchButton(clear);
        Add(search, Place(clear, 0, 1));
        var list = new ListView
        {
            IsParsing = true,
            ItemsSource = _desktopEvents,
            SelectionMode = ListViewSelectionMode.None,
            ItemTemplate = Template((owner, settings) => new Scope.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTem().Build(this, settings)),
            ItemContainerStyle = StretchedItems(),
        };
        list.Loading += ActivityLogListLoaded;
        named.ApplyActivityLogList(list);
        Add(log, list);
        var actions = new HorizontalFlowPanel { IsParsing = true, Spacing = 8 };
        _activityLogTransferActions = new DataTransferActions { IsParsing = true };
        named.ApplyActivityLogDataTransferActions(_activityLogTransferActions);
        Add(actions, _activityLogTransferActions);
        var firstIcon = new FontIcon { IsParsing = true, Glyph = "\uE74D" };
        named.ApplyFirstActionIcon(firstIcon);
        var first = new Button { IsParsing = true, Content = firstIcon };
        named.ApplyFirstActionButton(first);
        Add(actions, first);
        Add(actions, new AppBarSeparator());
        var secondIcon = new FontIcon { IsParsing = true, Glyph = "\uE74B" };
        named.ApplySecondActionIcon(secondIcon);
        var second = new Button { IsParsing = true, Content = secondIcon };
        named.ApplySecondActionButton(second);
        Add(actions, second);
        named.ApplyActivityLogActions(actions);
        Add(log, actions);

        // A transparent background, unlike a null one, is hit-testable. This lets the whole 8 px
        // grip take pointer events, not just the 1 px line.
        var splitter = new ResizeGripGrid { IsParsing = true, Width = 8, Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent) };
        var line = new Border { IsParsing = true, Width = 1, HorizontalAlignment = HorizontalAlignment.Center };
        named.ApplySplitterBorder(line);
        splitter.Children.Add(line);
        named.ApplyActivityLogSplitter(splitter);
        Add(grid, splitter);

        var pane = NewGrid("a a * a");
        pane.IsParsing = true;
        pane.RowSpacing = 8;
        var groups = new TabView { IsAddTabButtonVisible = false, TabWidthMode = TabViewWidthMode.SizeToContent };
        InitializeActivityLogGroupingTabs(groups);
        groups.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ0_TabVie_SelCha_SelectionChanged_Handler(WeakPage).Invoke;
        // Each tab's Tag is the grouping kind that OnActivityLogGroupingTabSelectionChanged reads,
        // and tab order follows these calls.
        groups.TabItems.Add(GroupTab(named.ApplyActivityLogProgramTabIcon, named.ApplyActivityLogProgramTab, "\uE7EF", ActivityLogGroupKind.Program));
        groups.TabItems.Add(GroupTab(named.ApplyActivityLogNetworksTabIcon, named.ApplyActivityLogNetworksTab, "\uE701", ActivityLogGroupKind.NetworkName));
        groups.TabItems.Add(GroupTab(named.ApplyActivityLogDevicesTabIcon, named.ApplyActivityLogDevicesTab, "\uE702", ActivityLogGroupKind.ShortDeviceId));
        // The Places tab has no icon callback, and its initializer lives on the page itself.
        groups.TabItems.Add(GroupTab(_ => { }, InitializeActivityLogPlacesTab, "\uE707", ActivityLogGroupKind.Place));
        Add(pane, groups);
        var deviceSearch = Add(pane, Place(NewGrid("", "* a"), 1));
        var deviceSearchBox = new TextBox();
        InitializeActivityLogDeviceSearchTextBox(deviceSearchBox);
        deviceSearchBox.TextChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ1_GriΞ0_TexBox_TexCha_TextChanged_Handler(WeakPage).Invoke;
        Add(deviceSearch, deviceSearchBox);
        var clearDevice = new Button { Content = new FontIcon { Glyph = "\uE711", FontSize = 12 } };
        InitializeClearActivityLogDeviceSearchButton(clearDevice);
        clearDevice.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ1_GriΞ1_But_Cli_Click_Handler(WeakPage).Invoke;
        Add(deviceSearch, Place(clearDevice, 0, 1));
        var devicesHost = new Grid();
        InitializeActivityLogDevicesListRefreshHost(devicesHost);
        Add(pane, devicesHost);
        var devices = new ListView
        {
            ItemsSource = _desktopGroups,
            SelectionMode = ListViewSelectionMode.Single,
            ItemTemplate = PageTemplate(BuildActivityLogDeviceItem),
            ItemContainerStyle = StretchedItems(),
        };
        InitializeActivityLogDevicesList(devices);
        devices.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_SelCha_SelectionChanged_Handler(WeakPage).Invoke;
        RegisterRefresh("ActivityLogGroups", devicesHost, devices);
        _activityLogGroupTransferActions = new DataTransferActions();
        InitializeActivityLogDataTransferActions(_activityLogGroupTransferActions);
        _activityLogGroupTransferActions.ExportRequested += new Scope.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ3_DatTraAct_ExpReq_ExportRequested_Handler(WeakPage).Invoke;
        _activityLogGroupTransferActions.CopyRequested += new Scope.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ3_DatTraAct_CopReq_CopyRequested_Handler(WeakPage).Invoke;
        Add(pane, _activityLogGroupTransferActions);
        named.ApplyActivityLogPane(pane);
        Add(grid, pane);
        tab.Content = grid;
        return tab;
    }

    private static TabViewItem GroupTab(Action<FontIconSource> applyIcon, Action<TabViewItem> apply, string glyph, ActivityLogGroupKind kind)
    {
        var icon = TabIcon(glyph);
        applyIcon(icon);
        var tab = new TabViewItem { IconSource = icon, IsClosable = false, Tag = kind };
        // The delegate's Target tells the callbacks apart: only the NamedElementSetup callbacks
        // get a tab marked IsParsing.
        if (apply.Target is NamedElementSetup) tab.IsParsing = true;
        apply(tab);
        return tab;
    }

    private LocationBar? _locationBar;

    private TabViewItem BuildProfilesTab()
    {
        var icon = TabIcon("\uE77B");
        SetUpProfilesTabIcon(icon);
        var tab = new TabViewItem { IconSource = icon };
        SetUpProfilesTab(tab);
        var grid = NewGrid("a * a a");
        grid.Padding = new Thickness(12);
        grid.RowSpacing = 8;
        var header = Add(grid, new HorizontalFlowPanel { Spacing = 12 });
        var kinds = new TabView { IsAddTabButtonVisible = false, TabWidthMode = TabViewWidthMode.SizeToContent };
        InitializeProfilesTabs(kinds);
        kinds.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ0_HorFloPanΞ0_TabVie_SelCha_SelectionChanged_Handler(WeakPage).Invoke;
        foreach (var (init, glyph) in new (Action<TabViewItem>, string)[] { (InitializeProfileNetworksTab, "\uE701"), (InitializeProfileDevicesTab, "\uE702"), (InitializeProfilePlacesTab, "\uE707") })
        {
            var kindTab = new TabViewItem { IconSource = TabIcon(glyph), IsClosable = false };
            init(kindTab);
            kinds.TabItems.Add(kindTab);
        }
        Add(header, kinds);
        var searchHost = new Grid();
        SetUpProfileSearchHost(searchHost);
        var search = Add(searchHost, NewGrid("", "* a"));
        var searchBox = new TextBox { MinWidth = 220 };
        InitializeProfileSearchTextBox(searchBox);
        searchBox.TextChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ0_HorFloPanΞ1_GriΞ0_GriΞ0_TexBox_TexCha_TextChanged_Handler(WeakPage).Invoke;
        Add(search, searchBox);
        var clear = new Button { Content = new FontIcon { Glyph = "\uE711", FontSize = 12 } };
        SetUpClearProfileSearchButton(clear);
        clear.Click += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ0_HorFloPanΞ1_GriΞ0_GriΞ1_But_Cli_Click_Handler(WeakPage).Invoke;
        Add(search, Place(clear, 0, 1));
        Add(header, searchHost);

        // The list and the details share one panel, in at most two columns of at least 320 px
        // each.
        var items = new ResponsiveColumnsPanel { MinColumnWidth = 320, MaxColumns = 2, Spacing = 12 };
        SetUpProfileItemsHost(items);
        var listHost = new Grid();
        SetUpProfilesListRefreshHost(listHost);
        var list = new ListView { ItemsSource = _desktopProfiles, SelectionMode = ListViewSelectionMode.Single, ItemTemplate = Template((_, _) => BuildProfileItemTemplate()) };
        SetUpProfilesList(list);
        list.SelectionChanged += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ0_GriΞ0_LisVie_SelCha_SelectionChanged_Handler(WeakPage).Invoke;
        RegisterRefresh("Profiles", listHost, list);
        items.Children.Add(listHost);
        var details = new ProfileDetailsView();
        SetUpProfileDetailsPanel(details);
        details.ProfileProfileClicked += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ1_ProDetVie_ProProCli_ProfileProfileClicked_Handler(WeakPage).Invoke;
        details.ProfileLogClicked += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ1_ProDetVie_ProLogCli_ProfileLogClicked_Handler(WeakPage).Invoke;
        details.ReobserveProfileLinkClicked += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ1_ProDetVie_ReoProLinCli_ReobserveProfileLinkClicked_Handler(WeakPage).Invoke;
        details.ProfileAddressProfileClicked += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ1_ProDetVie_ProAddProCli_ProfileAddressProfileClicked_Handler(WeakPage).Invoke;
        details.ProfileAddressLogClicked += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ1_ProDetVie_ProAddLogCli_ProfileAddressLogClicked_Handler(WeakPage).Invoke;
        details.ReobserveProfileAddressClicked += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ1_ProDetVie_ReoProAddCli_ReobserveProfileAddressClicked_Handler(WeakPage).Invoke;
        details.ViewItemStatisticsClicked += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ1_ProDetVie_VieIteStaCli_ViewItemStatisticsClicked_Handler(WeakPage).Invoke;
        details.DeleteProfileClicked += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ1_ResColPanΞ1_ProDetVie_DelProCli_DeleteProfileClicked_Handler(WeakPage).Invoke;
        items.Children.Add(details);
        Add(grid, items);
        // Places starts collapsed and takes the list's row.
        var places = new PlacesView { Visibility = Visibility.Collapsed };
        SetUpPlacesPanel(places);
        Add(grid, places);
        // The location bar (current place, browsed scope, detection and prompt toggles) shows with Places.
        _locationBar = Add(grid, Place(new LocationBar { Visibility = Visibility.Collapsed }, 3));
        var transfer = new DataTransferActions();
        SetUpProfileTransferActions(transfer);
        transfer.ExportRequested += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ3_DatTraAct_ExpReq_ExportRequested_Handler(WeakPage).Invoke;
        transfer.CopyRequested += new Scope.__PagΞ0_GriΞ1_TabVieΞ5_TabVieIteΞ0_GriΞ3_DatTraAct_CopReq_CopyRequested_Handler(WeakPage).Invoke;
        Add(grid, transfer);
        tab.Content = grid;
        return tab;
    }
}
