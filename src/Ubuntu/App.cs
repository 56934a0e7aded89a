/*
 * Starts the Ubuntu desktop app. The constructor installs Linux wording, the platform version and
 * the feedback browser setup. Launch shows a placeholder window before any slow work. It then
 * either runs UI checks into a directory and closes, or asks for licence acceptance, loads saved
 * observations, picks the language and installs the main page. Failures go to error.txt in check
 * mode, to standard error if no window exists yet, or into the window as selectable text.
 */
using HotspotObserver.Linux;
using Microsoft.UI.Xaml;
using Uno.UI.Dispatching;

namespace HotspotObserver.Ubuntu;

public partial class App : Application
{
    private Window? _window;
    /// <summary>
    /// When set, launch runs the UI checks into this directory instead of the normal app, and any
    /// launch error is written there.
    /// </summary>
    private readonly string? _uiCheckDirectory;
    public App(string? uiCheckDirectory = null)
    {
        _uiCheckDirectory = uiCheckDirectory;
        LocalizedStrings.PlatformSource = LinuxOptionText.Source;
        FeedbackEnvironment.PlatformVersion = () => LinuxPlatformInfo.UbuntuVersion;
        if (OperatingSystem.IsLinux()) FeedbackView.InitializePlatformBrowserAsync = LinuxFeedbackWebContext.InitializeAsync;
        InitializeComponent();
        GlobalStaticResources.ResourceDictionarySingleton__SharedApplicationResources_4b6e14005295bb02c1084797e8653429.Apply(Resources);
    }

    /// <summary>
    /// The method is async void, so its own catch must handle every failure; activated records
    /// whether a window exists to show an error in.
    /// </summary>
    protected override async void OnLaunched(LaunchActivatedEventArgs args)
    {
        var activated = false;
        try
        {
            _window = new Window { Title = PreviewRelease.WindowTitle };
            _window.Content = new Microsoft.UI.Xaml.Controls.TextBlock { Text = "Loading...", Margin = new(24) };
            _window.Activate();
            activated = true;
            if (OperatingSystem.IsLinux())
            {
                // InitializeAsync reuses a running or finished setup task, so this call and later
                // ones from the feedback view share one initialization.
                try { await LinuxFeedbackWebContext.InitializeAsync(); } catch { }
            }
            if (_uiCheckDirectory is not null)
            {
                await MainPage.RunUiChecksAsync(_window, _uiCheckDirectory);
                _window.Close();
                _window.Close();
                return;
            }
            var workspace = new ObservationWorkspace(AppDataPaths.ForFile("ubuntu-observations.json"));
            // No history is read before the current licence is accepted; declining closes the app.
            if (!LicenseAcceptanceStore.IsAccepted(AppDataPaths.Directory))
            {
                var loading = (FrameworkElement)_window.Content;
                // The licence dialog needs a XamlRoot, and the placeholder text only has one once
                // it is loaded, so the code waits for its Loaded event when needed.
                if (loading.XamlRoot is null) { var loaded = new TaskCompletionSource(); loading.Loaded += (_, _) => loaded.TrySetResult(); await loaded.Task; }
                if (!await LicensePresenter.AcceptAsync(loading.XamlRoot!, LicenseAcceptanceStore.Document)) { _window.Close(); return; }
                LicenseAcceptanceStore.Save(AppDataPaths.Directory);
            }
            await workspace.LoadAsync();
            // The language stored in the loaded workspace is resolved together with the current UI
            // culture name, which is why the workspace loads first.
            Localization.Initialize(Localization.ResolveLanguage(workspace.Data.Language, [System.Globalization.CultureInfo.CurrentUICulture.Name]));
            _window.Content = new MainPage(_window, workspace, natureLifeActive: false);
        }
        catch (Exception error)
        {
            if (_uiCheckDirectory is not null)
            {
                Directory.CreateDirectory(_uiCheckDirectory);
                // Create replaces any earlier error.txt, so the latest report is always
                // written.
                await using (var errorFile = new FileStream(Path.Combine(_uiCheckDirectory, "error.txt"), FileMode.Create))
                await using (var errorWriter = new StreamWriter(errorFile))
                    await errorWriter.WriteAsync(error.ToString());
                Environment.ExitCode = 1;
                // Before activation there is no window to close, so the process exits at once with
                // code 1.
                if (!activated) Environment.Exit(1);
                _window!.Close();
                return;
            }
            if (!activated || _window is null) { Console.Error.WriteLine(error); Environment.Exit(1); return; }
            _window.Content = new Microsoft.UI.Xaml.Controls.TextBlock { Text = "Hotspot Observer could not load its local history.\n" + error.Message, IsTextSelectionEnabled = true, TextWrapping = TextWrapping.Wrap, Margin = new(24) };
        }
    }
}
