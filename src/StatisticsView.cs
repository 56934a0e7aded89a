/*
 * Turns arrays of statistics row data into display rows with a lookup by key, and shows or hides
 * chart drawings in Image controls. PreparedProjection holds one prepared row set per dashboard
 * section next to the projection it came from.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml.Controls;
using ImageSource = Microsoft.UI.Xaml.Media.ImageSource;
using GridLength = Microsoft.UI.Xaml.GridLength;
using GridUnitType = Microsoft.UI.Xaml.GridUnitType;
using Orientation = Microsoft.UI.Xaml.Controls.Orientation;
using UIElement = Microsoft.UI.Xaml.UIElement;
using Visibility = Microsoft.UI.Xaml.Visibility;

namespace HotspotObserver;

public sealed partial class StatisticsView : UserControl
{
    /// <summary>
    /// Items keeps the input order for display; ByKey maps each ordinal key back to its source
    /// data.
    /// </summary>
    private sealed record PreparedRows(StatisticRow[] Items, Dictionary<string, StatisticsRowData> ByKey);

    private sealed record PreparedProjection(
        StatisticsProjection Data,
        PreparedRows Choices,
        PreparedRows Timeline,
        PreparedRows Presence,
        PreparedRows Durations,
        PreparedRows Events,
        PreparedRows Signals,
        PreparedRows Services,
        PreparedRows Comparison,
        PreparedRows Coverage,
        PreparedRows Losses,
        PreparedRows Hours,
        PreparedRows Weekdays,
        PreparedRows Heatmap,
        PreparedRows Highlights);

    private static PreparedRows Prepare(StatisticsRowData[] rows, ref DashboardBuild build)
    {
        var items = new StatisticRow[rows.Length];
        var byKey = new Dictionary<string, StatisticsRowData>(rows.Length, StringComparer.Ordinal);
        for (var i = 0; i < rows.Length; i++)
        {
            // Checked on every row, so cancelling a long build stops it mid-array.
            build.token.ThrowIfCancellationRequested();
            var row = rows[i];
            items[i] = new StatisticRow(row.Key, row.Label)
            {
                Detail = row.Detail,
                Value = row.Value,
                Width = row.Width,
                Color = row.Color
            };
            // Add throws on a duplicate or null key, so keys must be unique within one row set.
            byKey.Add(row.Key, row);
        }
        return new PreparedRows(items, byKey);
    }
    internal static void ApplyDrawingImage(Image image, StatisticsDrawing? drawing, StatisticsDrawing? previous)
    {
        WorkbookGuiCapture.Register(image, drawing);
        // The image source is rebuilt only when the drawing differs from the previous one;
        // registration and visibility still run on every call.
        if (!StatisticsProjection.SameDrawing(drawing, previous))
            image.Source = drawing is null ? null : StatisticRow.LoadDrawing(drawing);
        image.Visibility = drawing is null ? Visibility.Collapsed : Visibility.Visible;
    }
}
