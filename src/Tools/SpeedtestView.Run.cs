using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;

namespace HotspotObserver;

/// <summary>
/// The run side of the speed-test page: the hooks MainPage sets, the test buttons, live cards and
/// charts, and the completed summary.
/// </summary>
public sealed partial class SpeedtestView
{
    private readonly List<double> _downloadSamples = [];
    private readonly List<double> _uploadSamples = [];
    private CancellationTokenSource? _run;
    private RefreshingPanel? _completedResultsRefresh;

    internal Func<SpeedtestMode, IProgress<SpeedtestProgress>, CancellationToken, Task<SpeedtestResult>>? RunTestAsync { get; set; }
    internal Func<IDisposable>? BeginBusyOperation { get; set; }
    internal CancellationToken ShutdownToken { get; set; }
    internal Action<Exception>? TestFailed { get; set; }

    /// <summary>
    /// A null value shows as an em dash; any other value gets one decimal in the current culture,
    /// so 12.345 shows as "12.3" (or "12,3").
    /// </summary>
    private static string Number(double? value) => value is { } number ? number.ToString("0.0", CultureInfo.CurrentCulture) : "—";

    private void HalfDuplexButton_Click(object sender, RoutedEventArgs e) => _ = RunAsync(SpeedtestMode.HalfDuplex);

    private void FullDuplexButton_Click(object sender, RoutedEventArgs e) => _ = RunAsync(SpeedtestMode.FullDuplex);

    private void StopButton_Click(object sender, RoutedEventArgs e)
    {
        StopButton.IsEnabled = false;
        LocalizationUi.SetText(PhaseText, "Stopping");
        LocalizationUi.SetText(StatusText, "Stopping the speed test…");
        _run?.Cancel();
    }

    private async Task RunAsync(SpeedtestMode mode)
    {
        // A second click while a run is active does nothing, and so does a click before MainPage
        // has set RunTestAsync; _run also serves as the "running" flag.
        if (_run is not null || RunTestAsync is null) return;
        // The panel is wrapped once, on the first run, and later runs reuse it.
        _completedResultsRefresh ??= RefreshingPanel.Wrap(CompletedResultsRefreshHost, CompletedResultsContent);
        using var busy = BeginBusyOperation?.Invoke();
        // The token is linked to ShutdownToken, so shutting the app down cancels the run the same
        // way the Stop button does.
        using var run = CancellationTokenSource.CreateLinkedTokenSource(ShutdownToken);
        using var refresh = _completedResultsRefresh.BeginRefresh();
        _run = run;
        HalfDuplexButton.IsEnabled = FullDuplexButton.IsEnabled = false;
        StopButton.IsEnabled = true;
        _downloadSamples.Clear();
        _uploadSamples.Clear();
        DownloadValue.Text = UploadValue.Text = PingValue.Text = JitterValue.Text = "—";
        DrawCharts();
        TestProgress.Value = 0;
        LocalizationUi.SetText(PhaseText, "Starting");
        LocalizationUi.SetText(StatusText, mode == SpeedtestMode.HalfDuplex
            ? "Measuring ping, then download, then upload."
            : "Measuring ping, then download and upload at the same time.");
        var progress = new Progress<SpeedtestProgress>(update =>
        {
            // A report can arrive after its run has ended or after a new run has started. Reports
            // from any run other than the current one are dropped, so they cannot write into the
            // cards or the sample lists.
            if (_run != run) return;
            LocalizationUi.SetText(PhaseText, update.Phase);
            TestProgress.Value = update.Fraction * 100;
            DownloadValue.Text = Number(update.DownloadMbps);
            UploadValue.Text = Number(update.UploadMbps);
            PingValue.Text = Number(update.PingMs);
            JitterValue.Text = Number(update.JitterMs);
            // In full duplex, both lists grow from the same "Download and upload" reports. A
            // missing value is charted as 0.
            if (update.Phase is "Download" or "Download and upload") _downloadSamples.Add(update.DownloadMbps ?? 0);
            if (update.Phase is "Upload" or "Download and upload") _uploadSamples.Add(update.UploadMbps ?? 0);
            DrawCharts();
        });
        try
        {
            var result = await RunTestAsync(mode, progress, run.Token);
            ShowResult(result);
            LocalizationUi.SetText(PhaseText, "Complete");
            LocalizationUi.SetText(StatusText, "The summary is shown below and was added to Activity Log.");
        }
        catch (OperationCanceledException) when (run.IsCancellationRequested)
        {
            LocalizationUi.SetText(PhaseText, "Stopped");
            LocalizationUi.SetText(StatusText, "The speed test was stopped; nothing was added to Activity Log.");
        }
        catch (Exception error)
        {
            LocalizationUi.SetText(PhaseText, "Failed");
            // The exception message is shown as it is, not passed through LocalizationUi.
            StatusText.Text = error.Message;
            TestFailed?.Invoke(error);
        }
        finally
        {
            // _run is cleared before the using declarations dispose run at the end of the method,
            // so a later Stop click finds null instead of a disposed source.
            _run = null;
            HalfDuplexButton.IsEnabled = FullDuplexButton.IsEnabled = true;
            StopButton.IsEnabled = false;
        }
    }

