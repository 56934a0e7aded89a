using System.Text;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>
/// Sends a translation contribution (language tag and the translated texts) to the product site's
/// /translations address, the update site that HOTSPOT_OBSERVER_UPDATE_URL sets.
/// </summary>
internal sealed class TranslationContributionDialog
{
    internal async Task ShowAsync(XamlRoot root, double height, CancellationToken token, Func<IDisposable> beginBusy,
        Version? version, HttpMessageHandler? handler, Action refreshLanguages)
    {
        var language = new TextBox { Header = Localization.Text("Language tag"), Text = Localization.Language };
        var text = new TextBox
        {
            Header = Localization.Text("Translations"),
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            MinHeight = 120,
            MaxHeight = Math.Max(120, height / 2)
        };
        // The box takes Enter as a new line; marked handled, Enter doesn't reach the dialog's Send.
        text.KeyDown += (_, args) => args.Handled |= args.Key == Windows.System.VirtualKey.Enter;
        var status = new TextBlock { TextWrapping = TextWrapping.Wrap };
        var content = new StackPanel { Spacing = 8 };
        content.Children.Add(language);
        content.Children.Add(text);
        content.Children.Add(status);
        var dialog = new ContentDialog
        {
            XamlRoot = root,
            Title = Localization.Text("Contribute a translation"),
            Content = content,
            PrimaryButtonText = Localization.Text("Send"),
            CloseButtonText = Localization.Text("Cancel"),
            DefaultButton = ContentDialogButton.Primary,
            FlowDirection = Localization.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
        };
        var sent = false;
        dialog.PrimaryButtonClick += async (_, args) =>
        {
            // The dialog stays open while sending and after a failure, which it reports in place.
            var deferral = args.GetDeferral();
            try
            {
                using var busy = beginBusy();
                using var http = handler is null ? new HttpClient() : new HttpClient(handler, disposeHandler: false);
                http.Timeout = TimeSpan.FromSeconds(30);
                var body = JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    ["language"] = language.Text.Trim(),
                    ["appVersion"] = version?.ToString() ?? "",
                    ["text"] = text.Text
                });
                using var response = await http.PostAsync(Linux.LinuxUpdateService.Site + "/translations",
                    new StringContent(body, Encoding.UTF8, "application/json"), token);
                response.EnsureSuccessStatusCode();
                sent = true;
            }
            catch (Exception error) when (error is HttpRequestException or TaskCanceledException && !token.IsCancellationRequested)
            {
                status.Text = Localization.Text("The translation could not be sent.") + " " + error.Message;
                args.Cancel = true;
            }
            finally { deferral.Complete(); }
        };
        await dialog.ShowAsync().AsTask(token);
        if (sent) refreshLanguages();
    }
}
