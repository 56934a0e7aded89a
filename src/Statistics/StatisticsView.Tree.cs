using System.Collections.ObjectModel;
using HotspotObserver.Linux;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.UI.DataBinding;
using Uno.UI.Helpers;

namespace HotspotObserver;

/// <summary>
/// The view tree of the Statistics tab, built in code. It calls the element set-up parts of the generated markup
/// (ComponentBuilder, ContentBuilder, NamedElementSetup, Initialize*, Configure*) for the elements they name, so the named fields,
/// handlers and localized texts are wired the way those parts expect. StatisticsView.xaml is another view's markup and
/// stays out of the build.
/// </summary>
public sealed partial class StatisticsView
{
    private const string __baseUri_StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47 = "ms-appx:///StatisticsView.xaml";
    private readonly NameScope __nameScope = new();
    /// <summary>
    /// Slots 12 to 26 are filled in BuildContent from the nine headings, the five tabs and the
    /// notice, in that order. Reordering that tuple changes which element each slot holds.
    /// </summary>
    private DependencyObject _component_0, _component_1, _component_2, _component_3, _component_4, _component_5, _component_6, _component_7,
        _component_8, _component_9, _component_10, _component_11, _component_12, _component_13, _component_14, _component_15, _component_16,
        _component_17, _component_18, _component_19, _component_20, _component_21, _component_22, _component_23, _component_24, _component_25, _component_26;
    private ComboBox KindFilter, RangeFilter;
    private StatisticsItemPicker ItemFilter;
    private HorizontalFlowPanel FilterBar, CustomDates;
    private CalendarDatePicker FromDate, ToDate;
    private SelectorBar StatisticsTabs;
    private Button AddComparison;
    private ItemsControl ComparisonCards;
    private Expander HeatmapDetails;
    private Image CoverageImage, CountImage, ComparisonImage, DurationImage;
    private ItemsRepeater HighlightsChart, CoverageChart, Timeline, PresenceChart, DurationChart, LossChart, SignalHistory, HeatmapChart;
    private TextBlock RefreshStatus, Summary, RangeCaption, CoveragePercent, CountCaption, CountScaleTop, CountAxisStart, CountAxisMiddle, CountAxisEnd,
        ComparisonHint, TimelineEmpty, PresenceEmpty, DurationCaption, LossEmpty, ObservationCaption, SignalEmpty, HeatmapCaption, HeatmapValues,
        TimePatternsCaption, HourScaleCaption, WeekdayScaleCaption, ServicesEmpty;
    private Grid HighlightsRefreshHost, CoverageChartSurface, CoverageChartRefreshHost, CountImageRefreshHost, ComparisonCardsRefreshHost, TimelineRefreshHost,
        PresenceChartRefreshHost, DurationChartRefreshHost, LossChartRefreshHost, SignalHistoryRefreshHost, HeatmapRefreshHost, TimePatternsGrid;
    private StackPanel ComparisonCardsSurface, ComparisonSection, OverviewPanel, DurationChartSurface, PresencePanel, SignalPanel, HeatmapSurface, WeekdayDistributionPanel;
    private readonly List<StackPanel> _tabPanels = [];
    private readonly List<RefreshingPanel> _refreshing = [];
    private readonly DataTransferActions _transfer = new();
    private StackPanel _page;
    private readonly IStatisticsView_Bindings Bindings;

    private sealed partial class NamedElementSetup
    {
        public StatisticsView __that, view;
    }

    private readonly ObservationWorkspace _workspace;

