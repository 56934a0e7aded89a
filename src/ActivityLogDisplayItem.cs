/*
 * Holds one activity-log line for display, either as fixed text given at construction or as a log
 * entry formatted again on every read of Text. It also carries the line's brush, optional network
 * and device link targets, and visibility values derived from them.
 */
using System.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver;

public sealed class ActivityLogDisplayItem : ObservableObject
{
    /// <summary>
    /// Read only when Source is null; the entry-based constructor leaves it empty and formats
    /// Source instead.
    /// </summary>
    private readonly string _text;
    public ActivityLogDisplayItem(
        string text,
        SolidColorBrush foregroundBrush,
        string networkKey = "",
        string deviceAddress = "")
    {
        _text = text;
        // UTF-8 byte count, not character count, so "é" counts 2; the internal constructor takes
        // this figure from its caller rather than measuring.
        TextBytes = Encoding.UTF8.GetByteCount(text);
        ForegroundBrush = foregroundBrush;
        NetworkKey = networkKey;
        DeviceAddress = deviceAddress;
    }

    internal ActivityLogDisplayItem(
        ActivityLogEntry source,
        int textBytes,
        SolidColorBrush foregroundBrush,
        string networkKey = "",
        string deviceAddress = "")
    {
        _text = string.Empty;
        Source = source;
        TextBytes = textBytes;
        ForegroundBrush = foregroundBrush;
        NetworkKey = networkKey;
        DeviceAddress = deviceAddress;
    }

    /// <summary>
    /// Not cached: each read formats again, going through Localization for plain text or
    /// ActivityLogText for an entry.
    /// </summary>
    public string Text => Source is null
        ? Localization.Display(_text)
        : ActivityLogText.FormatForDisplay(Source);

    internal ActivityLogEntry? Source { get; init; }
    internal int TextBytes { get; }

    public SolidColorBrush ForegroundBrush { get; }
    public string NetworkKey { get; }
    public string DeviceAddress { get; }
    /// <summary>
    /// A key made only of whitespace counts as no link, so the link button stays collapsed.
    /// </summary>
    public bool HasNetworkLink => !string.IsNullOrWhiteSpace(NetworkKey);
    public bool HasDeviceLink => !string.IsNullOrWhiteSpace(DeviceAddress);
    /// <summary>
    /// Plain-text items are always Collapsed; an entry shows statistics only if it is not a program
    /// entry and either its own kind or any extracted mention is Wi-Fi or Bluetooth.
    /// </summary>
    public Visibility StatisticsVisibility
        => Source is { } source
           && !ActivityLogEventAnalyzer.IsProgramEntry(source)
           && (source.Kind is WirelessDeviceKind.WiFiNetwork or WirelessDeviceKind.Bluetooth
               || ActivityLogEventAnalyzer.ExtractMentions(source).Any(
                   mention => mention.Kind is WirelessDeviceKind.WiFiNetwork or WirelessDeviceKind.Bluetooth))
            ? Visibility.Visible
            : Visibility.Collapsed;
    public Visibility NetworkLinkVisibility => HasNetworkLink ? Visibility.Visible : Visibility.Collapsed;
    public Visibility DeviceLinkVisibility => HasDeviceLink ? Visibility.Visible : Visibility.Collapsed;
}
