using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage.Pickers;

namespace HotspotObserver;

/// <summary>
/// The Export and Copy buttons under a table. The page or view handles ExportRequested and
/// CopyRequested (sender = this control) and uses SaveTextAsync / CopyText for the data.
/// </summary>
public sealed class DataTransferActions : StackPanel
{
    public event RoutedEventHandler? ExportRequested;
    public event RoutedEventHandler? CopyRequested;

    public Button ExportButton { get; }
    public Button CopyButton { get; }

    public DataTransferActions()
    {
        Orientation = Orientation.Horizontal;
        Spacing = 8;
        ExportButton = CreateButton("\uE74E", "Export");
        CopyButton = CreateButton("\uE8C8", "Copy");
        ExportButton.Click += (_, e) => ExportRequested?.Invoke(this, e);
        CopyButton.Click += (_, e) => CopyRequested?.Invoke(this, e);
        Children.Add(ExportButton);
        Children.Add(CopyButton);
    }

    private static Button CreateButton(string glyph, string name)
    {
        var button = new Button { Content = new FontIcon { Glyph = glyph, FontSize = 14 } };
        AutomationProperties.SetName(button, name);
        ToolTipService.SetToolTip(button, name);
        return button;
    }

    /// <summary>Rows as tab-separated text, one line each; tabs and line breaks in cells become spaces.</summary>
    public static string FormatTable(IEnumerable<IReadOnlyList<string>> rows)
        => string.Join(Environment.NewLine, rows.Select(row => string.Join('\t', row.Select(cell =>
            (cell ?? "").Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ')))));

    /// <summary>
    /// Asks for a file and writes the text into it. Returns the path, or null when the user
    /// cancelled. SaveTarget, when set, replaces the dialog (the UI check uses it).
    /// </summary>
    public static async Task<string?> SaveTextAsync(string suggestedName, string text)
    {
        var path = SaveTarget?.Invoke(suggestedName);
        if (path is null)
        {
            var picker = new FileSavePicker { SuggestedFileName = suggestedName };
            picker.FileTypeChoices.Add("Tab-separated values", new List<string> { ".tsv" });
            path = (await picker.PickSaveFileAsync())?.Path;
            if (path is null) return null;
        }
        await File.WriteAllTextAsync(path, text);
        return path;
    }

    public static Func<string, string?>? SaveTarget { get; set; }

    public static void CopyText(string text)
    {
        var package = new DataPackage();
        package.SetText(text);
        Clipboard.SetContent(package);
    }
}
