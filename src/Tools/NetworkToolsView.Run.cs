using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Uno.UI.DataBinding;

namespace HotspotObserver;

/// <summary>
/// The run side of the network tools page: the named elements InitializeComponent fills, the
/// hooks MainPage sets, per-tool state and the Start/Stop/host/DNS handlers.
/// </summary>
public sealed partial class NetworkToolsView : UserControl
{
    private const string DefaultHost = "";
    private static readonly string[] DnsRecordTypes = ["A", "AAAA", "CNAME", "MX", "NS", "TXT", "SOA", "PTR", "SRV", "CAA", "DS", "DNSKEY"];

    private readonly NameScope __nameScope = new();
    private FrameworkElement _component_0, _component_1, _component_2, _component_3, _component_4;
    private TextBlock ToolTitleText, ToolDescriptionText, HostHintText, DnsOptionsHint, StartButtonText, StopButtonText, PhaseText, StatusText,
        LiveHeadingText, LiveDetailsText, CompletedHeadingText, CompletedStatusText, CompletedSummaryText;
    private InfoBar GuidanceInfoBar;
    private StackPanel HostSection, DnsTimingPanel;
    private TextBox HostTextBox, DnsCustomTypeBox, DnsResolversBox, DnsDkimBox;
    private ContentControl DnsOptionsPanel;
    private ComboBox DnsInvestigationBox, DnsRecordTypeBox;
    private NumberBox DnsSamplesBox;
    private CheckBox DnsTcpBox;
    private Button StartButton, StopButton;
    private FontIcon StartButtonIcon;
    private ProgressBar ToolProgress;
    private ItemsControl DnsTimingItems;
    private Grid CompletedResultsRefreshHost;
    private Border CompletedResultsContent;
    private NetworkToolsView_Bindings Bindings;

    /// <summary>
    /// One ToolState is made for every NetworkToolKind value, so indexing _states never misses and
    /// switching tools keeps each tool's host, status and last result.
    /// </summary>
    private readonly Dictionary<NetworkToolKind, ToolState> _states = Enum.GetValues<NetworkToolKind>().ToDictionary(kind => kind, _ => new ToolState(DefaultHost));
    private readonly ObservableCollection<DnsTimingRow> _dnsRows = [];
    private readonly RefreshingPanel _completedResultsRefresh;
    private IDisposable? _resultsRefreshScope;
    private NetworkToolKind _selectedKind = NetworkToolKind.ContinuousLatency;
    /// <summary>
    /// Set while any tool runs. Only one run exists across all kinds, and Start stays disabled
    /// until it is cleared.
    /// </summary>
    private NetworkToolKind? _runningKind;
    private CancellationTokenSource? _run;

    /// <summary>
    /// While this is null, Start does nothing.
    /// </summary>
    internal Func<NetworkToolKind, string, IProgress<NetworkToolProgress>, CancellationToken, Task<NetworkToolResult>>? RunToolAsync { get; set; }
    internal Func<IDisposable>? BeginBusyOperation { get; set; }
    internal CancellationToken ShutdownToken { get; set; }
    internal Action<NetworkToolKind, Exception>? ToolFailed { get; set; }

    /// <summary>The DNS options panel as it stands now.</summary>
    internal DnsLookupOptions DnsOptions => new(
        (DnsInvestigation)Math.Max(0, DnsInvestigationBox.SelectedIndex),
        DnsCustomTypeBox.Text.Trim() is { Length: > 0 } custom ? custom : DnsRecordTypeBox.SelectedItem as string ?? "A",
        double.IsNaN(DnsSamplesBox.Value) ? 5 : (int)DnsSamplesBox.Value,
        DnsTcpBox.IsChecked == true,
        DnsResolversBox.Text,
        DnsDkimBox.Text.Trim());

    public NetworkToolsView()
    {
        InitializeComponent();
        _completedResultsRefresh = RefreshingPanel.Wrap(CompletedResultsRefreshHost, CompletedResultsContent);
        foreach (var text in new[] { "Records and resolver timing", "System resolver", "Reverse name (PTR)", "Email DNS (MX, SPF, DMARC, DKIM)" })
            DnsInvestigationBox.Items.Add(Localization.Display(text));
        foreach (var type in DnsRecordTypes) DnsRecordTypeBox.Items.Add(type);
        DnsInvestigationBox.SelectedIndex = 0;
        DnsRecordTypeBox.SelectedIndex = 0;
        DnsTimingItems.ItemsSource = _dnsRows;
        ShowTool();
    }

    internal NetworkToolKind SelectedKind
    {
        get => _selectedKind;
        set { _selectedKind = value; ShowTool(); }
    }

