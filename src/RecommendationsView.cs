/*
 * Shows network recommendations and keeps the list in step with each new result array. ApplyAsync
 * skips an array equal to the one last shown. Otherwise it shows a refresh indicator while it
 * reconciles rows by key, then remembers the array and writes a status line. Button handlers pass
 * the clicked row's recommendation to delegates that the host assigns. ShowError clears the
 * remembered array, so the next apply always reconciles.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>
/// Lists recommended networks, highest score first.
/// </summary>
public sealed partial class RecommendationsView : UserControl
{
    private readonly ObservableCollection<RecommendationItem> _rows = [];
    private readonly RefreshingPanel _refreshPanel;
    private NetworkRecommendation[]? _displayedResults;
    internal IDisposable BeginRefresh() => _refreshPanel.BeginRefresh();

    public RecommendationsView()
    {
        InitializeComponent();
        _refreshPanel = RefreshingPanel.Wrap(RecommendationsListRefreshHost, RecommendationsList);
        RecommendationsList.ItemsSource = _rows;
        LocalizationUi.SetText(MethodText, NetworkRecommendations.Method());
    }

    internal void SetWeightMode(string mode) => LocalizationUi.SetText(MethodText, NetworkRecommendations.Method(mode));

    internal async Task ApplyAsync(NetworkRecommendation[] results, Func<Task> yield, CancellationToken token)
    {
        // Compares element by element with the last applied array. A match returns without
        // touching the rows or the status text, so the shown update time stays unchanged.
        if (_displayedResults is not null && results.AsSpan().SequenceEqual(_displayedResults)) return;

        // Disposing at method exit ends the refresh state, even when reconciliation throws or is
        // cancelled.
        using var _ = BeginRefresh();
        await UiCollectionReconciler.ReconcileAsync(_rows, results.Select(r => new RecommendationItem(r)).ToArray(),
            row => row.Key, StringComparer.Ordinal,
            (next, current) =>
            {
                // For a key present in both lists, the existing row takes the new values.
                current.Update(next);
                return Task.CompletedTask;
            }, yield, token);
        // If reconciliation throws, this is not reached, so the next call with the same array
        // reconciles again.
        _displayedResults = results;
        LocalizationUi.SetText(StatusText,
            results.Length == 0 ? "No observed Wi-Fi networks yet. Enable Wi-Fi scanning in Options to collect observations."
            : $"{results.Length} networks · highest score first · updated {DateTimeOffset.Now:t}");
    }

    internal void ShowError(Exception error)
    {
        _displayedResults = null;
        StatusText.Text = "Could not refresh recommendations. " + error.Message;
    }

    private void OnRefreshClicked(object sender, RoutedEventArgs args) => RefreshRequested?.Invoke();
    private void OnStatisticsClicked(object sender, RoutedEventArgs args)
    {
        if (sender is FrameworkElement { DataContext: RecommendationItem item }) StatisticsRequested?.Invoke(item.Result);
    }
    private async void OnConnectClicked(object sender, RoutedEventArgs args)
    {
        // The click does nothing when no handler is set or the button has no row as its data
        // context.
        if (ConnectRequested is null || sender is not FrameworkElement { DataContext: RecommendationItem item }) return;
        try { await ConnectRequested(item.Result); }
        catch (Exception error) { ShowError(error); }
    }

    internal Action? RefreshRequested { get; set; }
    internal Action<NetworkRecommendation>? StatisticsRequested { get; set; }
    internal Func<NetworkRecommendation, Task>? ConnectRequested { get; set; }
}
