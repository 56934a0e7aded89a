using System.Globalization;
using Windows.UI;

namespace HotspotObserver;

/// <summary>
/// The figures of the Statistics tab, computed from the activity log: monitoring windows come from the scan log lines
/// of the chosen radio, presence intervals from Appeared/Changed/Disappeared entries per item ("Kind:Address").
/// </summary>
public sealed class StatisticsProjection
{
    /// <summary>
    /// Colors are taken by index modulo the length, so an eighth comparison strip reuses the first
    /// color; the six duration buckets stay distinct.
    /// </summary>
    private static readonly string[] Palette = ["#0072B2", "#E69F00", "#009E73", "#CC79A7", "#56B4E9", "#D55E00", "#F0E442"];
    /// <summary>
    /// At most this many items feed the timeline, presence, signal, service and loss lists.
    /// </summary>
    private const int ChartRows = 12;

    public StatisticsRowData[] Choices { get; init; } = [];
    public string SelectedKey { get; init; } = "";
    public StatisticsRowData[] Highlights { get; init; } = [];
    public StatisticsRowData[] Coverage { get; init; } = [];
    public StatisticsRowData[] Timeline { get; init; } = [];
    public StatisticsRowData[] Presence { get; init; } = [];
    public StatisticsRowData[] Durations { get; init; } = [];
    public StatisticsRowData[] Events { get; init; } = [];
    public StatisticsRowData[] Signals { get; init; } = [];
    public StatisticsRowData[] Services { get; init; } = [];
    public StatisticsRowData[] Comparison { get; init; } = [];
    public StatisticsRowData[] Losses { get; init; } = [];
    public StatisticsRowData[] Hours { get; init; } = [];
    public StatisticsRowData[] Weekdays { get; init; } = [];
    public StatisticsRowData[] Heatmap { get; init; } = [];
    public StatisticsRowData[] HourDistribution => Hours;
    public StatisticsRowData[] WeekdayDistribution => Weekdays;
    public StatisticsDrawing? CoverageDrawing { get; init; }
    public StatisticsDrawing? DurationDrawing { get; init; }
    public StatisticsDrawing? ComparisonDrawing { get; init; }
    /// <summary>
    /// A 1×1 drawing at scale 1, so the count chart is never null even before a build.
    /// </summary>
    public StatisticsDrawing CountDrawing { get; init; } = new(1, 1, 1);
    public StatisticsPoint[][] Figures { get; init; } = [];
    public int MaximumCount { get; init; }
    public TimeDistribution? TimeDistribution { get; init; }
    public ExportTable? ItemReport { get; init; }
    public string Summary { get; init; } = "";
    public string RangeCaption { get; init; } = "";
    public string CountCaption { get; init; } = "";
    public string DurationCaption { get; init; } = "";
    public string ObservationCaption { get; init; } = "";
    public string HeatmapCaption { get; init; } = "";
    public string AxisStart { get; init; } = "";
    public string AxisMiddle { get; init; } = "";
    public string AxisEnd { get; init; } = "";
    /// <summary>Technical details of the selected item's latest reading (empty for all items).</summary>
    public string RadioDetails { get; init; } = "";

    /// <summary>
    /// Two nulls match; otherwise the new drawing decides through Matches.
    /// </summary>
    public static bool SameDrawing(StatisticsDrawing? drawing, StatisticsDrawing? previous) =>
        drawing is null ? previous is null : drawing.Matches(previous);

    /// <summary>
    /// Complete means both ends were observed: not cut by the period, not begun at a window start,
    /// not closed by a window end.
    /// </summary>
    private sealed record Interval(DateTimeOffset Start, DateTimeOffset End, bool Complete);