    /// <summary>Writes the selected tool's texts and state into the page.</summary>
    private void ShowTool()
    {
        var state = _states[_selectedKind];
        var presentation = Presentation(_selectedKind);
        LocalizationUi.SetText(ToolTitleText, presentation.Title);
        LocalizationUi.SetText(ToolDescriptionText, presentation.Description);
        GuidanceInfoBar.Message = Localization.Display(presentation.Guidance);
        HostSection.Visibility = presentation.RequiresHost ? Visibility.Visible : Visibility.Collapsed;
        LocalizationUi.SetText(HostHintText, presentation.HostHint);
        // Writes only when the text differs, so refreshing the page while the user types does not
        // rewrite the box under them.
        if (HostTextBox.Text != state.Host) HostTextBox.Text = state.Host;
        HostTextBox.IsEnabled = !state.Running;
        DnsOptionsPanel.Visibility = _selectedKind == NetworkToolKind.DnsLookup ? Visibility.Visible : Visibility.Collapsed;
        LocalizationUi.SetText(StartButtonText, presentation.StartText);
        AutomationProperties.SetName(StartButton, Localization.Display(presentation.StartAutomationName));
        StartButton.IsEnabled = _runningKind is null;
        // Disabled once Stopping, so a second click cannot cancel again.
        StopButton.IsEnabled = state.Running && state.Status != "Stopping";
        LocalizationUi.SetText(PhaseText, state.Status);
        LocalizationUi.SetText(StatusText, StatusSentence(state, presentation));
        // A running tool without a Fraction shows an indeterminate bar.
        ToolProgress.IsIndeterminate = state.Running && state.Fraction is null;
        // Percent scale: a Fraction of 0.25 shows 25. When idle the bar is full if a result
        // exists, otherwise empty.
        ToolProgress.Value = state.Running ? (state.Fraction ?? 0) * 100 : state.Result is null ? 0 : 100;
        LocalizationUi.SetText(LiveHeadingText, presentation.LiveHeading);
        LocalizationUi.SetText(LiveDetailsText, state.Running
            ? state.Details.Length == 0 ? presentation.StartingText : state.Details
            : state.Result is null ? presentation.ReadyText : state.Details);
        LocalizationUi.SetText(CompletedHeadingText, presentation.CompletedHeading);
        LocalizationUi.SetText(CompletedStatusText, state.Result is null
            ? "No summary saved yet."
            : $"Saved {state.CompletedAt.ToLocalTime():g}{(state.Result.Stopped ? " (stopped early)" : "")}.");
        CompletedSummaryText.Text = state.Result?.Summary ?? string.Empty;
        CompletedSummaryText.Visibility = state.Result is null ? Visibility.Collapsed : Visibility.Visible;
        ShowDnsTimings(state.Result?.DnsTimings ?? []);
        UpdateResultsRefreshScope();
    }

    private void ShowDnsTimings(IReadOnlyList<DnsTiming> timings)
    {
        // Every row gets the largest sample time of the set. With no timings this is 0 and no rows
        // are made.
        var maximum = timings.Count == 0 ? 0 : timings.Max(timing => timing.Milliseconds);
        var rows = timings.Select((timing, index) => new DnsTimingRow(index, timing, maximum)).ToList();
        while (_dnsRows.Count > rows.Count) _dnsRows.RemoveAt(_dnsRows.Count - 1);
        for (var index = 0; index < rows.Count; index++)
        {
            if (index < _dnsRows.Count) _dnsRows[index].Update(rows[index]);
            else _dnsRows.Add(rows[index]);
        }
        DnsTimingPanel.Visibility = rows.Count == 0 ? Visibility.Collapsed : Visibility.Visible;
    }

