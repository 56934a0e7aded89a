/*
 * Builds the speed-test page's whole visual tree in code: a header, an info bar, three test
 * buttons, phase and status text with a progress bar, four live metric cards, two chart cards and
 * a completed-results card, all inside a vertical scroll viewer. The private fields keep
 * references to the controls that change while a test runs, so other members of this partial class
 * can update them. Every user-visible string is bound one-way to a path on the "LocalizedStrings"
 * application resource. Styles and brushes are looked up in Application.Current.Resources, so
 * those keys must exist before the view is constructed.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace HotspotObserver
{
    public sealed partial class SpeedtestView : UserControl
    {
        /// <summary>
        /// Each of these is assigned once in InitializeComponent and given a matching Name. Until
        /// that method has run, they are null.
        /// </summary>
        private Button HalfDuplexButton;
        private Button FullDuplexButton;
        private Button StopButton;
        private TextBlock PhaseText;
        private TextBlock StatusText;
        private ProgressBar TestProgress;
        private ResponsiveColumnsPanel MetricCards;
        private TextBlock DownloadValue;
        private TextBlock UploadValue;
        private TextBlock PingValue;
        private TextBlock JitterValue;
        private Polyline DownloadChart;
        private Polyline UploadChart;
        private TextBlock DownloadChartCaption;
        private TextBlock UploadChartCaption;
        /// <summary>
        /// This grid holds only the completed-results card. Its MinHeight of 138 keeps the section
        /// from collapsing while the card is empty or swapped.
        /// </summary>
        private Grid CompletedResultsRefreshHost;
        private Border CompletedResultsContent;
        private TextBlock CompletedSummary;
        /// <summary>
        /// The completed metrics and the data text start collapsed, so only the summary line shows
        /// before any result exists.
        /// </summary>
        private HorizontalFlowPanel CompletedMetrics;
        private TextBlock CompletedDownloadValue;
        private TextBlock CompletedUploadValue;
        private TextBlock CompletedPingValue;
        private TextBlock CompletedJitterValue;
        private TextBlock CompletedDataText;

        public SpeedtestView()
        {
            // Every field is assigned here, so nothing may touch the controls before this call
            // returns.
            InitializeComponent();
        }

        /// <summary>
        /// Children are added in reading order, which fixes both the visual and the accessibility
        /// order. The stop button starts disabled. The ping card alone gets a tooltip on its title
        /// and an extra note, which is why its title and details come back as outputs.
        /// </summary>
        private void InitializeComponent()
        {
            var root = new StackPanel { Margin = new Thickness(4, 6, 4, 16), Spacing = 16 };

            // Page header
            var header = new StackPanel { Spacing = 6 };
            var titleGrid = CreateTwoColumnGrid(12);
            var headingIcon = new FontIcon { Glyph = "\uE9D9", Style = (Style)Resource("PageHeadingIconStyle") };
            titleGrid.Children.Add(new Border
            {
                Padding = new Thickness(10),
                CornerRadius = new CornerRadius(12),
                VerticalAlignment = VerticalAlignment.Center,
                Background = (Brush)Resource("ControlFillColorSecondaryBrush"),
                Child = headingIcon
            });
            var pageTitle = new TextBlock { Style = (Style)Resource("PageTitleTextStyle") };
            Grid.SetColumn(pageTitle, 1);
            Localize(pageTitle, TextBlock.TextProperty, "[S22c0c8a614c4db74]");
            titleGrid.Children.Add(pageTitle);
            header.Children.Add(titleGrid);
            var description = new TextBlock { TextWrapping = TextWrapping.Wrap };
            Localize(description, TextBlock.TextProperty, "[S8d2297453f9e2df1]");
            header.Children.Add(description);
            root.Children.Add(header);

            var infoBar = new InfoBar { IsOpen = true, IsClosable = false, Severity = InfoBarSeverity.Informational };
            Localize(infoBar, InfoBar.MessageProperty, "[S8eeb5b4dc7dbc856]");
            root.Children.Add(infoBar);

            // Test buttons
            var buttons = new HorizontalFlowPanel { Spacing = 10 };

            HalfDuplexButton = new Button
            {
                Name = "HalfDuplexButton",
                Content = CreateButtonContent("\uE768", CreateButtonTexts("[Sef42f8cc5d898ff5]", "[S224b2030585b1dd1]"))
            };
            HalfDuplexButton.Click += HalfDuplexButton_Click;
            Localize(HalfDuplexButton, ToolTipService.ToolTipProperty, "[Sc8f2c6718baaed0c]");
            Localize(HalfDuplexButton, AutomationProperties.NameProperty, "[S7e13126851332830]");
            buttons.Children.Add(HalfDuplexButton);

            FullDuplexButton = new Button
            {
                Name = "FullDuplexButton",
                Content = CreateButtonContent("\uE768", CreateButtonTexts("[S018799498177b325]", "[Sef7cd25fb33c25f3]"))
            };
            FullDuplexButton.Click += FullDuplexButton_Click;
            Localize(FullDuplexButton, ToolTipService.ToolTipProperty, "[S6a1b4f6a624dd56f]");
            Localize(FullDuplexButton, AutomationProperties.NameProperty, "[S8fdcf1ce77e9bcdf]");
            buttons.Children.Add(FullDuplexButton);

            var stopText = new TextBlock();
            Localize(stopText, TextBlock.TextProperty, "[Scae7d57bc067a514]");
            StopButton = new Button
            {
                Name = "StopButton",
                IsEnabled = false,
                Content = CreateButtonContent("\uE71A", stopText)
            };
            StopButton.Click += StopButton_Click;
            Localize(StopButton, ToolTipService.ToolTipProperty, "[S27890ad79628ee53]");
            Localize(StopButton, AutomationProperties.NameProperty, "[S54c6af3630eadde4]");
            buttons.Children.Add(StopButton);
            root.Children.Add(buttons);

            // Phase, status and progress
            var progressSection = new StackPanel { Spacing = 6 };
            var statusGrid = CreateTwoColumnGrid(10);
            PhaseText = new TextBlock { Name = "PhaseText", FontWeight = FontWeights.SemiBold };
            Localize(PhaseText, TextBlock.TextProperty, "[S5fa7aac5375c5815]");
            statusGrid.Children.Add(PhaseText);
            StatusText = new TextBlock { Name = "StatusText", TextWrapping = TextWrapping.Wrap };
            Grid.SetColumn(StatusText, 1);
            Localize(StatusText, TextBlock.TextProperty, "[Sfae7e96bc9475ba5]");
            AutomationProperties.SetLiveSetting(StatusText, AutomationLiveSetting.Polite);
            statusGrid.Children.Add(StatusText);
            progressSection.Children.Add(statusGrid);
            TestProgress = new ProgressBar { Name = "TestProgress", Minimum = 0, Maximum = 100, Value = 0 };
            Localize(TestProgress, AutomationProperties.NameProperty, "[Sd0243a64827e7bc9]");
            progressSection.Children.Add(TestProgress);
            root.Children.Add(progressSection);

            // Live metric cards
            MetricCards = new ResponsiveColumnsPanel { Name = "MetricCards", MinColumnWidth = 235, MaxColumns = 4, Spacing = 12 };
            MetricCards.Children.Add(CreateMetricCard("\uE896", "[Sd6eafe8235910042]", "[Secf1d7c868ee46fc]", out DownloadValue, out _, out _));
            DownloadValue.Name = "DownloadValue";
            MetricCards.Children.Add(CreateMetricCard("\uE898", "[S865e89de78d94c74]", "[Secf1d7c868ee46fc]", out UploadValue, out _, out _));
            UploadValue.Name = "UploadValue";
            MetricCards.Children.Add(CreateMetricCard("\uE968", "[Sce60aa8552b7d78c]", "[Sf785c3ce1d580c8f]", out PingValue, out var pingTitle, out var pingDetails));
            PingValue.Name = "PingValue";
            Localize(pingTitle, ToolTipService.ToolTipProperty, "[Sd73719ab43ed6ae5]");
            var pingNote = new TextBlock { FontSize = 12, Opacity = 0.75, TextWrapping = TextWrapping.Wrap };
            Localize(pingNote, TextBlock.TextProperty, "[Sda82dea097701e06]");
            pingDetails.Children.Add(pingNote);
            MetricCards.Children.Add(CreateMetricCard("\uE9D9", "[S91fbe4c855fbe075]", "[Sf785c3ce1d580c8f]", out JitterValue, out _, out _));
            JitterValue.Name = "JitterValue";
            root.Children.Add(MetricCards);

            // Charts
            var chartSection = new StackPanel { Spacing = 10 };
            chartSection.Children.Add(CreateSectionHeading("[Sbfb05279e5e64b18]"));
            var charts = new ResponsiveColumnsPanel { MinColumnWidth = 280, MaxColumns = 2, Spacing = 12 };
            charts.Children.Add(CreateChartCard("[S83a4570fd0cb4273]", 1.0, out DownloadChart, out DownloadChartCaption));
            DownloadChart.Name = "DownloadChart";
            DownloadChartCaption.Name = "DownloadChartCaption";
            charts.Children.Add(CreateChartCard("[S76cc6115b400c8e4]", 0.65, out UploadChart, out UploadChartCaption));
            UploadChart.Name = "UploadChart";
            UploadChartCaption.Name = "UploadChartCaption";
            chartSection.Children.Add(charts);
            root.Children.Add(chartSection);

            // Completed results
            var completedSection = new StackPanel { Spacing = 10 };
            completedSection.Children.Add(CreateSectionHeading("[Sea8c5170b885abab]"));
            CompletedResultsRefreshHost = new Grid { Name = "CompletedResultsRefreshHost", MinHeight = 138 };
            var completedPanel = new StackPanel { Spacing = 10 };
            CompletedSummary = new TextBlock { Name = "CompletedSummary", TextWrapping = TextWrapping.Wrap };
            Localize(CompletedSummary, TextBlock.TextProperty, "[S8bfc12e6c5fbaaca]");
            AutomationProperties.SetLiveSetting(CompletedSummary, AutomationLiveSetting.Polite);
            completedPanel.Children.Add(CompletedSummary);
            CompletedMetrics = new HorizontalFlowPanel { Name = "CompletedMetrics", Spacing = 18, Visibility = Visibility.Collapsed };
            CompletedDownloadValue = new TextBlock { Name = "CompletedDownloadValue", TextWrapping = TextWrapping.Wrap };
            CompletedUploadValue = new TextBlock { Name = "CompletedUploadValue", TextWrapping = TextWrapping.Wrap };
            CompletedPingValue = new TextBlock { Name = "CompletedPingValue", TextWrapping = TextWrapping.Wrap };
            CompletedJitterValue = new TextBlock { Name = "CompletedJitterValue", TextWrapping = TextWrapping.Wrap };
            CompletedMetrics.Children.Add(CompletedDownloadValue);
            CompletedMetrics.Children.Add(CompletedUploadValue);
            CompletedMetrics.Children.Add(CompletedPingValue);
            CompletedMetrics.Children.Add(CompletedJitterValue);
            completedPanel.Children.Add(CompletedMetrics);
            CompletedDataText = new TextBlock { Name = "CompletedDataText", TextWrapping = TextWrapping.Wrap, Opacity = 0.75, Visibility = Visibility.Collapsed };
            completedPanel.Children.Add(CompletedDataText);
            CompletedResultsContent = CreateCard(14, completedPanel);
            CompletedResultsContent.Name = "CompletedResultsContent";
            CompletedResultsRefreshHost.Children.Add(CompletedResultsContent);
            completedSection.Children.Add(CompletedResultsRefreshHost);
            root.Children.Add(completedSection);

            var footer = new TextBlock { TextWrapping = TextWrapping.Wrap, Opacity = 0.75 };
            Localize(footer, TextBlock.TextProperty, "[S472d8f87d1c77244]");
            root.Children.Add(footer);

            var scrollViewer = new ScrollViewer { Content = root };
            ScrollViewer.SetHorizontalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Disabled);
            ScrollViewer.SetVerticalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Auto);
            Localize(scrollViewer, AutomationProperties.NameProperty, "[S546d0161625ca0a9]");
            Content = scrollViewer;
        }

        /// <summary>
        /// The casts at each call site throw InvalidCastException if a key maps to a resource of a
        /// different type.
        /// </summary>
        private static object Resource(string key) => Application.Current.Resources[key];

        /// <summary>
        /// A path such as "[key]" is indexer syntax on the source object. Because the binding is
        /// one-way, the target updates whenever the source raises a change notification for that
        /// path.
        /// </summary>
        private static void Localize(FrameworkElement element, DependencyProperty property, string path)
        {
            element.SetBinding(property, new Binding
            {
                Path = new PropertyPath(path),
                Source = Resource("LocalizedStrings"),
                Mode = BindingMode.OneWay
            });
        }

        /// <summary>
        /// The first column sizes to its content and the second takes the remaining width. Children
        /// default to column 0, so callers must call Grid.SetColumn(…, 1) for the second item.
        /// </summary>
        private static Grid CreateTwoColumnGrid(double spacing)
        {
            var grid = new Grid { ColumnSpacing = spacing };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            return grid;
        }

        private static FontIcon CreateIcon(string glyph, double size) =>
            new FontIcon { FontFamily = new FontFamily("Segoe MDL2 Assets"), Glyph = glyph, FontSize = size };

        /// <summary>
        /// All cards share the same corner radius, border and theme brushes; only the padding
        /// varies.
        /// </summary>
        private static Border CreateCard(double padding, UIElement child) =>
            new Border
            {
                Padding = new Thickness(padding),
                CornerRadius = new CornerRadius(12),
                BorderThickness = new Thickness(1),
                Background = (Brush)Resource("CardBackgroundFillColorDefaultBrush"),
                BorderBrush = (Brush)Resource("CardStrokeColorDefaultBrush"),
                Child = child
            };

        private static TextBlock CreateSectionHeading(string path)
        {
            var heading = new TextBlock { FontSize = 18, FontWeight = FontWeights.SemiBold };
            Localize(heading, TextBlock.TextProperty, path);
            return heading;
        }

        private static StackPanel CreateButtonTexts(string titlePath, string subtitlePath)
        {
            var texts = new StackPanel();
            var title = new TextBlock();
            Localize(title, TextBlock.TextProperty, titlePath);
            texts.Children.Add(title);
            var subtitle = new TextBlock { FontSize = 12, Opacity = 0.75 };
            Localize(subtitle, TextBlock.TextProperty, subtitlePath);
            texts.Children.Add(subtitle);
            return texts;
        }

        private static StackPanel CreateButtonContent(string glyph, UIElement label)
        {
            var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            content.Children.Add(CreateIcon(glyph, 16));
            content.Children.Add(label);
            return content;
        }

        /// <summary>
        /// The value text starts as an em dash until a measurement arrives. Its polite live setting
        /// lets screen readers announce each update without interrupting.
        /// </summary>
        private static Border CreateMetricCard(string glyph, string titlePath, string unitPath, out TextBlock valueText, out TextBlock titleText, out StackPanel details)
        {
            var grid = CreateTwoColumnGrid(12);
            var icon = CreateIcon(glyph, 22);
            icon.Foreground = (Brush)Resource("AccentTextFillColorPrimaryBrush");
            grid.Children.Add(icon);

            details = new StackPanel { Spacing = 2 };
            Grid.SetColumn(details, 1);
            titleText = new TextBlock { FontWeight = FontWeights.SemiBold };
            Localize(titleText, TextBlock.TextProperty, titlePath);
            details.Children.Add(titleText);

            var valueRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 5 };
            valueText = new TextBlock
            {
                Text = "—",
                FontSize = 28,
                FontWeight = FontWeights.SemiBold,
                Foreground = (Brush)Resource("AccentTextFillColorPrimaryBrush")
            };
            AutomationProperties.SetLiveSetting(valueText, AutomationLiveSetting.Polite);
            valueRow.Children.Add(valueText);
            // The unit is bottom-aligned with a 5-pixel bottom margin so it sits near the baseline
            // of the 28-point value beside it.
            var unit = new TextBlock { VerticalAlignment = VerticalAlignment.Bottom, Margin = new Thickness(0, 0, 0, 5) };
            Localize(unit, TextBlock.TextProperty, unitPath);
            valueRow.Children.Add(unit);
            details.Children.Add(valueRow);
            grid.Children.Add(details);

            return CreateCard(14, grid);
        }

        /// <summary>
        /// This method is an instance member, unlike the other builders, because it subscribes
        /// ChartHost_SizeChanged. The polyline starts with no points, and the caption starts bound
        /// to a shared placeholder string.
        /// </summary>
        private Border CreateChartCard(string titlePath, double chartOpacity, out Polyline chart, out TextBlock caption)
        {
            var panel = new StackPanel { Spacing = 8 };
            var title = new TextBlock { FontWeight = FontWeights.SemiBold };
            Localize(title, TextBlock.TextProperty, titlePath);
            panel.Children.Add(title);

            // The height is fixed at 90, so only a width change raises SizeChanged here.
            var host = new Grid { Height = 90, Background = (Brush)Resource("ControlFillColorSecondaryBrush") };
            host.SizeChanged += ChartHost_SizeChanged;
            chart = new Polyline
            {
                StrokeThickness = 2,
                Opacity = chartOpacity,
                Stroke = (Brush)Resource("SystemControlHighlightAccentBrush")
            };
            host.Children.Add(chart);
            panel.Children.Add(host);

            caption = new TextBlock { TextWrapping = TextWrapping.Wrap, Opacity = 0.75 };
            Localize(caption, TextBlock.TextProperty, "[S6ff2433da674748c]");
            panel.Children.Add(caption);

            return CreateCard(12, panel);
        }
    }
}
