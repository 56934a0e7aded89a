using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Shapes;
using Uno.UI.DataBinding;

namespace HotspotObserver
{
    public sealed partial class SpeedtestView : UserControl
    {
        private static void ApplyThemeResource(DependencyObject target, DependencyProperty property, string resourceKey)
        {
            Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(target, property, resourceKey, true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
        }

        private static Binding CreateLocalizedBinding(string path)
        {
            return new Binding
            {
                Path = new PropertyPath(path),
                Source = Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
                Mode = BindingMode.OneWay,
            };
        }

        private static void ApplyCardResources(Border card)
        {
            ApplyThemeResource(card, Border.BackgroundProperty, "CardBackgroundFillColorDefaultBrush");
            ApplyThemeResource(card, Border.BorderBrushProperty, "CardStrokeColorDefaultBrush");
        }

        private static void ApplyMetricIconResources(FontIcon icon)
        {
            ApplyThemeResource(icon, FontIcon.ForegroundProperty, "AccentTextFillColorPrimaryBrush");
        }

        private static void ApplyMetricValueResources(TextBlock value)
        {
            AutomationProperties.SetLiveSetting(value, AutomationLiveSetting.Polite);
            ApplyThemeResource(value, TextBlock.ForegroundProperty, "AccentTextFillColorPrimaryBrush");
        }

        private void ConfigureTestProgress(ProgressBar progressBar)
        {
            TestProgress = progressBar;
            progressBar.SetBinding(AutomationProperties.NameProperty, CreateLocalizedBinding("[Sd0243a64827e7bc9]"));
        }

        private void ConfigureDownloadIcon(FontIcon icon)
        {
            ApplyMetricIconResources(icon);
        }

        private void ConfigureDownloadValue(TextBlock value)
        {
            DownloadValue = value;
            ApplyMetricValueResources(value);
        }

        private void ConfigureDownloadCard(Border card)
        {
            ApplyCardResources(card);
        }

        private void ConfigureUploadIcon(FontIcon icon)
        {
            ApplyMetricIconResources(icon);
        }

        private void ConfigureUploadValue(TextBlock value)
        {
            UploadValue = value;
            ApplyMetricValueResources(value);
        }

        private void ConfigureUploadCard(Border card)
        {
            ApplyCardResources(card);
        }

        private void ConfigurePingIcon(FontIcon icon)
        {
            ApplyMetricIconResources(icon);
        }

        private void ConfigurePingValue(TextBlock value)
        {
            PingValue = value;
            ApplyMetricValueResources(value);
        }

        private void ConfigurePingCard(Border card)
        {
            ApplyCardResources(card);
        }

        private void ConfigureJitterIcon(FontIcon icon)
        {
            ApplyMetricIconResources(icon);
        }

        private void ConfigureJitterValue(TextBlock value)
        {
            JitterValue = value;
            ApplyMetricValueResources(value);
        }

        private void ConfigureJitterCard(Border card)
        {
            ApplyCardResources(card);
        }

        private void ConfigureMetricCards(ResponsiveColumnsPanel panel)
        {
            MetricCards = panel;
        }

        private void ConfigureDownloadChart(Polyline chart)
        {
            DownloadChart = chart;
            ApplyThemeResource(chart, Shape.StrokeProperty, "SystemControlHighlightAccentBrush");
        }

        private void ConfigureDownloadChartCanvas(Grid canvas)
        {
            ApplyThemeResource(canvas, Grid.BackgroundProperty, "ControlFillColorSecondaryBrush");
            var sizeChangedHandler = new __SpeedtestView_163b64753578df1ffdbaeff5ff1c54f2.__UseConΞ0_ScrVieΞ0_StaPanΞ5_StaPanΞ1_ResColPanΞ0_BorΞ0_StaPanΞ1_Gri_SizCha_SizeChanged_Handler(((IWeakReferenceProvider)this).WeakReference);
            canvas.SizeChanged += sizeChangedHandler.Invoke;
        }

        private void ConfigureDownloadChartCaption(TextBlock caption)
        {
            DownloadChartCaption = caption;
            caption.SetBinding(TextBlock.TextProperty, CreateLocalizedBinding("[S6ff2433da674748c]"));
        }

        private void ConfigureDownloadChartCard(Border card)
        {
            ApplyCardResources(card);
        }

        private void ConfigureUploadChart(Polyline chart)
        {
            UploadChart = chart;
            ApplyThemeResource(chart, Shape.StrokeProperty, "SystemControlHighlightAccentBrush");
        }

        private void ConfigureUploadChartCanvas(Grid canvas)
        {
            ApplyThemeResource(canvas, Grid.BackgroundProperty, "ControlFillColorSecondaryBrush");
            var sizeChangedHandler = new __SpeedtestView_163b64753578df1ffdbaeff5ff1c54f2.__UseConΞ0_ScrVieΞ0_StaPanΞ5_StaPanΞ1_ResColPanΞ1_BorΞ0_StaPanΞ1_Gri_SizCha_SizeChanged_Handler(((IWeakReferenceProvider)this).WeakReference);
            canvas.SizeChanged += sizeChangedHandler.Invoke;
        }

        private void ConfigureUploadChartCaption(TextBlock caption)
        {
            UploadChartCaption = caption;
            caption.SetBinding(TextBlock.TextProperty, CreateLocalizedBinding("[S6ff2433da674748c]"));
        }

        private void ConfigureUploadChartCard(Border card)
        {
            ApplyCardResources(card);
        }

        private void ConfigureCompletedSummary(TextBlock summary)
        {
            CompletedSummary = summary;
            summary.SetBinding(TextBlock.TextProperty, CreateLocalizedBinding("[S8bfc12e6c5fbaaca]"));
            AutomationProperties.SetLiveSetting(summary, AutomationLiveSetting.Polite);
        }

        private void ConfigureCompletedDownloadValue(TextBlock value)
        {
            CompletedDownloadValue = value;
        }

        private void ConfigureCompletedUploadValue(TextBlock value)
        {
            CompletedUploadValue = value;
        }

        private void ConfigureCompletedPingValue(TextBlock value)
        {
            CompletedPingValue = value;
        }

        private void ConfigureCompletedJitterValue(TextBlock value)
        {
            CompletedJitterValue = value;
        }

        private void ConfigureCompletedMetrics(HorizontalFlowPanel panel)
        {
            CompletedMetrics = panel;
        }

        private void ConfigureCompletedDataText(TextBlock text)
        {
            CompletedDataText = text;
        }

        private void ConfigureCompletedResultsContent(Border content)
        {
            CompletedResultsContent = content;
            ApplyCardResources(content);
        }

        private void ConfigureCompletedResultsRefreshHost(Grid host)
        {
            CompletedResultsRefreshHost = host;
        }
    }
}
