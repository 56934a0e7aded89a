using System.Text.RegularExpressions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>
/// How many visible Wi-Fi access points use each channel, per band, read from the rows'
/// technical details ("Band: 2.4 GHz, ... Center channel: 6"). Each access point is a button;
/// clicking it raises DeviceSelected with its Key so the page can select the row.
/// </summary>
public sealed partial class ChannelUsageView : StackPanel
{
    public event Action<string>? DeviceSelected;

    public ChannelUsageView() => Spacing = 6;

    /// <summary>The key of a row: its kind and address.</summary>
    public static string Key(DeviceListItem row) => row.Kind + ":" + row.Address;

    public static (string Band, int? Channel) Channel(DeviceListItem row)
    {
        var band = BandPattern().Match(row.Services ?? "");
        var channel = ChannelPattern().Match(row.Services ?? "");
        return (band.Success ? band.Groups[1].Value : "unknown",
            channel.Success && int.TryParse(channel.Groups[1].Value, out var number) ? number : null);
    }

    public void Apply(IEnumerable<DeviceListItem> rows)
    {
        Children.Clear();
        var groups = rows.Where(row => row.Kind == WirelessDeviceKind.WiFiNetwork)
            .Select(row => (Row: row, Usage: Channel(row)))
            .Where(item => item.Usage.Channel is not null)
            .GroupBy(item => item.Usage)
            .OrderBy(group => group.Key.Band, StringComparer.Ordinal).ThenBy(group => group.Key.Channel);
        foreach (var group in groups)
        {
            var line = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            line.Children.Add(new TextBlock
            {
                Text = $"{group.Key.Band} · {group.Key.Channel}: {group.Count()}",
                VerticalAlignment = VerticalAlignment.Center,
                MinWidth = 140
            });
            foreach (var (row, _) in group.OrderByDescending(item => item.Row.SignalDbm ?? double.MinValue))
            {
                var key = Key(row);
                var button = new HyperlinkButton { Content = row.Name, Padding = new Thickness(2, 0, 2, 0) };
                button.Click += (_, _) => DeviceSelected?.Invoke(key);
                line.Children.Add(button);
            }
            Children.Add(line);
        }
    }

    [GeneratedRegex(@"Band: ([^,]+)")]
    private static partial Regex BandPattern();

    [GeneratedRegex(@"Center channel: (\d+)")]
    private static partial Regex ChannelPattern();
}