    private void ShowResult(SpeedtestResult result)
    {
        TestProgress.Value = 100;
        LocalizationUi.SetText(CompletedSummary, $"{(result.Mode == SpeedtestMode.HalfDuplex ? "Half duplex" : "Full duplex")} test finished {result.CompletedAt.ToLocalTime():g}.");
        CompletedDownloadValue.Text = $"↓ {Number(result.DownloadMbps)} Mbit/s";
        CompletedUploadValue.Text = $"↑ {Number(result.UploadMbps)} Mbit/s";
        CompletedPingValue.Text = $"{Localization.Display("Ping")} {Number(result.PingMs)} ms";
        CompletedJitterValue.Text = $"{Localization.Display("Jitter")} {Number(result.JitterMs)} ms";
        // Bytes are shown in decimal megabytes with at most one decimal: 150,000,000 + 50,000,000
        // bytes gives "200 MB", and 1,240,000 bytes gives "1.2 MB".
        CompletedDataText.Text = $"{(result.DownloadedBytes + result.UploadedBytes) / 1e6:0.#} MB · {result.Server}";
        CompletedMetrics.Visibility = CompletedDataText.Visibility = Visibility.Visible;
    }

    private void ChartHost_SizeChanged(object sender, SizeChangedEventArgs e) => DrawCharts();

    private void DrawCharts()
    {
        Draw(DownloadChart, DownloadChartCaption, _downloadSamples);
        Draw(UploadChart, UploadChartCaption, _uploadSamples);
    }

    /// <summary>Scales the samples to the chart host: oldest at the left, the peak at the top.</summary>
    private static void Draw(Polyline chart, TextBlock caption, List<double> samples)
    {
        // The chart's parent must be a FrameworkElement; any other parent makes this cast throw.
        var host = (FrameworkElement)chart.Parent;
        var points = new PointCollection();
        // A peak of 0, from no samples or from all-zero samples, puts every point on the bottom
        // edge instead of dividing by zero.
        var peak = samples.Count == 0 ? 0 : samples.Max();
        for (var index = 0; index < samples.Count; index++)
        {
            // A single sample sits at x 0. Five samples on a host 200 wide land at x 0, 50, 100,
            // 150 and 200.
            var x = samples.Count == 1 ? 0 : host.ActualWidth * index / (samples.Count - 1);
            // Y grows downward, and 4 px are kept free at the top. With height 100, peak 40 and a
            // sample of 20, y = 100 − 0.5 × 96 = 52; the peak itself lands at y 4.
            var y = host.ActualHeight - (peak <= 0 ? 0 : samples[index] / peak * (host.ActualHeight - 4));
            points.Add(new Point(x, y));
        }
        chart.Points = points;
        // With no samples, the caption keeps whatever text it had before.
        if (samples.Count > 0)
            caption.Text = $"{Localization.Display("Peak")} {Number(peak)} Mbit/s · {Localization.Display("last")} {Number(samples[^1])} Mbit/s";
    }
}
