/*
 * Builds the view's control tree in code: a header, host input, hidden DNS options, start and stop
 * buttons, status and progress, and live and completed result cards inside a vertical-only scroll
 * viewer, with texts bound one-way to localized strings.
 */
using System;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media.Imaging;
namespace HotspotObserver
{
    public sealed partial class NetworkToolsView : UserControl
    {
        /// <summary>
        /// Event handlers hold only a weak reference to the view, and bindings and resources
        /// refresh on Loading.
        /// </summary>
        [UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
        [UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
        private void InitializeComponent()
        {
            global::Microsoft.UI.Xaml.NameScope.SetNameScope(this, __nameScope);

            Binding Localized(string key) => new Binding
            {
                Path = new PropertyPath(key),
                Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                Mode = BindingMode.OneWay
            };

            void ApplyResource(DependencyObject target, DependencyProperty property, string key, bool isThemeResource) =>
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(target, property, key, isThemeResourceExtension: isThemeResource, isHotReloadSupported: false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);

            var weakReference = ((global::Uno.UI.DataBinding.IWeakReferenceProvider)this).WeakReference;

            var scrollViewer = new ScrollViewer();
            var rootPanel = new StackPanel
            {
                Margin = new Thickness(4, 6, 4, 16),
                Spacing = 16
            };

            // Header
            var headerPanel = new StackPanel { Spacing = 6 };
            var headerGrid = new Grid { ColumnSpacing = 12 };
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var headingIcon = new FontIcon { Glyph = "\uE916" };
            _component_0 = headingIcon;
            ApplyResource(headingIcon, FrameworkElement.StyleProperty, "PageHeadingIconStyle", false);

            var headingIconBorder = new Border
            {
                Padding = new Thickness(10),
                CornerRadius = new CornerRadius(12),
                VerticalAlignment = VerticalAlignment.Center,
                Child = headingIcon
            };
            _component_1 = headingIconBorder;
            ApplyResource(headingIconBorder, Border.BackgroundProperty, "ControlFillColorSecondaryBrush", true);
            headerGrid.Children.Add(headingIconBorder);

            ToolTitleText = new TextBlock { Name = "ToolTitleText" };
            _component_2 = ToolTitleText;
            __nameScope.RegisterName("ToolTitleText", ToolTitleText);
            Grid.SetColumn(ToolTitleText, 1);
            ApplyResource(ToolTitleText, FrameworkElement.StyleProperty, "PageTitleTextStyle", false);
            ToolTitleText.SetBinding(TextBlock.TextProperty, Localized("[Se2c07a5ea06254e5]"));
            headerGrid.Children.Add(ToolTitleText);
            headerPanel.Children.Add(headerGrid);

            ToolDescriptionText = new TextBlock
            {
                Name = "ToolDescriptionText",
                TextWrapping = TextWrapping.Wrap
            };
            __nameScope.RegisterName("ToolDescriptionText", ToolDescriptionText);
            ToolDescriptionText.SetBinding(TextBlock.TextProperty, Localized("[S1ba3c1dffd57d04f]"));
            headerPanel.Children.Add(ToolDescriptionText);
            rootPanel.Children.Add(headerPanel);

            GuidanceInfoBar = new InfoBar
            {
                Name = "GuidanceInfoBar",
                IsOpen = true,
                IsClosable = false,
                Severity = InfoBarSeverity.Informational
            };
            __nameScope.RegisterName("GuidanceInfoBar", GuidanceInfoBar);
            rootPanel.Children.Add(GuidanceInfoBar);

            // Host input
            HostSection = new StackPanel
            {
                Name = "HostSection",
                Spacing = 6,
                MaxWidth = 720,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            __nameScope.RegisterName("HostSection", HostSection);

            var hostLabel = new TextBlock { FontWeight = FontWeights.SemiBold };
            hostLabel.SetBinding(TextBlock.TextProperty, Localized("[S8974a4587e22f33e]"));
            HostSection.Children.Add(hostLabel);

            HostTextBox = new TextBox { Name = "HostTextBox" };
            __nameScope.RegisterName("HostTextBox", HostTextBox);
            var hostTextChangedHandler = new __NetworkToolsView_3f5e6ab5609b95e9483518c3cfc11cfa.__UseConΞ0_ScrVieΞ0_StaPanΞ2_StaPanΞ1_TexBox_TexCha_TextChanged_Handler(weakReference);
            HostTextBox.TextChanged += hostTextChangedHandler.Invoke;
            HostTextBox.SetBinding(TextBox.PlaceholderTextProperty, Localized("[S70cc79f13fb5d742]"));
            HostTextBox.SetBinding(AutomationProperties.NameProperty, Localized("[S8974a4587e22f33e]"));
            HostSection.Children.Add(HostTextBox);

            HostHintText = new TextBlock
            {
                Name = "HostHintText",
                FontSize = 12,
                Opacity = 0.75,
                TextWrapping = TextWrapping.Wrap
            };
            __nameScope.RegisterName("HostHintText", HostHintText);
            HostHintText.SetBinding(TextBlock.TextProperty, Localized("[S5a89e19e79e33cbf]"));
            HostSection.Children.Add(HostHintText);
            rootPanel.Children.Add(HostSection);

            // DNS options
            DnsOptionsPanel = new ContentControl
            {
                Name = "DnsOptionsPanel",
                Visibility = Visibility.Collapsed,
                HorizontalContentAlignment = HorizontalAlignment.Stretch
            };
            __nameScope.RegisterName("DnsOptionsPanel", DnsOptionsPanel);

            var dnsOptionsStack = new StackPanel { Spacing = 8 };

            var dnsQueryRow = new HorizontalFlowPanel { Spacing = 12 };

            DnsInvestigationBox = new ComboBox
            {
                Name = "DnsInvestigationBox",
                MinWidth = 220,
                SelectedIndex = 0
            };
            __nameScope.RegisterName("DnsInvestigationBox", DnsInvestigationBox);
            DnsInvestigationBox.SetBinding(ComboBox.HeaderProperty, Localized("[S5502719084e4cd5a]"));
            var investigationChangedHandler = new __NetworkToolsView_3f5e6ab5609b95e9483518c3cfc11cfa.__UseConΞ0_ScrVieΞ0_StaPanΞ3_ConConΞ0_StaPanΞ0_HorFloPanΞ0_ComBox_SelCha_SelectionChanged_Handler(weakReference);
            DnsInvestigationBox.SelectionChanged += investigationChangedHandler.Invoke;
            dnsQueryRow.Children.Add(DnsInvestigationBox);

            DnsRecordTypeBox = new ComboBox
            {
                Name = "DnsRecordTypeBox",
                MinWidth = 120,
                SelectedIndex = 0
            };
            __nameScope.RegisterName("DnsRecordTypeBox", DnsRecordTypeBox);
            DnsRecordTypeBox.SetBinding(ComboBox.HeaderProperty, Localized("[S91cf117b1d709a49]"));
            dnsQueryRow.Children.Add(DnsRecordTypeBox);

            DnsCustomTypeBox = new TextBox
            {
                Name = "DnsCustomTypeBox",
                MaxLength = 5,
                Width = 190
            };
            __nameScope.RegisterName("DnsCustomTypeBox", DnsCustomTypeBox);
            DnsCustomTypeBox.SetBinding(TextBox.HeaderProperty, Localized("[Scb728fb3c36e8ab8]"));
            DnsCustomTypeBox.SetBinding(TextBox.PlaceholderTextProperty, Localized("[Sd8ee4c0393fb448c]"));
            dnsQueryRow.Children.Add(DnsCustomTypeBox);

            DnsSamplesBox = new NumberBox
            {
                Name = "DnsSamplesBox",
                Value = 5,
                Minimum = 2,
                Maximum = 20,
                SmallChange = 1,
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact
            };
            __nameScope.RegisterName("DnsSamplesBox", DnsSamplesBox);
            DnsSamplesBox.SetBinding(NumberBox.HeaderProperty, Localized("[S32cd508c38c979b3]"));
            dnsQueryRow.Children.Add(DnsSamplesBox);

            DnsTcpBox = new CheckBox
            {
                Name = "DnsTcpBox",
                VerticalAlignment = VerticalAlignment.Bottom
            };
            __nameScope.RegisterName("DnsTcpBox", DnsTcpBox);
            DnsTcpBox.SetBinding(ContentControl.ContentProperty, Localized("[S3efa9658bc6c2098]"));
            dnsQueryRow.Children.Add(DnsTcpBox);
            dnsOptionsStack.Children.Add(dnsQueryRow);

            var dnsResolverRow = new HorizontalFlowPanel { Spacing = 12 };

            DnsResolversBox = new TextBox
            {
                Name = "DnsResolversBox",
                PlaceholderText = "1.1.1.1, 8.8.8.8",
                MinWidth = 280
            };
            __nameScope.RegisterName("DnsResolversBox", DnsResolversBox);
            DnsResolversBox.SetBinding(TextBox.HeaderProperty, Localized("[S830171c5abcf2676]"));
            dnsResolverRow.Children.Add(DnsResolversBox);

            DnsDkimBox = new TextBox
            {
                Name = "DnsDkimBox",
                MinWidth = 220
            };
            __nameScope.RegisterName("DnsDkimBox", DnsDkimBox);
            DnsDkimBox.SetBinding(TextBox.HeaderProperty, Localized("[Sc9649dbbfef27ee7]"));
            DnsDkimBox.SetBinding(TextBox.PlaceholderTextProperty, Localized("[Sc495081dd0385b4f]"));
            dnsResolverRow.Children.Add(DnsDkimBox);
            dnsOptionsStack.Children.Add(dnsResolverRow);

            DnsOptionsHint = new TextBlock
            {
                Name = "DnsOptionsHint",
                TextWrapping = TextWrapping.Wrap,
                Opacity = 0.8
            };
            __nameScope.RegisterName("DnsOptionsHint", DnsOptionsHint);
            dnsOptionsStack.Children.Add(DnsOptionsHint);

            DnsOptionsPanel.Content = dnsOptionsStack;
            rootPanel.Children.Add(DnsOptionsPanel);

            // Start / stop
            var actionsPanel = new HorizontalFlowPanel { Spacing = 10 };

            StartButton = new Button { Name = "StartButton" };
            __nameScope.RegisterName("StartButton", StartButton);
            var startContent = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8
            };
            StartButtonIcon = new FontIcon
            {
                Name = "StartButtonIcon",
                FontFamily = new FontFamily("Segoe MDL2 Assets"),
                Glyph = "\uE768",
                FontSize = 16
            };
            __nameScope.RegisterName("StartButtonIcon", StartButtonIcon);
            startContent.Children.Add(StartButtonIcon);
            StartButtonText = new TextBlock { Name = "StartButtonText" };
            __nameScope.RegisterName("StartButtonText", StartButtonText);
            StartButtonText.SetBinding(TextBlock.TextProperty, Localized("[S19ef13825e8b1bcf]"));
            startContent.Children.Add(StartButtonText);
            StartButton.Content = startContent;
            var startClickHandler = new __NetworkToolsView_3f5e6ab5609b95e9483518c3cfc11cfa.__UseConΞ0_ScrVieΞ0_StaPanΞ4_HorFloPanΞ0_But_Cli_Click_Handler(weakReference);
            StartButton.Click += startClickHandler.Invoke;
            StartButton.SetBinding(AutomationProperties.NameProperty, Localized("[S0d5f4b50176faa35]"));
            actionsPanel.Children.Add(StartButton);

            StopButton = new Button
            {
                Name = "StopButton",
                IsEnabled = false
            };
            __nameScope.RegisterName("StopButton", StopButton);
            var stopContent = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8
            };
            stopContent.Children.Add(new FontIcon
            {
                FontFamily = new FontFamily("Segoe MDL2 Assets"),
                Glyph = "\uE71A",
                FontSize = 16
            });
            StopButtonText = new TextBlock { Name = "StopButtonText" };
            __nameScope.RegisterName("StopButtonText", StopButtonText);
            StopButtonText.SetBinding(TextBlock.TextProperty, Localized("[Sce527de4bebe9767]"));
            stopContent.Children.Add(StopButtonText);
            StopButton.Content = stopContent;
            var stopClickHandler = new __NetworkToolsView_3f5e6ab5609b95e9483518c3cfc11cfa.__UseConΞ0_ScrVieΞ0_StaPanΞ4_HorFloPanΞ1_But_Cli_Click_Handler(weakReference);
            StopButton.Click += stopClickHandler.Invoke;
            StopButton.SetBinding(AutomationProperties.NameProperty, Localized("[S9fce364a1b69f5f9]"));
            actionsPanel.Children.Add(StopButton);
            rootPanel.Children.Add(actionsPanel);

            // Phase, status and progress
            var progressPanel = new StackPanel { Spacing = 6 };
            var statusGrid = new Grid { ColumnSpacing = 10 };
            statusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            statusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            PhaseText = new TextBlock
            {
                Name = "PhaseText",
                FontWeight = FontWeights.SemiBold
            };
            __nameScope.RegisterName("PhaseText", PhaseText);
            PhaseText.SetBinding(TextBlock.TextProperty, Localized("[S5fa7aac5375c5815]"));
            statusGrid.Children.Add(PhaseText);

            StatusText = new TextBlock
            {
                Name = "StatusText",
                TextWrapping = TextWrapping.Wrap
            };
            __nameScope.RegisterName("StatusText", StatusText);
            Grid.SetColumn(StatusText, 1);
            StatusText.SetBinding(TextBlock.TextProperty, Localized("[Sd059f521ccd25d81]"));
            AutomationProperties.SetLiveSetting(StatusText, AutomationLiveSetting.Polite);
            statusGrid.Children.Add(StatusText);
            progressPanel.Children.Add(statusGrid);

            ToolProgress = new ProgressBar
            {
                Name = "ToolProgress",
                Minimum = 0,
                Maximum = 100,
                Value = 0
            };
            __nameScope.RegisterName("ToolProgress", ToolProgress);
            ToolProgress.SetBinding(AutomationProperties.NameProperty, Localized("[S2756e3423cfa5ef3]"));
            progressPanel.Children.Add(ToolProgress);
            rootPanel.Children.Add(progressPanel);

            // Live output
            var liveStack = new StackPanel { Spacing = 8 };

            LiveHeadingText = new TextBlock
            {
                Name = "LiveHeadingText",
                FontSize = 18,
                FontWeight = FontWeights.SemiBold
            };
            __nameScope.RegisterName("LiveHeadingText", LiveHeadingText);
            LiveHeadingText.SetBinding(TextBlock.TextProperty, Localized("[Se24a37043bb791fd]"));
            liveStack.Children.Add(LiveHeadingText);

            LiveDetailsText = new TextBlock
            {
                Name = "LiveDetailsText",
                FontFamily = new FontFamily("Consolas"),
                TextWrapping = TextWrapping.Wrap,
                IsTextSelectionEnabled = true
            };
            __nameScope.RegisterName("LiveDetailsText", LiveDetailsText);
            LiveDetailsText.SetBinding(TextBlock.TextProperty, Localized("[Sdf07c0b5ec275475]"));
            AutomationProperties.SetLiveSetting(LiveDetailsText, AutomationLiveSetting.Polite);
            liveStack.Children.Add(LiveDetailsText);

            var liveBorder = new Border
            {
                Padding = new Thickness(14),
                CornerRadius = new CornerRadius(12),
                BorderThickness = new Thickness(1),
                Child = liveStack
            };
            _component_3 = liveBorder;
            ApplyResource(liveBorder, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush", true);
            ApplyResource(liveBorder, Border.BorderBrushProperty, "CardStrokeColorDefaultBrush", true);
            rootPanel.Children.Add(liveBorder);

            // Completed results
            var completedPanel = new StackPanel { Spacing = 10 };

            CompletedHeadingText = new TextBlock
            {
                Name = "CompletedHeadingText",
                FontSize = 18,
                FontWeight = FontWeights.SemiBold
            };
            __nameScope.RegisterName("CompletedHeadingText", CompletedHeadingText);
            CompletedHeadingText.SetBinding(TextBlock.TextProperty, Localized("[S1807bfd865266ca2]"));
            completedPanel.Children.Add(CompletedHeadingText);

            CompletedResultsRefreshHost = new Grid
            {
                Name = "CompletedResultsRefreshHost",
                MinHeight = 138
            };
            __nameScope.RegisterName("CompletedResultsRefreshHost", CompletedResultsRefreshHost);

            var completedStack = new StackPanel { Spacing = 8 };

            CompletedStatusText = new TextBlock
            {
                Name = "CompletedStatusText",
                TextWrapping = TextWrapping.Wrap
            };
            __nameScope.RegisterName("CompletedStatusText", CompletedStatusText);
            CompletedStatusText.SetBinding(TextBlock.TextProperty, Localized("[S7f565d46b2bc58af]"));
            AutomationProperties.SetLiveSetting(CompletedStatusText, AutomationLiveSetting.Polite);
            completedStack.Children.Add(CompletedStatusText);

            DnsTimingPanel = new StackPanel
            {
                Name = "DnsTimingPanel",
                Visibility = Visibility.Collapsed,
                Spacing = 8
            };
            __nameScope.RegisterName("DnsTimingPanel", DnsTimingPanel);

            var dnsTimingHeading = new TextBlock
            {
                FontWeight = FontWeights.SemiBold,
                TextWrapping = TextWrapping.Wrap
            };
            dnsTimingHeading.SetBinding(TextBlock.TextProperty, Localized("[Sf2f4739b3bfd3796]"));
            DnsTimingPanel.Children.Add(dnsTimingHeading);

            DnsTimingItems = new ItemsControl
            {
                Name = "DnsTimingItems",
                ItemTemplate = CreateMeasurementRowTemplate()
            };
            __nameScope.RegisterName("DnsTimingItems", DnsTimingItems);
            DnsTimingPanel.Children.Add(DnsTimingItems);
            completedStack.Children.Add(DnsTimingPanel);

            CompletedSummaryText = new TextBlock
            {
                Name = "CompletedSummaryText",
                Visibility = Visibility.Collapsed,
                FontFamily = new FontFamily("Consolas"),
                TextWrapping = TextWrapping.Wrap,
                IsTextSelectionEnabled = true
            };
            __nameScope.RegisterName("CompletedSummaryText", CompletedSummaryText);
            completedStack.Children.Add(CompletedSummaryText);

            CompletedResultsContent = new Border
            {
                Name = "CompletedResultsContent",
                Padding = new Thickness(14),
                CornerRadius = new CornerRadius(12),
                BorderThickness = new Thickness(1),
                Child = completedStack
            };
            _component_4 = CompletedResultsContent;
            __nameScope.RegisterName("CompletedResultsContent", CompletedResultsContent);
            ApplyResource(CompletedResultsContent, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush", true);
            ApplyResource(CompletedResultsContent, Border.BorderBrushProperty, "CardStrokeColorDefaultBrush", true);
            CompletedResultsRefreshHost.Children.Add(CompletedResultsContent);
            completedPanel.Children.Add(CompletedResultsRefreshHost);
            rootPanel.Children.Add(completedPanel);

            scrollViewer.Content = rootPanel;
            ScrollViewer.SetHorizontalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Disabled);
            ScrollViewer.SetVerticalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Auto);
            scrollViewer.SetBinding(AutomationProperties.NameProperty, Localized("[S5f1edcf8d724633d]"));
            this.Content = scrollViewer;

            Bindings = new NetworkToolsView_Bindings(this);
            this.Loading += __UpdateBindingsAndResources;
        }
    }
}
