using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>
/// The Tools tab: a selector over the four network tools, the speed test and the Wi-Fi
/// investigation, one view shown at a time. The network tools share one NetworkToolsView.
/// </summary>
public sealed class ToolsView : UserControl
{
    private static readonly (string Key, string Label, string Glyph)[] Pages =
    [
        (WiFiInvestigations.Latency, "Latency", "\uE916"),
        (WiFiInvestigations.Dns, "DNS lookup", "\uE774"),
        (WiFiInvestigations.Route, "Route trace", "\uE81E"),
        (WiFiInvestigations.Connection, "Connection details", "\uE839"),
        (WiFiInvestigations.Speedtest, "Speed test", "\uE9D9"),
        ("tools/investigation", "Wi-Fi investigation", "\uE11A")
    ];

    private readonly SelectorBar _selector = new();
    private readonly ContentControl _page = new() { HorizontalContentAlignment = HorizontalAlignment.Stretch, VerticalContentAlignment = VerticalAlignment.Stretch };

    public NetworkToolsView NetworkTools { get; } = new();
    public SpeedtestView Speedtest { get; } = new();
    public WiFiInvestigationView Investigation { get; } = new();

    /// <summary>Opens a main-page tab for an investigation action that is not one of these tools.</summary>
    internal Action<string>? NavigateToInvestigationView { get; set; }

    public ToolsView()
    {
        foreach (var (key, label, glyph) in Pages)
            _selector.Items.Add(new SelectorBarItem { Text = Localization.Display(label), Tag = key, Icon = new FontIcon { Glyph = glyph } });
        _selector.SelectionChanged += (_, _) => Show(_selector.SelectedItem?.Tag as string);
        Investigation.Navigate = Open;
        var grid = new Grid();
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Grid.SetRow(_page, 1);
        grid.Children.Add(_selector);
        grid.Children.Add(_page);
        Content = grid;
        Select(_selector.Items[0]);
    }

    /// <summary>Shows the tool a "tools/…" key names; any other key goes to NavigateToInvestigationView.</summary>
    public void Open(string destination)
    {
        var item = _selector.Items.FirstOrDefault(candidate => (string)candidate.Tag == destination);
        if (item is null) NavigateToInvestigationView?.Invoke(destination);
        else Select(item);
    }

    private void Select(SelectorBarItem item)
    {
        _selector.SelectedItem = item;
        Show(item.Tag as string);
    }

    private void Show(string? key)
    {
        NetworkToolKind? kind = key switch
        {
            WiFiInvestigations.Latency => NetworkToolKind.ContinuousLatency,
            WiFiInvestigations.Dns => NetworkToolKind.DnsLookup,
            WiFiInvestigations.Route => NetworkToolKind.RouteTrace,
            WiFiInvestigations.Connection => NetworkToolKind.ConnectionDetails,
            _ => null
        };
        if (kind is { } tool) NetworkTools.SelectedKind = tool;
        _page.Content = kind is not null ? NetworkTools : key == WiFiInvestigations.Speedtest ? Speedtest : Investigation;
    }
}