    private void HostTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        var state = _states[_selectedKind];
        // Edits are ignored while running, so the stored host stays the one the run uses. The
        // equality check stops the echo when ShowTool writes the box itself.
        if (state.Running || state.Host == HostTextBox.Text) return;
        state.Host = HostTextBox.Text;
        // Typing clears the "Host needed" prompt that Start left.
        if (state.Status == "Host needed") { state.Status = "Ready"; ShowTool(); }
    }

    private void DnsInvestigationBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // SelectedIndex -1 (nothing selected) maps to the first investigation. The cast relies on
        // the items added in the constructor being in DnsInvestigation order.
        var investigation = (DnsInvestigation)Math.Max(0, DnsInvestigationBox.SelectedIndex);
        DnsRecordTypeBox.IsEnabled = DnsCustomTypeBox.IsEnabled = investigation == DnsInvestigation.Records;
        DnsDkimBox.IsEnabled = investigation == DnsInvestigation.EmailDns;
        DnsResolversBox.IsEnabled = investigation != DnsInvestigation.SystemResolver;
        LocalizationUi.SetText(DnsOptionsHint, investigation switch
        {
            DnsInvestigation.Records => "Queries the record type at each resolver, compares their answers and times every sample. Leave resolvers empty to use the system's.",
            DnsInvestigation.SystemResolver => "Resolves the host through the system resolver, the way applications do, and times every sample.",
            DnsInvestigation.ReverseName => "Enter an IP address; its PTR name is queried at each resolver.",
            _ => "Queries MX, TXT (SPF), the _dmarc record and, with a selector, the DKIM key of the domain."
        });
    }

    private async void StartButton_Click(object sender, RoutedEventArgs e)
    {
        // Guards against a second start while a run is active, or before MainPage has set the
        // hook.
        if (_runningKind is not null || RunToolAsync is null) return;
        // Captured so that switching tools during the run still updates this tool's state.
        var kind = _selectedKind;
        var presentation = Presentation(kind);
        var state = _states[kind];
        var host = presentation.RequiresHost ? NormalizeEnteredHost(HostTextBox.Text) : string.Empty;
        // The normalized host is stored even when empty, so the box shows what was actually used.
        state.Host = host;
        if (presentation.RequiresHost && host.Length == 0)
        {
            state.Status = "Host needed";
            state.Details = presentation.HostHint;
            ShowTool();
            HostTextBox.Focus(FocusState.Programmatic);
            return;
        }
        // The busy scope and the token source are disposed only when the handler ends, after the
        // finally block.
        using var busy = BeginBusyOperation?.Invoke();
        // Linked so that app shutdown cancels the run as well as Stop.
        using var run = CancellationTokenSource.CreateLinkedTokenSource(ShutdownToken);
        _run = run;
        _runningKind = kind;
        state.Running = true;
        state.Status = "Running";
        state.Details = string.Empty;
        state.Fraction = null;
        ShowTool();
        var progress = new Progress<NetworkToolProgress>(update =>
        {
            // Progress posts can arrive after the finally block has cleared Running. They are
            // dropped so a late report cannot overwrite the final status.
            if (!state.Running) return;
            state.Details = update.Details;
            state.Fraction = update.Fraction;
            // Redraws only while this tool is the one on screen. Its state is still updated for
            // later.
            if (_selectedKind == kind) ShowTool();
        });
        try
        {
            var result = await RunToolAsync(kind, host, progress, run.Token);
            state.Result = result;
            state.CompletedAt = DateTimeOffset.Now;
            state.Status = result.Stopped ? "Stopped and saved" : "Complete";
            state.Details = result.Summary;
        }
        catch (OperationCanceledException) when (run.IsCancellationRequested)
        {
            state.Status = "Stopped";
            state.Details = "Stopped before a summary could be saved.";
        }
        catch (Exception error)
        {
            state.Status = "Failed";
            state.Details = error.Message;
            ToolFailed?.Invoke(kind, error);
        }
        finally
        {
            // Clearing the running fields before ShowTool re-enables Start and the host box.
            state.Running = false;
            _runningKind = null;
            _run = null;
            ShowTool();
        }
    }

    private void StopButton_Click(object sender, RoutedEventArgs e)
    {
        if (_runningKind is not { } kind) return;
        var state = _states[kind];
        state.Status = "Stopping";
        state.Details = $"Stopping the {Presentation(kind).ShortName} and keeping the partial summary…";
        // The status is set before cancelling. The run may still return a result with Stopped set,
        // which keeps its partial summary.
        _run?.Cancel();
        ShowTool();
    }

    private void __UpdateBindingsAndResources(FrameworkElement s, object e)
    {
        global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
        global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
        global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
        global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
        global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
        Bindings.Update();
    }

    /// <summary>Re-applies the page state, as x:Bind's Update does for generated pages.</summary>
    private sealed class NetworkToolsView_Bindings(NetworkToolsView owner)
    {
        /// <summary>
        /// Rebinding re-runs ShowTool with the current state.
        /// </summary>
        public void Update() => owner.ShowTool();
    }

    /// <summary>Event forwarders holding the view weakly, as the XAML generator writes them.</summary>
    private static class __NetworkToolsView_3f5e6ab5609b95e9483518c3cfc11cfa
    {
        public sealed class __UseConΞ0_ScrVieΞ0_StaPanΞ2_StaPanΞ1_TexBox_TexCha_TextChanged_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, TextChangedEventArgs e) => (target.Target as NetworkToolsView)?.HostTextBox_TextChanged(sender, e);
        }

        public sealed class __UseConΞ0_ScrVieΞ0_StaPanΞ3_ConConΞ0_StaPanΞ0_HorFloPanΞ0_ComBox_SelCha_SelectionChanged_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, SelectionChangedEventArgs e) => (target.Target as NetworkToolsView)?.DnsInvestigationBox_SelectionChanged(sender, e);
        }

        public sealed class __UseConΞ0_ScrVieΞ0_StaPanΞ4_HorFloPanΞ0_But_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as NetworkToolsView)?.StartButton_Click(sender, e);
        }

        public sealed class __UseConΞ0_ScrVieΞ0_StaPanΞ4_HorFloPanΞ1_But_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as NetworkToolsView)?.StopButton_Click(sender, e);
        }
    }
}