    internal StatisticsView(ObservationWorkspace workspace)
    {
        // The template resources are added before BuildContent because its last steps read
        // HighlightTemplate and ChartLegendTemplate from Resources. Bindings is created only after
        // BuildContent has filled the named fields.
        _workspace = workspace;
        Resources["PresenceTemplate"] = CreatePresenceTemplate();
        Resources["StatisticBarTemplate"] = CreateStatisticRowTemplate();
        Resources["ChartLegendTemplate"] = CreateStatisticRowCardTemplate();
        Resources["HeatmapTemplate"] = CreateHeatmapTemplate();
        Resources["HighlightTemplate"] = MarkupHelper.CreateDataTemplate(this, (_, settings) => new __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseCon_ResΞ0_DatTem().Build(this, settings));
        BuildContent();
        Bindings = new StatisticsView_Bindings(this);
        // Theme-dependent resources in the bindings are refreshed on every theme switch.
        ActualThemeChanged += (_, _) => Bindings.UpdateResources();
        Loaded += OnViewLoaded;
        Unloaded += OnViewUnloaded;
    }

    private void BuildContent()
    {
        // All three set-up helpers point back at this view.
        var component = new ComponentBuilder { __that = this, owner = this };
        var content = new ContentBuilder();
        var named = new NamedElementSetup { __that = this, view = this };
        // The page's SizeChanged handler is handed this weak reference rather than the view
        // itself.
        var owner = ((IWeakReferenceProvider)this).WeakReference;
        // The name scope is attached before any element below is created and initialized, so names
        // set during set-up belong to this view's scope.
        NameScope.SetNameScope(this, __nameScope);
        __nameScope.Owner = this;

        // With no template, ItemTemplate stays null, so a later Configure call or the ??= fallback
        // can supply it.
        ItemsRepeater Repeater(ObservableCollection<StatisticRow> rows, DataTemplate? template = null) => new() { ItemsSource = rows, ItemTemplate = template };
        DataTemplate Template(Func<UIElement> build) => MarkupHelper.CreateDataTemplate(this, (_, _) => build());
        // Every host passes through here, so _refreshing ends up with one entry per wrapped
        // section. The host is returned so it can sit inline in a Panel call.
        Grid Host(Grid host, FrameworkElement view) { _refreshing.Add(RefreshingPanel.Wrap(host, view)); return host; }
        // The generated callbacks end with CreationComplete, which needs IsParsing set first.
        T With<T>(T element, Action<T> initialize) where T : DependencyObject { if (element is FrameworkElement parsed) parsed.IsParsing = true; initialize(element); return element; }
        // Spacing defaults to 12, and initialize runs before the children are added.
        StackPanel Panel(Action<StackPanel>? initialize, params UIElement[] children)
        {
            var panel = new StackPanel { Spacing = 12 };
            initialize?.Invoke(panel);
            foreach (var child in children) panel.Children.Add(child);
            return panel;
        }
        // The heading indices do not follow page order. 0, 1 and 2 are in the overview, 4 is in
        // the comparison section, 3, 5, 6 and 7 are in presence, and 8 is in details.
        var headings = Enumerable.Range(0, 9).Select(_ => new TextBlock { FontWeight = FontWeights.SemiBold, FontSize = 18 }).ToArray();
        InitializeHeading1(headings[0]); InitializeHeading2(headings[1]); InitializeHeading3(headings[2]);
        InitializeHeading4(headings[3]); InitializeHeading5(headings[4]); InitializeHeading6(headings[5]);
        InitializeHeading7(headings[6]); InitializeHeading8(headings[7]); InitializeHeading9(headings[8]);
        var tabs = Enumerable.Range(0, 5).Select(_ => new SelectorBarItem()).ToArray();
        InitializeTab1(tabs[0]); InitializeTab2(tabs[1]); InitializeTab3(tabs[2]); InitializeTab4(tabs[3]); InitializeTab5(tabs[4]);
        // The notice starts open.
        var notice = With(new InfoBar { IsOpen = true, Severity = InfoBarSeverity.Informational }, InitializeNoticeBar);
        (_component_12, _component_13, _component_14, _component_15, _component_16, _component_17, _component_18, _component_19, _component_20) =
            (headings[0], headings[1], headings[2], headings[3], headings[4], headings[5], headings[6], headings[7], headings[8]);
        (_component_21, _component_22, _component_23, _component_24, _component_25, _component_26) = (tabs[0], tabs[1], tabs[2], tabs[3], tabs[4], notice);

        // Filters: radio, period, item, refresh and export, then the custom dates.
        var kind = With(new ComboBox { MinWidth = 160 }, named.InitializeKindFilter);
        var range = With(new ComboBox { MinWidth = 160 }, named.InitializeRangeFilter);
        // Items are added before SelectedIndex is set, since the index must point at an existing
        // item. Kind gets two options and starts on the first. Range gets five options and starts
        // on the second.
        foreach (var initialize in new Action<ComboBoxItem>[] { InitializeOptionItem1, InitializeOptionItem2 }) kind.Items.Add(With(new ComboBoxItem(), initialize));
        foreach (var initialize in new Action<ComboBoxItem>[] { InitializeOptionItem3, InitializeOptionItem4, InitializeOptionItem5, InitializeOptionItem6, InitializeOptionItem7 })
            range.Items.Add(With(new ComboBoxItem(), initialize));
        kind.SelectedIndex = 0;
        range.SelectedIndex = 1;
        var picker = With(new StatisticsItemPicker { Width = 280, ItemsSource = _choices }, named.InitializeItemFilter);
        var refresh = With(new Button { VerticalAlignment = VerticalAlignment.Bottom, Content = Panel(p => { p.Orientation = Orientation.Horizontal; p.Spacing = 8; },
            With(new FontIcon { Glyph = "\uE72C" }, named.InitializeRefreshIcon), With(new TextBlock(), InitializeOptionsLabel)) }, named.InitializeRefreshButton);
        // _transfer is created with the view and placed in the filter bar here. BuildContent runs
        // only from the constructor, so these handlers are attached once.
        _transfer.VerticalAlignment = VerticalAlignment.Bottom;
        _transfer.ExportRequested += OnExportRequested;
        _transfer.CopyRequested += OnCopyRequested;
        var filters = With(new HorizontalFlowPanel { Spacing = 12 }, named.InitializeFilterBar);
        foreach (var child in new UIElement[] { kind, range, picker, refresh, _transfer }) filters.Children.Add(child);
        var dates = With(new HorizontalFlowPanel { Spacing = 12, Visibility = Visibility.Collapsed }, named.InitializeCustomDates);
        // The custom range defaults to a seven-day span: from local midnight seven days back to
        // local midnight today. The dates stay hidden until the panel is made visible.
        dates.Children.Add(With(new CalendarDatePicker { Date = DateTimeOffset.Now.Date.AddDays(-7) }, named.InitializeFromDate));
        dates.Children.Add(With(new CalendarDatePicker { Date = DateTimeOffset.Now.Date }, named.InitializeToDate));

        // Overview: highlights, coverage, visible items over time, comparison.
        var highlights = With(new ItemsRepeater { ItemsSource = _highlights, Layout = new UniformGridLayout { MinItemWidth = 220, MinColumnSpacing = 12, MinRowSpacing = 12, ItemsStretch = UniformGridLayoutItemsStretch.Fill } }, named.InitializeHighlightsChart);
        var coverageSurface = With(new Grid { ColumnSpacing = 12, RowSpacing = 8 }, named.InitializeCoverageChartSurface);
        coverageSurface.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(176) });
        coverageSurface.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        for (var i = 0; i < 3; i++) coverageSurface.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        coverageSurface.Children.Add(With(new TextBlock { FontSize = 28, FontWeight = FontWeights.SemiBold }, named.InitializeCoveragePercent));
        coverageSurface.Children.Add(With(new ItemsRepeater { ItemsSource = _coverage }, named.InitializeCoverageChart));
        var coverageImage = With(new Image { Height = 22, Stretch = Stretch.Fill }, named.InitializeCoverageImage);
        // The image goes in the third row and spans both columns, under the 176-pixel percent
        // column and the star-sized chart column.
        Grid.SetRow(coverageImage, 2);
        Grid.SetColumnSpan(coverageImage, 2);
        coverageSurface.Children.Add(coverageImage);
        var countSurface = With(new Grid { ColumnSpacing = 8 }, named.InitializeCountSurface);
        countSurface.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        countSurface.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        countSurface.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        countSurface.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        countSurface.Children.Add(With(new TextBlock { VerticalAlignment = VerticalAlignment.Top }, named.InitializeCountScaleTop));
        var countImage = With(new Image { Height = 180, Stretch = Stretch.Fill }, named.InitializeCountImage);
        var yAxis = With(new Border { Width = 1, HorizontalAlignment = HorizontalAlignment.Left }, named.InitializeCountYAxis);
        var xAxis = With(new Border { Height = 1, VerticalAlignment = VerticalAlignment.Bottom }, named.InitializeCountXAxis);
        var axis = new Grid();
        axis.Children.Add(With(new TextBlock { HorizontalAlignment = HorizontalAlignment.Left }, named.InitializeCountAxisStart));
        axis.Children.Add(With(new TextBlock { HorizontalAlignment = HorizontalAlignment.Center }, named.InitializeCountAxisMiddle));
        axis.Children.Add(With(new TextBlock { HorizontalAlignment = HorizontalAlignment.Right }, named.InitializeCountAxisEnd));
        // All four elements share column 1. The image, both axis borders and the axis labels would
        // overlap in row 0, so the labels are moved to row 1 below the image. CountScaleTop stays
        // in column 0.
        foreach (var element in new FrameworkElement[] { countImage, yAxis, xAxis, axis }) { Grid.SetColumn(element, 1); countSurface.Children.Add(element); }
        Grid.SetRow(axis, 1);
        var addComparison = new Button { Content = Panel(p => { p.Orientation = Orientation.Horizontal; p.Spacing = 8; }, With(new FontIcon { Glyph = "\uE710" }, ConfigureAddComparisonIcon)) };
        ConfigureAddComparison(addComparison);
        var comparisonHint = With(With(new TextBlock { TextWrapping = TextWrapping.Wrap }, named.InitializeComparisonHint), ConfigureComparisonHint);
        // The card template comes from CreateComparisonCardTemplate, because the generated card
        // template has no Build of its own.
        var cards = With(new ItemsControl { ItemsSource = _comparison, ItemTemplate = CreateComparisonCardTemplate(), ItemsPanel = CreateTimelineItemsPanelTemplate() }, ConfigureComparisonCards);
        var cardScroller = With(new ScrollViewer { Content = cards }, InitializeHorizontalScroller);
        var cardsSurface = With(Panel(null, With(new Image { Stretch = Stretch.Uniform, HorizontalAlignment = HorizontalAlignment.Left }, ConfigureComparisonImage), cardScroller), ConfigureComparisonCardsSurface);
        var overview = With(Panel(null,
            headings[0], Host(With(new Grid(), named.InitializeHighlightsRefreshHost), highlights),
            headings[1], Host(With(new Grid(), named.InitializeCoverageChartRefreshHost), coverageSurface),
            headings[2], With(new TextBlock { TextWrapping = TextWrapping.Wrap }, named.InitializeCountCaption), Host(With(new Grid(), named.InitializeCountImageRefreshHost), countSurface),
            With(new TextBlock { TextWrapping = TextWrapping.Wrap }, named.InitializeCountFootnote),
            With(Panel(null, headings[4], addComparison, comparisonHint, Host(With(new Grid(), ConfigureComparisonCardsRefreshHost), cardsSurface)), ConfigureComparisonSection)), ConfigureOverviewPanel);

        // Presence: timelines, degree of presence, complete durations, disappearances.
        var durationSurface = With(Panel(null, With(new TextBlock { TextWrapping = TextWrapping.Wrap }, ConfigureDurationCaption),
            With(new Image { Height = 120, Stretch = Stretch.Fill }, ConfigureDurationImage),
            With(new ItemsRepeater { ItemsSource = _durations, Layout = new UniformGridLayout { MinItemWidth = 160, MinColumnSpacing = 8, MinRowSpacing = 8 } }, ConfigureDurationChart)), ConfigureDurationChartSurface);
        var presence = With(Panel(null,
            headings[3], Host(With(new Grid(), ConfigureTimelineRefreshHost), With(Repeater(_timeline), ConfigureTimeline)), With(new TextBlock(), ConfigureTimelineEmpty),
            headings[5], Host(With(new Grid(), ConfigurePresenceChartRefreshHost), With(Repeater(_presence), ConfigurePresenceChart)), With(new TextBlock(), ConfigurePresenceEmpty),
            headings[6], Host(With(new Grid(), ConfigureDurationChartRefreshHost), durationSurface),
            headings[7], Host(With(new Grid(), ConfigureLossChartRefreshHost), With(Repeater(_losses), ConfigureLossChart)), With(new TextBlock(), ConfigureLossEmpty)), ConfigurePresencePanel);

        // Signal: one chart per item.
        var signal = With(Panel(null,
            With(new TextBlock { TextWrapping = TextWrapping.Wrap }, ConfigureObservationCaption), With(new TextBlock { TextWrapping = TextWrapping.Wrap }, ConfigureObservationHint),
            Host(With(new Grid(), ConfigureSignalHistoryRefreshHost), With(Repeater(_signals, Template(() => new __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ11_StaPanΞ3_GriΞ0_IteRep_IteTemΞ0_DatTem().Build(this, null))), ConfigureSignalHistory)),
            With(new TextBlock(), ConfigureSignalEmpty)), ConfigureSignalPanel);

        // Details: service lists and the displayed events.
        ServicesEmpty = new TextBlock { Name = "ServicesEmpty", TextWrapping = TextWrapping.Wrap };
        // ServicesEmpty is built directly, not through a named set-up. Its Name and localized text
        // are therefore set by hand.
        LocalizationUi.SetText(ServicesEmpty, "No service lists recorded for these items.");
        var details = Panel(null, headings[8],
            Repeater(_services, Template(() => new __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ13_StaPanΞ2_GriΞ0_IteRep_IteTemΞ0_DatTem().Build(this, null))),
            ServicesEmpty,
            Repeater(_events, Template(() => new __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ13_StaPanΞ6_GriΞ0_IteRep_IteTemΞ0_DatTem().Build(this, null))));

        // Time patterns: hour and weekday averages side by side (or stacked), then the weekday-hour heatmap.
        HourScaleCaption = new TextBlock { Name = "HourScaleCaption", TextWrapping = TextWrapping.Wrap };
        WeekdayScaleCaption = new TextBlock { Name = "WeekdayScaleCaption", TextWrapping = TextWrapping.Wrap };
        WeekdayDistributionPanel = Panel(p => p.Name = "WeekdayDistributionPanel", WeekdayScaleCaption, Repeater(_weekdays, Template(BuildStatisticRowTemplate)));
        TimePatternsGrid = new Grid { Name = "TimePatternsGrid", RowSpacing = 12 };
        TimePatternsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        TimePatternsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        TimePatternsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        TimePatternsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        TimePatternsGrid.Children.Add(Panel(null, HourScaleCaption, Repeater(_hours, Template(BuildStatisticRowTemplate))));
        TimePatternsGrid.Children.Add(WeekdayDistributionPanel);
        var heatmap = With(Panel(null, With(new TextBlock { TextWrapping = TextWrapping.Wrap }, ConfigureHeatmapCaption), With(Repeater(_heatmap), ConfigureHeatmapChart),
            With(new Expander { Content = With(new TextBlock { IsTextSelectionEnabled = true, FontFamily = new FontFamily("monospace") }, ConfigureHeatmapValues), HorizontalAlignment = HorizontalAlignment.Stretch }, ConfigureHeatmapDetails)), ConfigureHeatmapSurface);
        var patterns = Panel(null, With(new TextBlock { TextWrapping = TextWrapping.Wrap }, ConfigureTimePatternsCaption), With(new TextBlock { TextWrapping = TextWrapping.Wrap }, ConfigureTimePatternsHint),
            TimePatternsGrid, Host(With(new Grid(), ConfigureHeatmapRefreshHost), heatmap));

        // The order here must match the tab order: the first tab is selected and only the first
        // panel stays visible. The n-th tab and the n-th panel belong together.
        _tabPanels.AddRange([overview, presence, signal, details, patterns]);
        var tabBar = With(new SelectorBar(), named.InitializeStatisticsTabs);
        foreach (var tab in tabs) tabBar.Items.Add(tab);
        tabBar.SelectedItem = tabs[0];
        _page = Panel(p => p.Padding = new Thickness(16), filters, dates, notice, With(new TextBlock { TextWrapping = TextWrapping.Wrap }, named.InitializeRefreshStatus),
            With(new TextBlock { TextWrapping = TextWrapping.Wrap, FontSize = 16 }, named.InitializeSummary), With(new TextBlock { TextWrapping = TextWrapping.Wrap }, named.InitializeRangeCaption), tabBar,
            overview, presence, signal, details, patterns);
        // Every panel is a child of the page, so tabs switch visibility instead of swapping
        // content. All but the overview start collapsed.
        foreach (var panel in _tabPanels.Skip(1)) panel.Visibility = Visibility.Collapsed;
        // The handler holds the view only through the weak reference taken at the start.
        _page.SizeChanged += new __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47.__UseConΞ0_GriΞ0_ScrVieΞ0_StaPan_SizCha_SizeChanged_Handler(owner).Invoke;

        var header = new Grid { ColumnSpacing = 12, Padding = new Thickness(16, 12, 16, 12) };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.Children.Add(With(new FontIcon { Glyph = "\uE9D9" }, component.InitializeHeadingIcon));
        header.Children.Add(With(new TextBlock(), component.InitializeTitle));
        // The header row is Auto and the scroller takes the remaining star height. The scroller is
        // moved to row 1.
        var root = With(new Grid(), content.InitializeRootGrid);
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        root.Children.Add(With(new Border { Child = header }, component.InitializeHeaderBorder));
        var scroller = With(new ScrollViewer { Content = _page }, content.InitializeScrollViewer);
        // Uno looks an Auto bar up when it first shows, by a search that also reaches the content, and there finds the
        // hidden bar of the sub-tab bar's own template; a Visible bar is hooked from the ScrollViewer's template at once.
        ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Visible);
        Grid.SetRow(scroller, 1);
        root.Children.Add(scroller);
        Content = root;
        // The view itself is marked as parsing before its own content set-up runs, for the same
        // reason as in With: that set-up ends with CreationComplete.
        IsParsing = true;
        content.InitializeContent(this);
        // Templates applied as static resources resolve against the view's own resources.
        HighlightsChart.ItemTemplate ??= (DataTemplate)Resources["HighlightTemplate"];
        CoverageChart.ItemTemplate ??= (DataTemplate)Resources["ChartLegendTemplate"];
    }
}

public sealed partial class StatisticsView
{
    private partial class __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47
    {
        /// <summary>The generated copy of the comparison card lacks these three parts and its Build; the view uses CreateComparisonCardTemplate.</summary>
        public partial class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ9_StaPanΞ9_StaPanΞ4_GriΞ0_StaPanΞ3_ScrVieΞ0_IteCon_IteTemΞ0_DatTem
        {
            /// <summary>
            /// Each property keeps its element in a holder and casts on read. A holder containing
            /// any other element type throws InvalidCastException here.
            /// </summary>
            private Microsoft.UI.Xaml.Shapes.Rectangle _component_0 { get => (Microsoft.UI.Xaml.Shapes.Rectangle)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value; }
            private TextBlock _component_1 { get => (TextBlock)_component_1_Holder.Instance; set => _component_1_Holder.Instance = value; }
            private TextBlock _component_2 { get => (TextBlock)_component_2_Holder.Instance; set => _component_2_Holder.Instance = value; }
        }
    }
}
