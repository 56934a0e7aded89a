namespace HotspotObserver;

/// <summary>What the Statistics tab shows: radio, period, item, comparison items and the chart width in DIPs.</summary>
public sealed record StatisticsRequest(WirelessDeviceKind Kind, DateTimeOffset From, DateTimeOffset To, string ItemKey,
    string[] ComparisonKeys, double Width, Windows.UI.Color Accent, double RasterizationScale);

/// <summary>One interval of a timeline strip, in drawing units (DIPs); Height is the filled share of the strip (0..1).</summary>
public sealed record StatisticsSegmentData(string Key, double Left, double Width, double Height, string Detail);

/// <summary>One row of a statistics section; Width is a bar length in DIPs, Drawing an optional chart.</summary>
public sealed record StatisticsRowData(string Key, string Label, string Value, string Detail, double Width = 0, string Color = "#0072B2")
{
    public StatisticsDrawing? Drawing { get; init; }
    public double DrawingWidth { get; init; }
    public IReadOnlyList<StatisticsSegmentData> Segments { get; init; } = [];
}

/// <summary>A point of the visible-items chart in drawing units.</summary>
public readonly record struct StatisticsPoint(double X, double Y);

/// <summary>Recorded presence and monitoring of one hour, weekday or weekday-hour.</summary>
public sealed record TimeDistributionBin(string Label, double ItemMinutes, double MonitoringMinutes)
{
    /// <summary>Average visible items; null when nothing was monitored (unavailable, not zero).</summary>
    public double? AverageVisible => MonitoringMinutes > 0 ? ItemMinutes / MonitoringMinutes : null;
}

/// <summary>Local-time distributions: 24 hours, 7 weekdays (Monday first) and 7×24 weekday-hours.</summary>
public sealed record TimeDistribution(string TimeZone, TimeDistributionBin[] Hours, TimeDistributionBin[] Weekdays, TimeDistributionBin[] WeekdayHours);

/// <summary>One sheet of an export: header, rows and optional chart images.</summary>
public sealed record ExportTable(string Name, string[] Columns, string[][] Rows)
{
    public int[] NumericColumns { get; init; } = [];
    public int[] HeatmapColumns { get; init; } = [];
    public string Caption { get; init; } = "";
    public ExportImage[] Images { get; init; } = [];
    public string[] RowColors { get; init; } = [];
}

/// <summary>A PNG chart belonging to row <see cref="Row"/> of a table, with its display size.</summary>
public sealed record ExportImage(int Row, string Label, byte[] Png, int Width, int Height);

/// <summary>Presence history of the main page; the page only keeps an empty one and a cache object for it.</summary>
public sealed class OnlineHistoryProjection
{
    public static readonly OnlineHistoryProjection Empty = new();

    public sealed class Cache
    {
    }
}