    private sealed class Item(string key, string label, string address)
    {
        public string Key = key, Label = label, Address = address, Services = "", Details = "";
        public List<Interval> Presence = [];
        public List<(DateTimeOffset Time, double Dbm)> Signals = [];
        public int Losses;
        /// <summary>
        /// Presence intervals are already clipped to the period, so this is in-period minutes.
        /// </summary>
        public double Minutes => Presence.Sum(p => (p.End - p.Start).TotalMinutes);
    }

    /// <summary>Monitoring windows of one radio: consecutive scan lines, broken by session messages, the radio's own interruption or stop, or long silences.</summary>
    private static List<Interval> Monitoring(IEnumerable<ActivityLogEntry> history, WirelessDeviceKind kind)
    {
        var (scan, interrupted, stopped) = kind == WirelessDeviceKind.WiFiNetwork ? ("Wi-Fi scan returned", "ERROR Wi-Fi scan interrupted", "Wi-Fi observation scope changed")
            : ("Bluetooth observation completed", "ERROR Bluetooth scan interrupted", "Watcher stopped");
        // Only entries without a Kind are scan and session log lines; item events carry a Kind.
        var marks = history.Where(e => e.Kind is null).Select(e => (e.Timestamp, Scan: e.Message.StartsWith(scan, StringComparison.Ordinal),
            Break: e.Message is "App started." or "App terminated." or "Monitoring suspended." || e.Message.StartsWith(interrupted, StringComparison.Ordinal)
                || e.Message.StartsWith(stopped, StringComparison.Ordinal)))
            .Where(m => m.Scan || m.Break).OrderBy(m => m.Timestamp).ToList();
        // Only gaps between two consecutive scans count, so silences across a break do not inflate
        // the typical gap; sorted so the middle element is the median (the upper one for an even
        // count).
        var gaps = marks.Zip(marks.Skip(1)).Where(p => p.First.Scan && p.Second.Scan).Select(p => (p.Second.Timestamp - p.First.Timestamp).TotalMinutes).Order().ToArray();
        // A silence longer than three typical scan gaps (at least two minutes) ends a window.
        var maxGap = TimeSpan.FromMinutes(Math.Max(2, gaps.Length == 0 ? 0 : 3 * gaps[gaps.Length / 2]));
        var windows = new List<Interval>();
        DateTimeOffset? start = null, last = null;
        foreach (var mark in marks)
        {
            if (start is not null && (mark.Break || mark.Timestamp - last > maxGap))
            {
                // A break soon after the last scan ends the window at the break; after a long
                // silence the window ends at the last scan.
                windows.Add(new(start.Value, mark.Break && mark.Timestamp - last <= maxGap ? mark.Timestamp : last!.Value, true));
                start = null;
            }
            // A scan after a long silence closes the old window above and opens a new one here; a
            // single scan gives a zero-length window.
            if (mark.Scan) { start ??= mark.Timestamp; last = mark.Timestamp; }
        }
        // A window still open at the end of the log ends at its last scan.
        if (start is not null) windows.Add(new(start.Value, last!.Value, true));
        return windows;
    }

    /// <summary>
    /// Returns null unless the interval overlaps [from, to); merely touching is no overlap.
    /// Completeness survives only if neither end was cut.
    /// </summary>
    private static Interval? Clip(Interval interval, DateTimeOffset from, DateTimeOffset to) =>
        interval.End <= from || interval.Start >= to ? null
        : new(interval.Start < from ? from : interval.Start, interval.End > to ? to : interval.End, interval.Complete && interval.Start >= from && interval.End <= to);

    /// <summary>Splits [start, end) at local hour boundaries and reports (weekday Monday=0, hour, minutes).</summary>
    private static void Spread(DateTimeOffset start, DateTimeOffset end, TimeZoneInfo zone, Action<int, int, double> add)
    {
        while (start < end)
        {
            var local = TimeZoneInfo.ConvertTime(start, zone);
            // Ticks to the next local hour boundary: a local time of 10:20 gives 40 minutes.
            var next = start.AddTicks(TimeSpan.TicksPerHour - local.TimeOfDay.Ticks % TimeSpan.TicksPerHour);
            if (next > end) next = end;
            // DayOfWeek counts from Sunday; adding 6 modulo 7 makes Monday 0 and Sunday 6.
            add(((int)local.DayOfWeek + 6) % 7, local.Hour, (next - start).TotalMinutes);
            start = next;
        }
    }

