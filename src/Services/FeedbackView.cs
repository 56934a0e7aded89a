using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Web.WebView2.Core;

namespace HotspotObserver;

/// <summary>
/// The Feedback tab: the product's feedback page in a WebView2. Once a page has loaded, the
/// platform details from FeedbackEnvironment are filled into its empty operatingSystem and
/// appVersion fields, and the FeedbackPageTranslation bridge is injected so the page follows the
/// app language; its translation requests are answered through Localization.Text.
/// </summary>
public sealed class FeedbackView : UserControl
{
    /// <summary>Platform browser setup (the WebKit context on Linux), run once before the first navigation.</summary>
    internal static Func<Task>? InitializePlatformBrowserAsync { get; set; }

    /// <summary>The feedback page; HOTSPOT_OBSERVER_FEEDBACK_URL replaces the product site's page.</summary>
    internal static Uri Address { get; } = new(
        Environment.GetEnvironmentVariable("HOTSPOT_OBSERVER_FEEDBACK_URL") is { Length: > 0 } address
            ? address : "https://hotspot-observer.example/feedback");

    private readonly WebView2 _browser = new();
    private Task? _start;

    public FeedbackView()
    {
        Content = _browser;
        Loaded += (_, _) =>
        {
            Localization.Changed += SetLanguage;
            _start ??= StartAsync();
        };
        Unloaded += (_, _) => Localization.Changed -= SetLanguage;
    }

    private async Task StartAsync()
    {
        try
        {
            if (InitializePlatformBrowserAsync is { } initialize) await initialize();
            _browser.NavigationCompleted += OnNavigationCompleted;
            _browser.WebMessageReceived += OnWebMessageReceived;
            await _browser.EnsureCoreWebView2Async();
            _browser.Source = Address;
        }
        catch (Exception error)
        {
            Content = new TextBlock
            {
                Text = Localization.Text("The feedback page could not be opened.") + "\n" + error.Message,
                TextWrapping = TextWrapping.Wrap,
                IsTextSelectionEnabled = true,
                Margin = new(24)
            };
        }
    }

    private async void OnNavigationCompleted(WebView2 sender, CoreWebView2NavigationCompletedEventArgs args)
    {
        if (!args.IsSuccess) return;
        try
        {
            var environment = JsonSerializer.Serialize(new Dictionary<string, string>
            {
                ["operatingSystem"] = FeedbackEnvironment.OperatingSystemVersion,
                ["appVersion"] = AppReleasePolicy.Current.FormatVersion(
                    typeof(FeedbackView).Assembly.GetName().Version ?? new Version(0, 0))
            });
            await RunAsync("(() => { const values = " + environment + "; for (const name in values) " +
                "for (const field of document.getElementsByName(name)) if (!field.value) field.value = values[name]; })();");
            // The bridge answers false while the page has no main element yet; injection is retried
            // for a few seconds.
            for (var attempt = 0; attempt < 20; attempt++)
            {
                if (await RunAsync(FeedbackPageTranslation.Install) == "true")
                {
                    SetLanguage();
                    return;
                }
                await Task.Delay(250);
            }
        }
        catch (Exception error) when (error is not OutOfMemoryException)
        {
            // A page that rejects the scripts stays usable untranslated.
        }
    }

    private void OnWebMessageReceived(WebView2 sender, CoreWebView2WebMessageReceivedEventArgs args)
    {
        using var message = JsonDocument.Parse(args.TryGetWebMessageAsString());
        var root = message.RootElement;
        if (root.GetProperty("kind").GetString() != "public-page-translation") return;
        var language = root.GetProperty("language").GetString();
        // Answers only for the current language; a reply for another one would be ignored by the page.
        if (language != Localization.Language) return;
        var pairs = root.GetProperty("strings").EnumerateArray()
            .Select(item => item.GetString() ?? "")
            .Select(source => new[] { source, Localization.Text(source) });
        _ = RunAsync("window.hotspotPageTranslation?.apply(" + JsonSerializer.Serialize(root.GetProperty("id").GetString()) + ", " +
            JsonSerializer.Serialize(language) + ", " + JsonSerializer.Serialize(pairs) + ");");
    }

    private void SetLanguage()
    {
        if (_browser.CoreWebView2 is null) return;
        _ = RunAsync("window.hotspotPageTranslation?.setLanguage(" + JsonSerializer.Serialize(Localization.Language) + ");");
    }

    private async Task<string> RunAsync(string script) => await _browser.ExecuteScriptAsync(script).AsTask();
}
