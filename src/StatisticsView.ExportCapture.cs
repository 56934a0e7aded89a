/*
 * Builds the export tables for the statistics view from the projection currently displayed.
 * CaptureTablesAsync waits for any pending render, then assembles optional visual workbook tables,
 * the item report, tables chosen by the selected tab, and a closing view-context table, in that
 * order. Local helpers pair each chart's value table with its image table through a shared
 * ExportBuilder, and turn head-tagged detail text into per-head distribution tables.
 * EncodeChartAsync turns a pixel drawing into PNG bytes with a display size capped at 800 pixels
 * wide.
 */
using Windows.Graphics.Imaging;
using Windows.Storage.Streams;

namespace HotspotObserver;

public sealed partial class StatisticsView : Microsoft.UI.Xaml.Controls.UserControl
{
    private interface IStatisticsView_Bindings
    {
        void Initialize();

        void Update();

        void UpdateResources();

        void StopTracking();

        void NotifyXLoad(string name);
    }

    private enum RefreshReason
    {
        Automatic,
        Item,
        Filters,
        Comparison
    }

    private async Task<IReadOnlyList<ExportTable>> CaptureTablesAsync(bool visual)
    {
        // Waits for a render still in progress so the export reflects the finished display rather
        // than the previous one.
        if (_renderTask is { IsCompleted: false } renderTask)
            await renderTask;

        // Reads both fields once, so every table below uses the same projection and request even
        // across the awaits that follow.
        var data = _displayedProjection;
        var request = _displayedRequest;
        if (data is null || request is null)
            throw new InvalidOperationException("Wait for statistics to finish loading.");

        // IndexOf gives -1 with no selection; the clamp maps that to "Overview", which no case
        // names, so it takes the default branch, and any index above 4 becomes "Time patterns".
        var selectedTab = StatisticsTabs.Items.IndexOf(StatisticsTabs.SelectedItem);
        var tabName = new[]
        {
            "Overview",
            "Presence",
            "Signal",
            "Details",
            "Time patterns"
        }[Math.Clamp(selectedTab, 0, 4)];
        var tables = new List<ExportTable>();
        // The builder is given this same list, request and projection.
        var builder = new ExportBuilder { request = request, tables = tables, data = data };

        if (visual)
        {
            // Visual workbook tables, when requested, come first in the list.
            tables.Add(await CaptureGuiWorkbookAsync(data, request, selectedTab));
            tables.Add(StatisticsWorkbookView.Build(data, request, selectedTab));
        }

        if (data.ItemReport is { } report)
            tables.Add(report);

        switch (tabName)
        {
            case "Time patterns":
            {
                // Hours 1 to 24 are column positions, since column 0 holds the weekday; the
                // headers run "00" to "23".
                var hours = Enumerable.ToArray(Enumerable.Range(1, 24));
                tables.Add(new ExportTable("Weekday and hour heatmap",
                           Enumerable.ToArray(Enumerable.Concat(new[] { "Weekday" },
                               Enumerable.Select(Enumerable.Range(0, 24), hour => hour.ToString("00")))),
                           Enumerable.ToArray(Enumerable.Select(data.Heatmap, builder.WeekdayRow)))
                {
                    NumericColumns = hours,
                    HeatmapColumns = hours,
                    Caption = "Average visible items by local hour · Blank cells: no recorded monitoring · Exact evidence in the values and data sheets"
                });
                AddValueTable("Weekday and hour values", data.Heatmap);

                await AddImageTableAsync("Time of day charts", data.HourDistribution, wraps: true);
                await AddImageTableAsync("Day of week charts", data.WeekdayDistribution, wraps: true);
                // Raw distribution tables are added only when the projection carries a time
                // distribution.
                if (data.TimeDistribution is { } distribution)
                {
                    AddDistributionTables("Time of day data", data.Hours);
                    AddDistributionTables("Day of week data", data.Weekdays);
                    builder.AddDistributionTable("Weekday and hour data", distribution.WeekdayHours);
                }
                break;
            }
            case "Presence":
                await AddImageTableAsync("Presence timeline", data.Timeline);
                AddValueTable("Presence intervals", data.Timeline);
                await AddImageTableAsync("Degree of presence", data.Presence, wraps: true);
                await AddImageTableAsync("Duration distribution", data.Durations, data.DurationDrawing);
                await AddImageTableAsync("Disappearances", data.Losses, wraps: true);
                break;
            case "Signal":
                await AddImageTableAsync("Signal charts", data.Signals);
                AddValueTable("Signal readings", data.Signals);
                break;
            case "Details":
                await AddImageTableAsync("Service lists", data.Services);
                tables.AddRange(WiFiTechnicalReport.Build(data.RadioDetails));
                await AddImageTableAsync("Displayed events", data.Events);
                break;
            default:
                await AddImageTableAsync("Statistics highlights", data.Highlights);
                await AddImageTableAsync("Monitoring coverage", data.Coverage, data.CoverageDrawing);

                tables.Add(new ExportTable("Visible items chart",
                    new[] { "Chart", "Details" },
                    new[] { new[] { "Visible items over time", data.CountCaption } })
                {
                    // The chart image is attached at row 0, matching the single data row above.
                    Images = new[] { await EncodeChartAsync(0, "Visible items over time", data.CountDrawing) }
                });

                // One row per point across all figures, tagged with its figure index; columns 0
                // and 2 are numeric.
                tables.Add(new ExportTable(
                    "Visible item counts",
                    new[] { "Monitoring window", "Timestamp", "Visible items" },
                    Enumerable.ToArray(Enumerable.SelectMany(data.Figures, (points, figureIndex) => builder.FigureRows(points, figureIndex)))) { NumericColumns = [0, 2] });

                // The comparison chart is exported only for Wi-Fi networks.
                if (request.Kind == WirelessDeviceKind.WiFiNetwork)
                    await AddImageTableAsync("Comparison", data.Comparison, data.ComparisonDrawing);
                break;
        }

        // Always appended last. The item label comes from the choice whose key matches the
        // selection, falling back to the raw key; dates use the round-trip "O" format.
        tables.Add(new ExportTable("View context",
            new[] { "Field", "Value" },
            new[]
            {
                new[] { "Location", LocationContext },
                new[] { "Tab", tabName },
                new[] { "Radio", request.Kind.ToString() },
                new[] { "Item", Enumerable.FirstOrDefault(data.Choices, row => row.Key == data.SelectedKey)?.Label ?? data.SelectedKey },
                new[] { "From", request.From.ToString("O") },
                new[] { "Through", request.To.ToString("O") },
                new[] { "Summary", data.Summary },
                new[] { "Range", data.RangeCaption },
                new[] { "Item statistics", "All items matching the selected radio, period and item filter, including those beyond chart row limits. Blank metrics mean unavailable evidence, not zero. Presence and disappearance rates use recorded monitoring, not the entire selected period." },
                new[] { "Complete durations", data.DurationCaption },
                new[] { "Time patterns", "Average visible items = reconstructed presence item-minutes / recorded monitoring minutes. No monitoring is unavailable, not zero. Repeated daylight-saving hours combine actual elapsed time." },
                new[] { "Local time zone", data.TimeDistribution?.TimeZone ?? TimeZoneInfo.Local.Id },
                new[] { "Observation", data.ObservationCaption },
                new[] { "Time axis start", data.AxisStart },
                new[] { "Time axis middle", data.AxisMiddle },
                new[] { "Time axis end", data.AxisEnd },
                new[] { "Interpretation", "Charts reconstruct recorded visibility, not connectivity or uptime. Gaps do not prove absence. Faded intervals are incomplete or interrupted." }
            }));

        return tables;

        // Each chart adds a value table and an image table under the same name. An explicit
        // drawing takes the place of the rows' own drawings; wrapping sections are drawn as bars.
        async Task AddImageTableAsync(string name, StatisticsRowData[] rows, StatisticsDrawing? drawing = null, bool wraps = false)
        {
            AddValueTable(name, rows);
            await builder.AddTableAsync(name, rows, wraps, drawing);
        }

        void AddValueTable(string name, StatisticsRowData[] rows) => builder.AddDetailTable(name, rows);

        void AddDistributionTables(string characteristic, IEnumerable<StatisticsRowData> rows)
        {
            const string HeadCaption = "The table values record visible activity. The chart scale is for comparison.";
            // Keeps only rows whose Detail starts with "Head: ", paired with their position in the
            // unfiltered sequence, which later steps use to match pairs back to rows.
            var data = Enumerable.ToArray(Enumerable.Where(Enumerable.Select(rows, (row, rowPosition) => (Row: row, RowPosition: rowPosition)), item => item.Row.Detail.StartsWith("Head: ", StringComparison.Ordinal)));
            // A Detail such as "Head: A:3/5 · Head: B:1/2" splits into one entry per head. Head
            // drops the six-character "Head: " prefix up to the next colon ("A"). Pair splits the
            // text after that colon on '/', giving ["3", "5"].
            var pairs = Enumerable.SelectMany(data, (item, dataPosition) => item.Row.Detail.Split(new[] { " · " }, StringSplitOptions.RemoveEmptyEntries), (item, detail) => new { item.Row, item.RowPosition, Head = detail[6..].Split(':', 2)[0], Pair = detail[6..].Split(':', 2)[1].Split('/') });
            // One entry per head name in order of first appearance; DistinctBy keeps the first row
            // position seen for it.
            var heads = Enumerable.ToArray(Enumerable.DistinctBy(Enumerable.Select(pairs, pair => (pair.RowPosition, pair.Head)), pair => pair.Head));
            // Two columns per head: visible items, then the data column built from the localized
            // UiText format.
            var columns = Enumerable.ToArray(Enumerable.Concat(new[] { characteristic }, Enumerable.SelectMany(heads, pair => new[] { Localization.Display($"Visible items {pair.Head}"), string.Format(System.Globalization.CultureInfo.CurrentCulture, CurrentUiText(UiText.DataTableColumn), Localization.Display(pair.Head)) })));
            // For each row: its label, then per head the first and second parts of that head's
            // pair, or empty text when the row lacks the head. With heads A and B and a row
            // holding only "A:3/5", the row is label, "3", "5", "", "".
            var rowsData = Enumerable.ToArray(Enumerable.Select(data, item => Enumerable.ToArray(Enumerable.Concat(new[] { item.Row.Label }, Enumerable.SelectMany(heads, head => new[] { Enumerable.ElementAtOrDefault(Enumerable.SelectMany(Enumerable.Where(pairs, pair => pair.RowPosition == item.RowPosition && pair.Head == head.Head), pair => pair.Pair), 0) ?? string.Empty, Enumerable.ElementAtOrDefault(Enumerable.SelectMany(Enumerable.Where(pairs, pair => pair.RowPosition == item.RowPosition && pair.Head == head.Head), pair => pair.Pair), 1) ?? string.Empty })))));
            // Headline is the first row whose Value before " (" is "Overall mean" or "Busiest "
            // plus the characteristic; with none, the label and value in the caption are both
            // empty.
            var headline = Enumerable.FirstOrDefault(rows, row => row.Value.Split(new[] { " (" }, StringSplitOptions.None)[0] is var head && (head is "Overall mean" || head == "Busiest " + characteristic));
            tables.Add(new ExportTable(characteristic, columns, rowsData)
            {
                NumericColumns = Enumerable.Select(Enumerable.Range(0, heads.Length), index => 1 + (2 * index)).ToArray(),
                Caption = $"{HeadCaption} {headline?.Label}: {headline?.Value}"
            });

            // One row per distinct Value head (the text before " ("), keeping the Detail of the
            // first row with that head.
            tables.Add(new ExportTable(
                characteristic + " summary",
                new[] { "Characteristic", "Summary" },
                Enumerable.ToArray(Enumerable.Select(Enumerable.DistinctBy(Enumerable.Select(rows, row => (row.Value.Split(new[] { " (" }, StringSplitOptions.None)[0], row.Detail)), item => item.Item1), row => new[] { Localization.Display(row.Item1), row.Detail })))
            { Caption = $"{HeadCaption} Each summary section uses its displayed head." });
        }
    }

    private static async Task<ExportImage> EncodeChartAsync(int row, string label, StatisticsDrawing drawing)
    {
        using var stream = new InMemoryRandomAccessStream();
        var encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);
        // Pixels are handed over as 96 DPI premultiplied BGRA8 at the drawing's size.
        encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied, (uint)drawing.Width, (uint)drawing.Height, 96.0, 96.0, drawing.Pixels);
        await encoder.FlushAsync();
        // Rewinds to the start before reading the encoded bytes back.
        stream.Seek(0);
        using var input = stream.AsStreamForRead();
        var bytes = new byte[(int)stream.Size];
        await input.ReadExactlyAsync(bytes);
        // Scale never exceeds 1, so only wider drawings shrink: 1600 by 400 becomes 800 by 200,
        // while 600 by 300 stays as is; Math.Max keeps each side at least 1.
        var scale = Math.Min(1.0, 800.0 / drawing.Width);
        return new ExportImage(row, label, bytes, Math.Max(1, (int)(drawing.Width * scale)), Math.Max(1, (int)(drawing.Height * scale)));
    }
}