    /// <summary>
    /// 125 gives "2 h 05 min"; 7.5 gives "7.5 min".
    /// </summary>
    private static string Minutes(double minutes) => minutes >= 60 ? $"{(int)(minutes / 60)} h {(int)(minutes % 60):00} min" : $"{minutes:0.#} min";

    public static StatisticsProjection Build(StatisticsRequest request, IReadOnlyList<ActivityLogEntry> history, IReadOnlyList<ProfileRecord> profiles, TimeZoneInfo zone)
    {
        var (from, to, width) = (request.From, request.To, Math.Max(1, request.Width));
        // At least one minute, so X and the coverage share never divide by zero.
        var span = Math.Max(1, (to - from).TotalMinutes);
        // Times outside the period are pinned to the chart edges.
        double X(DateTimeOffset time) => Math.Clamp((time - from).TotalMinutes / span, 0, 1) * width;
        string Local(DateTimeOffset time) => TimeZoneInfo.ConvertTime(time, zone).ToString("g", CultureInfo.CurrentCulture);
        // Example: width 1000 leaves 760 pixels for bars; never below 24.
        var barWidth = Math.Max(24, width - 240);
        // Windows come from the whole history, so a window crossing the period start still counts
        // once clipped.
        var windows = Monitoring(history, request.Kind);
        var monitored = windows.Select(w => Clip(w, from, to)).OfType<Interval>().ToList();
        var monitoredMinutes = monitored.Sum(w => (w.End - w.Start).TotalMinutes);

        // Presence: an item is visible from Appeared (or a Changed reading) until Disappeared or the end of its monitoring window.
        var items = new Dictionary<string, Item>(StringComparer.Ordinal);
        // Per open item: when presence began, whether it began at a window start or outside any
        // window, and the window it began in.
        var open = new Dictionary<string, (DateTimeOffset Start, bool AtWindowStart, Interval? Window)>(StringComparer.Ordinal);
        // Changed entries count only when they carry a reading; sorted so opening, closing and
        // losses follow time order.
        var entries = history.Where(e => e.Kind == request.Kind && e.HotspotAddress is { Length: > 0 } && (e.Activity is ActivityLogDeviceActivity.Appeared
            or ActivityLogDeviceActivity.Disappeared || e.Activity == ActivityLogDeviceActivity.Changed && e.Observation is not null)).OrderBy(e => e.Timestamp).ToList();
        // Both window ends are inclusive, so an entry at a window's first scan belongs to it.
        Interval? WindowAt(DateTimeOffset time) => windows.FirstOrDefault(w => w.Start <= time && time <= w.End);
        void Close(Item item, DateTimeOffset end, bool complete)
        {
            if (!open.Remove(item.Key, out var started)) return;
            // Presence that began at a window start may have started before observation, so it is
            // never complete.
            if (Clip(new(started.Start, end, complete && !started.AtWindowStart), from, to) is { } clipped) item.Presence.Add(clipped);
        }
        foreach (var entry in entries)
        {
            // Same key format as request.ItemKey, the comparison keys and ShowItem.
            var key = $"{request.Kind}:{entry.HotspotAddress}";
            if (!items.TryGetValue(key, out var item))
                items[key] = item = new(key, string.IsNullOrWhiteSpace(entry.HotspotName) ? entry.HotspotAddress! : entry.HotspotName!, entry.HotspotAddress!);
            // A presence still open after its window ended closes at that window's end as
            // incomplete, so a missing Disappeared never spans unmonitored time.
            if (open.TryGetValue(key, out var current) && current.Window is { } window && entry.Timestamp > window.End) Close(item, window.End, false);
            if (entry.Activity == ActivityLogDeviceActivity.Disappeared)
            {
                // A loss counts only for an open presence and a Disappeared inside the period;
                // repeated Disappeared entries add nothing.
                if (entry.Timestamp >= from && entry.Timestamp < to && open.ContainsKey(key)) item.Losses++;
                Close(item, entry.Timestamp, true);
                continue;
            }
            // Only the first Appeared or reading opens presence; later ones while open change
            // nothing.
            if (!open.ContainsKey(key))
            {
                var at = WindowAt(entry.Timestamp);
                open[key] = (entry.Timestamp, at is null || at.Start == entry.Timestamp, at);
            }
            if (entry.Observation is { } observation)
            {
                // Readings outside [from, to) are not kept.
                if (observation.SignalDbm is { } dbm && entry.Timestamp >= from && entry.Timestamp < to) item.Signals.Add((entry.Timestamp, dbm));
                // An empty detail text never replaces the last non-empty one.
                if (observation.TechnicalDetails.Length > 0) item.Details = observation.TechnicalDetails;
            }
        }
        // Copied first because Close removes from open. What remains ends at its window's end, or
        // at its own start when outside any window, always incomplete.
        foreach (var (key, started) in open.ToArray()) Close(items[key], started.Window?.End ?? started.Start, false);
        foreach (var profile in profiles.Where(p => p.Kind == request.Kind))
            if (items.TryGetValue($"{request.Kind}:{profile.Address}", out var item)) item.Services = profile.Services;

        var seen = items.Values.Where(i => i.Presence.Count > 0 || i.Signals.Count > 0).OrderBy(i => i.Label, StringComparer.CurrentCultureIgnoreCase).ToList();
        var selected = request.ItemKey.Length > 0 && items.ContainsKey(request.ItemKey) ? request.ItemKey : "";
        // A selected item with nothing in the period is still listed so the choice stays
        // selectable.
        if (selected.Length > 0 && !seen.Contains(items[selected])) seen.Add(items[selected]);
        // With an item selected every figure covers that item alone; otherwise items run from most
        // present down.
        var scope = selected.Length > 0 ? [items[selected]] : seen.OrderByDescending(i => i.Minutes).ToList();
        var top = scope.Take(ChartRows).ToArray();
        // Share of recorded monitoring, not of the period; zero when nothing was monitored.
        double Share(Item item) => monitoredMinutes > 0 ? item.Minutes / monitoredMinutes : 0;

        // Visible items over time, one step series per monitoring window (count band: zero at y 172, 164 high).
        var figures = new List<StatisticsPoint[]>();
        var maximum = 0;
        foreach (var window in monitored)
        {
            // The starting count and the steps take the same intervals: those still open when the window starts.
            var current = scope.SelectMany(i => i.Presence).Where(p => p.End > window.Start).ToList();
            // Intervals starting before the window keep their +1 out of the steps, because the
            // starting count already holds them.
            var changes = current.SelectMany(p => new[] { (Time: p.Start, Delta: 1), (Time: p.End, Delta: -1) })
                .Where(c => c.Time >= window.Start && c.Time <= window.End).OrderBy(c => c.Time).ThenBy(c => c.Delta).ToList();
            var count = current.Count(p => p.Start < window.Start);
            var steps = new List<(DateTimeOffset Time, int Count)> { (window.Start, count) };
            foreach (var change in changes) steps.Add((change.Time, count += change.Delta));
            steps.Add((window.End, count));
            maximum = Math.Max(maximum, steps.Max(s => s.Count));
            figures.Add(steps.Select(s => new StatisticsPoint(X(s.Time), s.Count)).ToArray());
        }
        // Example: peak 4 and count 2 give y 172 − 82 = 90; with no items the divisor stays 1.
        var points = figures.Select(f => f.Select(p => p with { Y = 172 - p.Y * 164 / Math.Max(1, maximum) }).ToArray()).ToArray();

        StatisticsRowData TimelineRow(Item item, string color)
        {
            // Segments are at least one pixel wide so brief presence stays visible.
            var segments = item.Presence.OrderBy(p => p.Start).Select(p => new StatisticsSegmentData(item.Key, X(p.Start), Math.Max(X(p.End) - X(p.Start), 1),
                p.Complete ? 1 : 0.999, $"{item.Label}: {Local(p.Start)} – {Local(p.End)} ({Minutes((p.End - p.Start).TotalMinutes)}{(p.Complete ? "" : ", incomplete")})")).ToArray();
            return new(item.Key, item.Label, Minutes(item.Minutes), $"{item.Presence.Count} intervals · {Share(item):P0} of recorded monitoring", Share(item) * barWidth, color)
            { Drawing = StatisticsDrawing.Timeline(segments, width, StatisticsDrawing.Parse(color), request.RasterizationScale), DrawingWidth = width, Segments = segments };
        }

        // Complete presence durations in buckets.
        var bounds = new (string Label, double Below)[] { ("< 1 min", 1), ("1–5 min", 5), ("5–15 min", 15), ("15–60 min", 60), ("1–4 h", 240), ("≥ 4 h", double.MaxValue) };
        // Only complete intervals are bucketed; sorted so the caption can take the median.
        var complete = scope.SelectMany(i => i.Presence).Where(p => p.Complete).Select(p => (p.End - p.Start).TotalMinutes).Order().ToArray();
        // Lower bound inclusive, upper exclusive: exactly 5 min falls in "5–15 min".
        var buckets = bounds.Select((b, index) => complete.Count(d => d < b.Below && (index == 0 || d >= bounds[index - 1].Below))).ToArray();
        var durations = bounds.Select((b, index) => new StatisticsRowData($"duration:{index}", b.Label, buckets[index].ToString(CultureInfo.CurrentCulture),
            $"{buckets[index]} complete intervals of {b.Label}", buckets.Max() > 0 ? buckets[index] * barWidth / buckets.Max() : 0, Palette[index % Palette.Length])).ToArray();
        var durationDrawing = new StatisticsDrawing(width, 120, request.RasterizationScale);
        for (var i = 0; i < buckets.Length; i++)
        {
            var height = buckets.Max() > 0 ? 110.0 * buckets[i] / buckets.Max() : 0;
            // Each bar takes a sixth of the width less 8 pixels of spacing and reaches at most 110
            // of the 120 pixels.
            durationDrawing.Fill(i * width / buckets.Length + 4, 120 - height, width / buckets.Length - 8, height, StatisticsDrawing.Parse(durations[i].Color));
        }

        // Local-time distributions of recorded presence and monitoring.
        var itemMinutes = new double[7, 24];
        var monitorMinutes = new double[7, 24];
        foreach (var window in monitored) Spread(window.Start, window.End, zone, (d, h, m) => monitorMinutes[d, h] += m);
        foreach (var interval in scope.SelectMany(i => i.Presence)) Spread(interval.Start, interval.End, zone, (d, h, m) => itemMinutes[d, h] += m);
        var days = CultureInfo.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
        // Abbreviated day names start on Sunday, so Monday=0 shifts by one.
        string Day(int d) => days[(d + 1) % 7];
        TimeDistributionBin Sum(string label, IEnumerable<(int D, int H)> cells) => new(label, cells.Sum(c => itemMinutes[c.D, c.H]), cells.Sum(c => monitorMinutes[c.D, c.H]));
        var hourBins = Enumerable.Range(0, 24).Select(h => Sum($"{h:00}:00", Enumerable.Range(0, 7).Select(d => (d, h)))).ToArray();
        var dayBins = Enumerable.Range(0, 7).Select(d => Sum(Day(d), Enumerable.Range(0, 24).Select(h => (d, h)))).ToArray();
        // Cell index is day × 24 + hour, the layout UpdateHeatmapValues reads back.
        var cellBins = Enumerable.Range(0, 7 * 24).Select(i => Sum($"{Day(i / 24)} {i % 24:00}:00", [(i / 24, i % 24)])).ToArray();
        var head = request.Kind == WirelessDeviceKind.WiFiNetwork ? "Wi-Fi" : "Bluetooth";
        StatisticsRowData[] Distribution(TimeDistributionBin[] bins, string characteristic)
        {
            // The peak is never below 1, so averages under one item draw short bars, not full
            // ones.
            var peak = Math.Max(1, bins.Max(b => b.AverageVisible ?? 0));
            // Bins without monitoring rank below any monitored bin; on a tie the earliest bin
            // wins.
            var busiest = bins.MaxBy(b => b.AverageVisible ?? -1)!;
            return bins.Select((b, i) => new StatisticsRowData($"{characteristic}:{i}", b.Label,
                b.AverageVisible is null ? "No monitoring" : b == busiest ? $"Busiest {characteristic} ({b.AverageVisible:0.##})" : $"Average ({b.AverageVisible:0.##})",
                $"Head: {head}:{b.AverageVisible?.ToString("0.##", CultureInfo.InvariantCulture) ?? ""}/{b.MonitoringMinutes.ToString("0", CultureInfo.InvariantCulture)}",
                (b.AverageVisible ?? 0) / peak * barWidth)).ToArray();
        }
        // A tiny floor instead of 1, so the heatmap shades relative to the real peak even below
        // one item.
        var cellPeak = Math.Max(1e-9, cellBins.Max(b => b.AverageVisible ?? 0));
        var accent = request.Accent;
        var heatmap = Enumerable.Range(0, 7).Select(d =>
        {
            var cells = cellBins.Skip(d * 24).Take(24).ToArray();
            var segments = cells.Select((b, h) => new StatisticsSegmentData($"{d}:{h}", h * width / 24, width / 24, 1,
                $"{b.Label}: {(b.AverageVisible is { } a ? $"{a:0.##} average visible items" : "no recorded monitoring")}")).ToArray();
            var drawing = new StatisticsDrawing(width, 32, request.RasterizationScale);
            foreach (var (cell, h) in cells.Select((b, h) => (b, h)))
                drawing.Fill(h * width / 24 + 1, 1, width / 24 - 2, 30, cell.AverageVisible is null ? Color.FromArgb(255, 128, 128, 128) : accent, cell.AverageVisible is { } value ? 0.1 + 0.9 * value / cellPeak : 0.15);
            return new StatisticsRowData($"weekday:{d}", Day(d), dayBins[d].AverageVisible?.ToString("0.##", CultureInfo.CurrentCulture) ?? "",
                $"{Minutes(dayBins[d].MonitoringMinutes)} of recorded monitoring on {Day(d)}")
            { Drawing = drawing, DrawingWidth = width, Segments = segments };
        }).ToArray();
        var hottest = cellBins.MaxBy(b => b.AverageVisible ?? -1)!;

        // Comparison: the added items, one colored strip each.
        var comparison = request.ComparisonKeys.Distinct().Where(items.ContainsKey).Select((key, i) => TimelineRow(items[key], Palette[i % Palette.Length])).ToArray();
        StatisticsDrawing? comparisonDrawing = null;
        if (comparison.Length > 0)
        {
            // Each strip takes 18 pixels: a 14-pixel bar with 2 pixels above.
            comparisonDrawing = new StatisticsDrawing(width, comparison.Length * 18, request.RasterizationScale);
            for (var i = 0; i < comparison.Length; i++)
                foreach (var segment in comparison[i].Segments)
                    comparisonDrawing.Fill(segment.Left, i * 18 + 2, segment.Width, 14, StatisticsDrawing.Parse(comparison[i].Color), segment.Height >= 1 ? 1 : 0.55);
        }

        StatisticsRowData SignalRow(Item item)
        {
            var readings = item.Signals.OrderBy(s => s.Time).ToArray();
            // −100 dBm maps to the 0.05 floor and −30 dBm to 1; −65 dBm gives 0.5.
            var segments = readings.Select(s => new StatisticsSegmentData(item.Key, X(s.Time), 2, Math.Clamp((s.Dbm + 100) / 70, 0.05, 1), $"{item.Label}: {Local(s.Time)} {s.Dbm:0} dBm")).ToArray();
            var drawing = new StatisticsDrawing(width, 100, request.RasterizationScale);
            foreach (var segment in segments) drawing.Fill(segment.Left, 100 - 100 * segment.Height, 2, 100 * segment.Height, accent);
            // Only called for items with readings, so Average, Min and Max never see an empty
            // array.
            return new(item.Key, item.Label, $"{readings.Average(s => s.Dbm):0} dBm", $"{readings.Length} readings · {readings.Min(s => s.Dbm):0} to {readings.Max(s => s.Dbm):0} dBm", 0)
            { Drawing = drawing, DrawingWidth = width, Segments = segments };
        }

        var coverageSegments = monitored.Select(w => new StatisticsSegmentData("monitoring", X(w.Start), Math.Max(X(w.End) - X(w.Start), 1), 1, $"Monitoring {Local(w.Start)} – {Local(w.End)}")).ToArray();
        var coverage = monitoredMinutes / span;
        // The lead-in before the first window and the tail after the last count as gaps; with no
        // windows the whole period is one.
        var longestGap = monitored.Count == 0 ? span : new[] { (monitored[0].Start - from).TotalMinutes, (to - monitored[^1].End).TotalMinutes }
            .Concat(monitored.Zip(monitored.Skip(1), (a, b) => (b.Start - a.End).TotalMinutes)).Max();
        // Bars below are scaled to the first entry, the largest count, which is never zero.
        var losses = scope.Where(i => i.Losses > 0).OrderByDescending(i => i.Losses).Take(ChartRows).ToArray();
        // The latest 50 item events in the period, newest first, matched to scope by address.
        var eventsShown = entries.Where(e => e.Timestamp >= from && e.Timestamp < to && e.Activity != ActivityLogDeviceActivity.Changed
            && scope.Any(i => i.Address == e.HotspotAddress)).TakeLast(50).Reverse().ToArray();
        var readingsCount = scope.Sum(i => i.Signals.Count);
        var peakItem = scope.MaxBy(i => i.Minutes);

        return new StatisticsProjection
        {
            Choices = [new("", "All items", "", ""), .. seen.Select(i => new StatisticsRowData(i.Key, i.Label, i.Address, i.Address))],
            SelectedKey = selected,
            Highlights =
            [
                new("items", "Items seen", scope.Count.ToString(CultureInfo.CurrentCulture), $"{head} items with recorded presence in the period"),
                new("peak", "Peak visible items", maximum.ToString(CultureInfo.CurrentCulture), "Largest reconstructed count at one time"),
                new("coverage", "Monitoring coverage", coverage.ToString("P0", CultureInfo.CurrentCulture), $"{Minutes(monitoredMinutes)} recorded of {Minutes(span)}"),
                new("present", "Most present", peakItem?.Label ?? "—", peakItem is null ? "" : $"{Minutes(peakItem.Minutes)} · {Share(peakItem):P0} of recorded monitoring"),
            ],
            Coverage =
            [
                new("coverage", "Monitoring coverage", coverage.ToString("P0", CultureInfo.CurrentCulture), $"{Minutes(monitoredMinutes)} recorded of {Minutes(span)}", coverage * barWidth) { Segments = coverageSegments, DrawingWidth = width },
                new("windows", "Monitoring windows", monitored.Count.ToString(CultureInfo.CurrentCulture), "Separate recorded monitoring periods"),
                new("gap", "Longest gap", Minutes(longestGap), "Longest time without recorded monitoring"),
            ],
            CoverageDrawing = StatisticsDrawing.Timeline(coverageSegments, width, accent, request.RasterizationScale),
            Timeline = top.Select(i => TimelineRow(i, Palette[0])).ToArray(),
            Presence = top.Select(i => new StatisticsRowData(i.Key, i.Label, Share(i).ToString("P0", CultureInfo.CurrentCulture),
                $"{Minutes(i.Minutes)} present in {Minutes(monitoredMinutes)} of recorded monitoring", Share(i) * barWidth)).ToArray(),
            Durations = durations,
            DurationDrawing = complete.Length == 0 ? null : durationDrawing,
            DurationCaption = complete.Length == 0 ? "No complete presence intervals in the period." : $"{complete.Length} complete presence intervals, median {Minutes(complete[complete.Length / 2])}.",
            Events = eventsShown.Select((e, i) => new StatisticsRowData($"event:{i}", $"{Local(e.Timestamp)} · {e.HotspotName} · {e.Activity}", e.Activity.ToString()!, e.Message)).ToArray(),
            Signals = top.Where(i => i.Signals.Count > 0).Select(SignalRow).ToArray(),
            Services = scope.Where(i => i.Services.Length > 0).Take(ChartRows).Select(i => new StatisticsRowData(i.Key, i.Label, "", i.Services)).ToArray(),
            Comparison = comparison,
            ComparisonDrawing = comparisonDrawing,
            Losses = losses.Select(i => new StatisticsRowData(i.Key, i.Label, i.Losses.ToString(CultureInfo.CurrentCulture),
                $"{i.Losses} disappearances · {(monitoredMinutes > 0 ? i.Losses * 60 / monitoredMinutes : 0):0.##} per recorded hour", i.Losses * barWidth / losses[0].Losses)).ToArray(),
            Hours = Distribution(hourBins, "hour"),
            Weekdays = Distribution(dayBins, "weekday"),
            Heatmap = heatmap,
            HeatmapCaption = hottest.AverageVisible is { } hot ? $"Darker cells: more visible items. Peak {hot:0.##} at {hottest.Label}." : "No recorded monitoring in the period.",
            TimeDistribution = new(zone.Id, hourBins, dayBins, cellBins),
            CountDrawing = StatisticsDrawing.Steps(points, width, accent, request.RasterizationScale),
            Figures = points,
            MaximumCount = maximum,
            ItemReport = new ExportTable("Item statistics", ["Item", "Address", "Presence minutes", "Presence share", "Intervals", "Disappearances", "Average signal (dBm)", "Services"],
                scope.Select(i => new[] { i.Label, i.Address, i.Minutes.ToString("0.#", CultureInfo.InvariantCulture), monitoredMinutes > 0 ? Share(i).ToString("0.###", CultureInfo.InvariantCulture) : "",
                    i.Presence.Count.ToString(CultureInfo.InvariantCulture), i.Losses.ToString(CultureInfo.InvariantCulture),
                    i.Signals.Count > 0 ? i.Signals.Average(s => s.Dbm).ToString("0.#", CultureInfo.InvariantCulture) : "", i.Services }).ToArray()) { NumericColumns = [2, 3, 4, 5, 6] },
            Summary = $"{scope.Count} {head} items · {coverage:P0} monitoring coverage · peak {maximum} visible",
            RangeCaption = $"{Local(from)} – {Local(to)}",
            CountCaption = $"Visible items over time in {monitored.Count} monitoring windows, peak {maximum}.",
            ObservationCaption = $"{readingsCount} signal readings from {scope.Count(i => i.Signals.Count > 0)} items.",
            AxisStart = Local(from),
            AxisMiddle = Local(from + (to - from) / 2),
            AxisEnd = Local(to),
            RadioDetails = selected.Length > 0 ? items[selected].Details : "",
        };
    }
}
