/*
 * Holds one statistics row for data binding, with a hex color turned into a cached brush and an
 * optional timeline drawing turned into a cached bitmap. Callers push new state through
 * UpdateProperties with a snapshot row and through UpdateTimelineAsync. Each raises
 * PropertyChanged only for members that changed and clears the matching cache, so the next read
 * rebuilds it.
 */
using System.ComponentModel;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;

namespace HotspotObserver;

public sealed class StatisticRow(string key, string label) : INotifyPropertyChanged
{
    public string Key { get; } = key;

    public string Label { get; set; } = label;

    public string Detail { get; set; } = "";

    public string Value { get; set; } = "";

    public string Color { get; set; } = "#0072B2";

    private SolidColorBrush? _colorBrush;

    /// <summary>
    /// Parses Color as "#RRGGBB"; "#FF8000" gives 255, 128, 0 at full alpha. Only UpdateProperties
    /// clears the cached brush, so assigning Color directly keeps the old brush.
    /// </summary>
    public SolidColorBrush ColorBrush => _colorBrush ??= new(Windows.UI.Color.FromArgb(255,
        Convert.ToByte(Color[1..3], 16), Convert.ToByte(Color[3..5], 16), Convert.ToByte(Color[5..7], 16)));

    public double Width { get; set; }

    private ImageSource? _image;

    private StatisticsRowData? _timeline;

    public ImageSource? TimelineImage => _image ??= _timeline?.Drawing is { } drawing
        ? LoadDrawing(drawing) : null;

    internal StatisticsDrawing? ExportDrawing => _timeline?.Drawing;
    public object? TimelineDrawing => ExportDrawing;

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// An empty property name tells bindings that every property may have changed.
    /// </summary>
    internal void RefreshLocalizedProperties() => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));

    internal void Update(StatisticRow snapshot) => UpdateProperties(snapshot);

    internal void UpdateProperties(StatisticRow snapshot)
    {
        if (Label != snapshot.Label)
        {
            Label = snapshot.Label;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Label)));
        }
        if (Detail != snapshot.Detail)
        {
            Detail = snapshot.Detail;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Detail)));
        }
        if (Value != snapshot.Value)
        {
            Value = snapshot.Value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
        }
        if (Color != snapshot.Color)
        {
            Color = snapshot.Color;
            _colorBrush = null;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ColorBrush)));
        }
        if (Width != snapshot.Width)
        {
            Width = snapshot.Width;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Width)));
        }
    }

    internal Task UpdateTimelineAsync(StatisticsRowData data, CancellationToken token)
    {
        token.ThrowIfCancellationRequested();
        // A new drawing counts as changed unless it Matches the current one; a missing drawing
        // counts only if one was shown before. _timeline is replaced either way, so segments stay
        // current.
        var changed = data.Drawing is not null ? !data.Drawing.Matches(_timeline?.Drawing) : _timeline?.Drawing is not null;
        _timeline = data;
        if (changed)
        {
            _image = null;
            PropertyChanged?.Invoke(this, new(nameof(TimelineImage)));
            PropertyChanged?.Invoke(this, new(nameof(TimelineDrawing)));
        }
        return Task.CompletedTask;
    }

    internal string? TimelineDetail(double x, double displayedWidth)
    {
        if (_timeline is null || displayedWidth <= 0) return null;
        // Converts x from displayed pixels to drawing pixels: x 50 on a 200-wide display of a
        // 400-wide drawing gives 100.
        x = x / displayedWidth * _timeline.DrawingWidth;
        var segments = _timeline.Segments;
        var low = 0;
        var high = segments.Count;
        // Finds the first segment whose Left exceeds x, assuming segments sorted by Left; low - 1
        // is the last one starting at or before x. With lefts 0, 80, 150 and x 100, segment 1 is
        // chosen and answers only if 100 lies within its width.
        while (low < high)
        {
            var middle = (low + high) / 2;
            if (segments[middle].Left <= x) low = middle + 1;
            else high = middle;
        }
        if (low == 0) return null;
        var segment = segments[low - 1];
        return x <= segment.Left + segment.Width
            ? Localization.Display(segment.Detail.Replace(Label, Localization.Display(Label), StringComparison.Ordinal)) : null;
    }

    internal static Task<WriteableBitmap> LoadDrawingAsync(StatisticsDrawing drawing, CancellationToken token)
    {
        token.ThrowIfCancellationRequested();
        return Task.FromResult(LoadDrawing(drawing));
    }

    internal static WriteableBitmap LoadDrawing(StatisticsDrawing drawing)
    {
        var bitmap = new WriteableBitmap(drawing.Width, drawing.Height);
        // The pixels are copied straight into the bitmap's buffer, so their layout must match it;
        // Invalidate makes the bitmap show them.
        using (var stream = bitmap.PixelBuffer.AsStream())
            stream.Write(drawing.Pixels, 0, drawing.Pixels.Length);
        bitmap.Invalidate();
        return bitmap;
    }
}
