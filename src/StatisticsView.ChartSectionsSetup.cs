/*
 * Wires up the controls of the statistics view's chart sections: comparison, timeline, presence,
 * duration, loss, signal history, heatmap and time patterns. Each Configure method receives an
 * already constructed element. It then gives the element a Name and stores it in the matching
 * field, or attaches an item template, a localized text binding or a secondary brush, or does
 * several of these. Localized text comes from an indexer binding on the app-level LocalizedStrings
 * resource. The two count-axis labels instead copy another named element's Text through the
 * LocalizedText converter. Resource lookups that fail leave properties null or unchanged rather
 * than throwing.
 */
#nullable enable
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver
{
    public sealed partial class StatisticsView : UserControl
    {
        /// <summary>
        /// Returns null when there is no current Application, it has no resource dictionary, or the
        /// key is absent, so callers can cast with as or is and simply skip what did not resolve.
        /// </summary>
        private static object? FindAppResource(string key)
        {
            return Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
        }

        /// <summary>
        /// The path is an indexer expression, so a call with "[key]" reads source[key] from the
        /// LocalizedStrings resource. OneWay lets the bound text update whenever that source raises
        /// change notifications.
        /// </summary>
        private static Binding LocalizedBinding(string path)
        {
            return new Binding
            {
                Path = new PropertyPath(path),
                Source = FindAppResource("LocalizedStrings"),
                Mode = BindingMode.OneWay,
            };
        }

        /// <summary>
        /// Binds to the Text of whichever element carries the given Name and passes it through the
        /// LocalizedText converter. If that resource is missing or is not an IValueConverter, the
        /// as cast yields null and the text is bound without conversion.
        /// </summary>
        private static Binding LocalizedElementTextBinding(string elementName)
        {
            return new Binding
            {
                Path = new PropertyPath("Text"),
                ElementName = elementName,
                Converter = FindAppResource("LocalizedText") as IValueConverter,
            };
        }

        /// <summary>
        /// Assigns the brush only when the resource resolves to a Brush; otherwise the TextBlock
        /// keeps whatever Foreground it already had.
        /// </summary>
        private static void ApplySecondaryForeground(TextBlock textBlock)
        {
            if (FindAppResource("TextFillColorSecondaryBrush") is Brush brush)
            {
                textBlock.Foreground = brush;
            }
        }

        private void ConfigureAddComparisonIcon(FontIcon icon)
        {
            // If the lookup returns something other than a Style, the as cast sets Style to null.
            icon.Style = FindResource("InlineIconStyle") as Style;
        }

        private void ConfigureAddComparison(Button button)
        {
            // Each Configure method that sets a Name also stores the element in the field of the
            // same name. The Name is what ElementName bindings resolve against, and the field is
            // what code elsewhere in the class uses.
            button.Name = "AddComparison";
            AddComparison = button;
            // Every call adds another Click handler, so calling this twice on one button runs
            // OnAddComparisonClicked twice per click.
            button.Click += OnAddComparisonClicked;
            // Gives assistive technology a localized accessible name for the button, and it
            // follows changes in LocalizedStrings because the binding is OneWay.
            button.SetBinding(AutomationProperties.NameProperty, LocalizedBinding("[S68aa2d1aff1d2b46]"));
        }

        private void ConfigureComparisonHint(TextBlock textBlock)
        {
            // Hint text blocks get no Name and no field, so after this call they are reachable
            // only through the visual tree.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedBinding("[Sf45aa74d984eca89]"));
            ApplySecondaryForeground(textBlock);
        }

        private void ConfigureComparisonImage(Image image)
        {
            image.Name = "ComparisonImage";
            ComparisonImage = image;
        }

        private void ConfigureComparisonCards(ItemsControl itemsControl)
        {
            itemsControl.Name = "ComparisonCards";
            ComparisonCards = itemsControl;
        }

        private void ConfigureComparisonCardsSurface(StackPanel panel)
        {
            panel.Name = "ComparisonCardsSurface";
            ComparisonCardsSurface = panel;
        }

        private void ConfigureComparisonCardsRefreshHost(Grid grid)
        {
            grid.Name = "ComparisonCardsRefreshHost";
            ComparisonCardsRefreshHost = grid;
        }

        private void ConfigureComparisonSection(StackPanel panel)
        {
            panel.Name = "ComparisonSection";
            ComparisonSection = panel;
        }

        private void ConfigureOverviewPanel(StackPanel panel)
        {
            panel.Name = "OverviewPanel";
            OverviewPanel = panel;
        }

        private void ConfigureTimeline(ItemsRepeater repeater)
        {
            repeater.Name = "Timeline";
            Timeline = repeater;
            // If the looked-up resource is not a DataTemplate, ItemTemplate becomes null.
            repeater.ItemTemplate = FindResource("PresenceTemplate") as DataTemplate;
        }

        private void ConfigureTimelineRefreshHost(Grid grid)
        {
            grid.Name = "TimelineRefreshHost";
            TimelineRefreshHost = grid;
        }

        private void ConfigureTimelineEmpty(TextBlock textBlock)
        {
            textBlock.Name = "TimelineEmpty";
            TimelineEmpty = textBlock;
            // Empty-state text for the timeline, bound the same way as the other localized labels.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S63acc896f057f201]"));
        }

        private void ConfigurePresenceChart(ItemsRepeater repeater)
        {
            repeater.Name = "PresenceChart";
            PresenceChart = repeater;
            // PresenceChart and LossChart are given the same StatisticBarTemplate, so changing
            // that template affects both charts.
            repeater.ItemTemplate = FindResource("StatisticBarTemplate") as DataTemplate;
        }

        private void ConfigurePresenceChartRefreshHost(Grid grid)
        {
            grid.Name = "PresenceChartRefreshHost";
            PresenceChartRefreshHost = grid;
        }

        private void ConfigurePresenceEmpty(TextBlock textBlock)
        {
            textBlock.Name = "PresenceEmpty";
            PresenceEmpty = textBlock;
            // Empty-state text for the presence chart.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S0f7a2f8438e52bf7]"));
        }

        private void ConfigureDurationCaption(TextBlock textBlock)
        {
            textBlock.Name = "DurationCaption";
            DurationCaption = textBlock;
        }

        private void ConfigureDurationImage(Image image)
        {
            image.Name = "DurationImage";
            DurationImage = image;
        }

        private void ConfigureDurationChart(ItemsRepeater repeater)
        {
            repeater.Name = "DurationChart";
            DurationChart = repeater;
            // DurationChart uses ChartLegendTemplate rather than the bar template used by the
            // presence and loss charts.
            repeater.ItemTemplate = FindResource("ChartLegendTemplate") as DataTemplate;
        }

        private void ConfigureDurationChartSurface(StackPanel panel)
        {
            panel.Name = "DurationChartSurface";
            DurationChartSurface = panel;
        }

        private void ConfigureDurationChartRefreshHost(Grid grid)
        {
            grid.Name = "DurationChartRefreshHost";
            DurationChartRefreshHost = grid;
        }

        private void ConfigureLossChart(ItemsRepeater repeater)
        {
            repeater.Name = "LossChart";
            LossChart = repeater;
            repeater.ItemTemplate = FindResource("StatisticBarTemplate") as DataTemplate;
        }

        private void ConfigureLossChartRefreshHost(Grid grid)
        {
            grid.Name = "LossChartRefreshHost";
            LossChartRefreshHost = grid;
        }

        private void ConfigureLossEmpty(TextBlock textBlock)
        {
            textBlock.Name = "LossEmpty";
            LossEmpty = textBlock;
            // Empty-state text for the loss chart.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S81d6f40229a0bc10]"));
        }

        private void ConfigurePresencePanel(StackPanel panel)
        {
            panel.Name = "PresencePanel";
            PresencePanel = panel;
        }

        private void ConfigureObservationCaption(TextBlock textBlock)
        {
            textBlock.Name = "ObservationCaption";
            ObservationCaption = textBlock;
        }

        private void ConfigureObservationHint(TextBlock textBlock)
        {
            // Same pattern as the comparison hint: localized text plus the secondary brush, with
            // no Name or field.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedBinding("[S8d0845391ab02945]"));
            ApplySecondaryForeground(textBlock);
        }

        private void ConfigureSignalHistory(ItemsRepeater repeater)
        {
            repeater.Name = "SignalHistory";
            // Unlike the other repeaters here, SignalHistory is given no ItemTemplate by this
            // method.
            SignalHistory = repeater;
        }

        private void ConfigureSignalHistoryRefreshHost(Grid grid)
        {
            grid.Name = "SignalHistoryRefreshHost";
            SignalHistoryRefreshHost = grid;
        }

        private void ConfigureCountAxisStartLabel(TextBlock textBlock)
        {
            // The label mirrors the Text of the element named CountAxisStart after conversion. The
            // binding resolves only if an element with that Name is reachable in the same
            // namescope.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedElementTextBinding("CountAxisStart"));
        }

        private void ConfigureCountAxisEndLabel(TextBlock textBlock)
        {
            // Same as the start label, but it mirrors the element named CountAxisEnd.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedElementTextBinding("CountAxisEnd"));
        }

        private void ConfigureSignalEmpty(TextBlock textBlock)
        {
            textBlock.Name = "SignalEmpty";
            SignalEmpty = textBlock;
            // Empty-state text for the signal history.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedBinding("[Se5b96aca8c5d9857]"));
        }

        private void ConfigureSignalPanel(StackPanel panel)
        {
            panel.Name = "SignalPanel";
            SignalPanel = panel;
        }

        private void ConfigureHeatmapCaption(TextBlock textBlock)
        {
            textBlock.Name = "HeatmapCaption";
            HeatmapCaption = textBlock;
        }

        private void ConfigureHeatmapChart(ItemsRepeater repeater)
        {
            repeater.Name = "HeatmapChart";
            HeatmapChart = repeater;
            // HeatmapChart is the only repeater here that uses HeatmapTemplate.
            repeater.ItemTemplate = FindResource("HeatmapTemplate") as DataTemplate;
        }

        private void ConfigureHeatmapValues(TextBlock textBlock)
        {
            textBlock.Name = "HeatmapValues";
            HeatmapValues = textBlock;
        }

        private void ConfigureHeatmapDetails(Expander expander)
        {
            expander.Name = "HeatmapDetails";
            // The Expander is only named and stored here; its header and content are not set by
            // this method.
            HeatmapDetails = expander;
        }

        private void ConfigureHeatmapSurface(StackPanel panel)
        {
            panel.Name = "HeatmapSurface";
            HeatmapSurface = panel;
        }

        private void ConfigureHeatmapRefreshHost(Grid grid)
        {
            grid.Name = "HeatmapRefreshHost";
            HeatmapRefreshHost = grid;
        }

        private void ConfigureTimePatternsCaption(TextBlock textBlock)
        {
            textBlock.Name = "TimePatternsCaption";
            TimePatternsCaption = textBlock;
        }

        private void ConfigureTimePatternsHint(TextBlock textBlock)
        {
            // Same pattern as the other hint text blocks: a localized binding and then the
            // secondary brush when it resolves.
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedBinding("[Sf842fefcac6c1ddc]"));
            ApplySecondaryForeground(textBlock);
        }
    }
}
