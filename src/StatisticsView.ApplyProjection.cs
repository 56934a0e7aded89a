/*
 * Applies a prepared statistics projection to the view. Chart images receive both the new drawing
 * and the drawing currently shown, and layouts switch at width thresholds. Filter choices and
 * every row collection are reconciled, and captions and empty-state panels are then set. The
 * awaited steps take the cancellation token, and the data and request are recorded as displayed
 * only after every other step has run.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Input;
using Windows.System;

namespace HotspotObserver;

public sealed partial class StatisticsView : UserControl
{
    /// <summary>
    /// Steps run in a fixed order. If cancellation throws partway through, controls already updated
    /// keep the new values, while _displayedProjection and _displayedRequest still describe the
    /// previous projection.
    /// </summary>
    private async Task ApplyProjectionAsync(PreparedProjection prepared, StatisticsRequest request, CancellationToken token)
    {
        var data = prepared.Data;
        // On the first apply _displayedProjection is null, so a null previous drawing is passed.
        ApplyDrawingImage(CoverageImage, data.CoverageDrawing, _displayedProjection?.CoverageDrawing);
        ApplyDrawingImage(DurationImage, data.DurationDrawing, _displayedProjection?.DurationDrawing);
        ApplyDrawingImage(ComparisonImage, data.ComparisonDrawing, _displayedProjection?.ComparisonDrawing);
        // Shows the first coverage entry's Value, or an em dash when there is no coverage entry or
        // its value is null.
        LocalizationUi.SetText(CoveragePercent, data.Coverage.FirstOrDefault()?.Value ?? "—");
        // At width 500 or more the label column is fixed at 176 and the chart sits beside it in
        // column 1. At 499 the chart drops to row 1 under a single star column, and the second
        // column collapses to zero.
        var wideCoverage = request.Width >= 500;
        CoverageChartSurface.ColumnDefinitions[0].Width = wideCoverage ? new GridLength(176) : new GridLength(1, GridUnitType.Star);
        CoverageChartSurface.ColumnDefinitions[1].Width = wideCoverage ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
        Grid.SetColumn(CoverageChart, wideCoverage ? 1 : 0);
        Grid.SetRow(CoverageChart, wideCoverage ? 0 : 1);
        // Hides the comparison cards entirely when there are no comparison entries.
        ComparisonCardsSurface.Visibility = data.Comparison.Length == 0 ? Visibility.Collapsed : Visibility.Visible;
        UpdateChartDescriptions(data);
        // Choices are matched by Key using ordinal comparison, and rows that already exist are
        // updated in place through Update.
        await UiCollectionReconciler.ReconcileAsync(_choices, prepared.Choices.Items, row => row.Key, StringComparer.Ordinal, (snapshot, existing) => { existing.Update(snapshot); return Task.CompletedTask; }, YieldToInterfaceAsync, token);
        // The flag is raised only around the programmatic selection and is cleared in finally,
        // even when First throws. Keys are reconciled ordinally but the selected key is matched
        // ignoring case.
        _applyingSelection = true;
        try
        {
            _selectedItemKey = data.SelectedKey;
            // First throws when no choice carries the selected key, so the reconciled
            // choices must contain it.
            ItemFilter.SelectedItem = _choices.First(row => StringComparer.OrdinalIgnoreCase.Equals(row.Key, data.SelectedKey));
        }
        finally { _applyingSelection = false; }
        UpdateComparisonControls();
        // Each row collection is applied in turn and awaited before the next one begins.
        await ApplyRowsAsync(_comparison, prepared.Comparison, token); await ApplyRowsAsync(_timeline, prepared.Timeline, token);
        await ApplyRowsAsync(_presence, prepared.Presence, token); await ApplyRowsAsync(_durations, prepared.Durations, token);
        await ApplyRowsAsync(_events, prepared.Events, token); await ApplyRowsAsync(_signals, prepared.Signals, token);
        await ApplyRowsAsync(_services, prepared.Services, token); await ApplyRowsAsync(_coverage, prepared.Coverage, token);
        await ApplyRowsAsync(_losses, prepared.Losses, token); await ApplyRowsAsync(_hours, prepared.Hours, token); await ApplyRowsAsync(_weekdays, prepared.Weekdays, token); await ApplyRowsAsync(_heatmap, prepared.Heatmap, token); await ApplyRowsAsync(_highlights, prepared.Highlights, token);
        LocalizationUi.SetText(HeatmapCaption, data.HeatmapCaption);
        UpdateHeatmapValues(data);
        // At width 900 or more the weekday panel moves beside the hours panel with spacing 24.
        // Below that it moves to row 1 and the second column collapses.
        var wideAverages = request.Width >= 900;
        TimePatternsGrid.ColumnDefinitions[1].Width = wideAverages ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
        TimePatternsGrid.ColumnSpacing = wideAverages ? 24 : 0;
        Grid.SetColumn(WeekdayDistributionPanel, wideAverages ? 1 : 0); Grid.SetRow(WeekdayDistributionPanel, wideAverages ? 0 : 1);
        LocalizationUi.SetText(TimePatternsCaption, $"Local time zone: {data.TimeDistribution?.TimeZone}. Hours run from midnight; weekdays run Monday to Sunday. Repeated daylight-saving hours are combined; skipped hours add no time. Each chart labels its scale. The radio, item and period filters above apply.");
        // The upper bound is the largest average with nulls counted as 0, and never less than 1.
        // For example, a maximum of 0.4 shows "0–1", and 3.25 shows "0–3.25".
        LocalizationUi.SetText(HourScaleCaption, $"Scale: 0–{Math.Max(1, data.TimeDistribution?.Hours.Max(b => b.AverageVisible.GetValueOrDefault()) ?? 0):0.##} average visible items. Hover a row for recorded minutes.");
        LocalizationUi.SetText(WeekdayScaleCaption, $"Scale: 0–{Math.Max(1, data.TimeDistribution?.Weekdays.Max(b => b.AverageVisible.GetValueOrDefault()) ?? 0):0.##} average visible items. Hover a row for recorded minutes.");
        LossEmpty.Visibility = data.Losses.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        LocalizationUi.SetText(ObservationCaption, data.ObservationCaption);
        SignalEmpty.Visibility = data.Signals.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        ServicesEmpty.Visibility = data.Services.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        // The count image is reloaded only when the new drawing does not match the cached
        // _countDrawing. The cache is updated after the load and registration.
        if (!data.CountDrawing.Matches(_countDrawing))
        {
            CountImage.Source = await StatisticRow.LoadDrawingAsync(data.CountDrawing, token);
            WorkbookGuiCapture.Register(CountImage, data.CountDrawing);
            _countDrawing = data.CountDrawing;
        }
        // Stops here if cancelled during or before the load, so the remaining captions are not
        // applied.
        token.ThrowIfCancellationRequested();
        AutomationProperties.SetName(CountImage, $"Reconstructed visibility count, peak {data.MaximumCount}. Consult the presence timeline for intervals.");
        TimelineEmpty.Visibility = data.Timeline.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        PresenceEmpty.Visibility = data.Presence.Length == 0 ? Visibility.Visible : Visibility.Collapsed;
        LocalizationUi.SetText(Summary, data.Summary);
        LocalizationUi.SetText(RangeCaption, data.RangeCaption);
        LocalizationUi.SetText(DurationCaption, data.DurationCaption);
        LocalizationUi.SetText(CountCaption, data.CountCaption);
        LocalizationUi.SetText(CountScaleTop, data.MaximumCount.ToString());
        LocalizationUi.SetText(CountAxisStart, data.AxisStart);
        LocalizationUi.SetText(CountAxisMiddle, data.AxisMiddle);
        LocalizationUi.SetText(CountAxisEnd, data.AxisEnd);
        // Recording this data lets the next apply pass its drawings as the previous ones.
        _displayedProjection = data;
        _displayedRequest = request;
    }
}
