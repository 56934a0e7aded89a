using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>
/// Shown above the visible list while a radio cannot scan (no adapter, turned off, or an error):
/// one line per radio with the scan's status text. Hidden while both radios scan.
/// </summary>
public sealed class AdapterAvailabilityPanel : StackPanel
{
    private readonly TextBlock _wifi = new() { TextWrapping = TextWrapping.Wrap };
    private readonly TextBlock _bluetooth = new() { TextWrapping = TextWrapping.Wrap };

    public AdapterAvailabilityPanel()
    {
        Spacing = 2;
        Visibility = Visibility.Collapsed;
        Children.Add(_wifi);
        Children.Add(_bluetooth);
    }

    /// <summary>A null status means that radio is fine and hides its line.</summary>
    public void Update(string? wifiStatus, string? bluetoothStatus)
    {
        Show(_wifi, wifiStatus);
        Show(_bluetooth, bluetoothStatus);
        Visibility = wifiStatus is null && bluetoothStatus is null ? Visibility.Collapsed : Visibility.Visible;
    }

    public string Text => string.Join("\n", new[] { _wifi, _bluetooth }
        .Where(line => line.Visibility == Visibility.Visible).Select(line => line.Text));

    private static void Show(TextBlock line, string? status)
    {
        line.Text = status ?? "";
        line.Visibility = status is null ? Visibility.Collapsed : Visibility.Visible;
    }
}
