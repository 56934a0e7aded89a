using System.Collections.ObjectModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace HotspotObserver;

/// <summary>
/// The networks this computer was connected to in the browsed place, with their sessions, and the
/// personal rating and notes for that place. The page hands in the connection data and the
/// place scope (Apply) and saves ratings through SaveRatingAsync (key, rating 0-5, notes, scope).
/// </summary>
public sealed class MyNetworksView : UserControl
{
    private readonly ObservableCollection<ConnectedNetworkItem> _networks = [];
    private readonly ObservableCollection<ConnectionSessionItem> _sessions = [];
    private readonly ListView _networkList = new() { SelectionMode = ListViewSelectionMode.Single };
    private readonly ListView _sessionList = new() { SelectionMode = ListViewSelectionMode.None };
    private readonly TextBlock _status = new() { TextWrapping = TextWrapping.Wrap };
    private readonly TextBlock _selectedName = new() { FontWeight = Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap };
    private readonly ComboBox _rating = new() { MinWidth = 160 };
    private readonly TextBox _notes = new() { AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 80, MaxLength = 2000 };
    private readonly Button _save = new();
    private readonly RefreshingPanel _refreshPanel;
    private ConnectedNetworkData _data = new();
    private string _scope = ObservationLocations.AllScope;
    /// <summary>
    /// The value starts at "" rather than null, so the first ShowSelected (with no selection, so a
    /// null key) fills and disables the editor.
    /// </summary>
    private string? _editorKey = "";

    /// <summary>
    /// Parameters are (network key, rating 0-5, notes, scope).
    /// </summary>
    internal Func<string, int, string, string, Task>? SaveRatingAsync { get; set; }
    internal IDisposable BeginRefresh() => _refreshPanel.BeginRefresh();

    public MyNetworksView()
    {
        // Six entries, so SelectedIndex equals the rating, with 0 meaning "Not rated".
        foreach (var label in new[] { "Not rated", "1/5", "2/5", "3/5", "4/5", "5/5" }) _rating.Items.Add(Localization.Display(label));
        _rating.Header = Localization.Display("Your rating for this place");
        _notes.Header = Localization.Display("Your notes for this place");
        var saveText = new TextBlock();
        LocalizationUi.SetText(saveText, "Save rating and notes");
        _save.Content = saveText;
        _save.Click += OnSaveClicked;
        _networkList.ItemsSource = _networks;
        _networkList.ItemTemplate = Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => NetworkRow());
        _networkList.SelectionChanged += (_, _) => ShowSelected();
        _sessionList.ItemsSource = _sessions;
        _sessionList.ItemTemplate = Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => SessionRow());

        var listHost = new Grid();
        _refreshPanel = RefreshingPanel.Wrap(listHost, _networkList);
        var details = new StackPanel { Spacing = 12 };
        details.Children.Add(_selectedName);
        details.Children.Add(_rating);
        details.Children.Add(_notes);
        details.Children.Add(_save);
        var sessionsTitle = new TextBlock { FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
        LocalizationUi.SetText(sessionsTitle, "Sessions");
        details.Children.Add(sessionsTitle);
        details.Children.Add(_sessionList);
        var columns = new ResponsiveColumnsPanel { MinColumnWidth = 320, MaxColumns = 2, Spacing = 16 };
        columns.Children.Add(listHost);
        columns.Children.Add(new ScrollViewer { Content = details, HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled });
        var root = new Grid { Padding = new Thickness(12), RowSpacing = 10 };
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        root.Children.Add(_status);
        Grid.SetRow(columns, 1);
        root.Children.Add(columns);
        Content = root;
        // Shows the placeholder text and a disabled editor before the first Apply.
        ShowSelected();
    }

    /// <summary>
    /// Shows the networks with sessions in <paramref name="locationScope"/> ("*" = all places, ""
    /// = unassigned, else a place id), most recently used first; ratings and notes are those of
    /// that place (for "*" the network's own).
    /// </summary>
    internal void Apply(ConnectedNetworkData data, string locationScope)
    {
        (_data, _scope) = (data, locationScope);
        // Projection comes first, so the filter and the ordering see only this place's sessions,
        // rating and notes. A network with none of these is hidden.
        var rows = data.Networks.Select(network => Project(network, locationScope))
            .Where(network => network.Sessions.Count > 0 || network.Rating > 0 || network.Notes.Length > 0)
            .OrderByDescending(network => network.Sessions.Select(s => s.LastObserved).DefaultIfEmpty().Max())
            .Select(network => new ConnectedNetworkItem(network)).ToArray();
        // Existing items are updated in place by ordinal key, which keeps the list's selection
        // across refreshes.
        UiCollectionReconciler.Reconcile(_networks, rows, row => row.Key, StringComparer.Ordinal, (next, current) => current.Update(next));
        LocalizationUi.SetText(_status, rows.Length == 0
            ? "No connected networks recorded for this place yet. Sessions are recorded while this computer is connected to Wi-Fi."
            : $"{rows.Length} networks · most recently used first · updated {DateTimeOffset.Now:t}");
        // Runs after the reconcile, so the selected network's sessions come from the new data.
        ShowSelected();
    }

    internal void ShowError(Exception error) => _status.Text = Localization.Display("Could not refresh your networks. ") + error.Message;

    private static ConnectedNetworkRecord Project(ConnectedNetworkRecord network, string scope)
    {
        // For a place without a review, the rating is 0 and the notes are empty. For "*" the
        // network's own values are used.
        var review = scope == ObservationLocations.AllScope ? null : network.LocationReviews.GetValueOrDefault(scope);
        return new ConnectedNetworkRecord
        {
            Key = network.Key, Name = network.Name, LocationReviews = network.LocationReviews,
            Rating = scope == ObservationLocations.AllScope ? network.Rating : review?.Rating ?? 0,
            Notes = scope == ObservationLocations.AllScope ? network.Notes : review?.Notes ?? "",
            TechnicalDetails = network.TechnicalDetails, TechnicalDetailsObservedAt = network.TechnicalDetailsObservedAt,
            Sessions = [.. network.Sessions.Where(s => scope == ObservationLocations.AllScope || s.LocationId == scope)],
        };
    }

    private void ShowSelected()
    {
        var selected = _networkList.SelectedItem as ConnectedNetworkItem;
        _selectedName.Text = selected?.Name ?? Localization.Display("Select a network to see its sessions and rate it.");
        // The editor is filled only when another network or place is shown, so a refresh while the
        // user edits keeps the edit.
        var editorKey = selected is null ? null : _scope + "\n" + selected.Key;
        if (editorKey != _editorKey)
        {
            _editorKey = editorKey;
            // Clamping keeps a stored rating outside 0-5 from selecting past the six items.
            _rating.SelectedIndex = Math.Clamp(selected?.Record.Rating ?? 0, 0, 5);
            _notes.Text = selected?.Record.Notes ?? "";
        }
        _rating.IsEnabled = _notes.IsEnabled = _save.IsEnabled = selected is not null;
        // Newest sessions come first.
        var sessions = (selected?.Record.Sessions ?? []).OrderByDescending(s => s.Started).Select(s => new ConnectionSessionItem(s)).ToArray();
        UiCollectionReconciler.Reconcile(_sessions, sessions, row => row.Key, StringComparer.Ordinal, (next, current) => current.Update(next));
    }

    private async void OnSaveClicked(object sender, RoutedEventArgs args)
    {
        if (SaveRatingAsync is null || _networkList.SelectedItem is not ConnectedNetworkItem selected) return;
        try
        {
            // Nothing chosen (index -1) is saved as 0, "Not rated".
            await SaveRatingAsync(selected.Key, Math.Max(0, _rating.SelectedIndex), _notes.Text, _scope);
            // _data is the page's snapshot: the saved review is put on it too, so the row shows it at once.
            if (_data.Networks.FirstOrDefault(n => n.Key == selected.Key) is { } network)
            {
                network.LocationReviews[_scope] = new() { Rating = Math.Max(0, _rating.SelectedIndex), Notes = _notes.Text };
                selected.Update(new ConnectedNetworkItem(Project(network, _scope)));
            }
            LocalizationUi.SetText(_status, "Rating and notes saved for this place.");
        }
        catch (Exception error) { LocalizationUi.SetText(_status, error.Message); }
    }

    private static Binding Bind(string path, bool localized = true) => new()
    {
        Path = new PropertyPath(path), Mode = BindingMode.OneWay,
        Converter = localized ? new LocalizedTextConverter() : null,
    };

    private static TextBlock Text(string path, bool semiBold = false, double opacity = 1)
    {
        var text = new TextBlock { TextWrapping = TextWrapping.Wrap, Opacity = opacity };
        if (semiBold) text.FontWeight = Microsoft.UI.Text.FontWeights.SemiBold;
        // Semi-bold lines show names and are not passed through the localizing converter.
        text.SetBinding(TextBlock.TextProperty, Bind(path, !semiBold));
        return text;
    }

    private static Expander TechnicalDetails()
    {
        var details = new TechnicalDetailsView();
        details.SetBinding(TechnicalDetailsView.DetailsProperty, Bind(nameof(ConnectedNetworkItem.TechnicalDetails), false));
        var expander = new Expander
        {
            HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Header = Localization.Display("Technical details"), Content = details,
        };
        // TwoWay keeps the expanded state on the bound item, not on the recycled row.
        expander.SetBinding(Expander.IsExpandedProperty, new Binding { Path = new PropertyPath("IsTechnicalDetailsExpanded"), Mode = BindingMode.TwoWay });
        return expander;
    }

    private static UIElement NetworkRow()
    {
        var row = new StackPanel { Spacing = 5, Padding = new Thickness(6, 10, 6, 10) };
        row.Children.Add(Text(nameof(ConnectedNetworkItem.Name), semiBold: true));
        row.Children.Add(Text(nameof(ConnectedNetworkItem.Assessment)));
        row.Children.Add(Text(nameof(ConnectedNetworkItem.Evidence)));
        row.Children.Add(Text(nameof(ConnectedNetworkItem.PersonalRating), opacity: 0.75));
        row.Children.Add(TechnicalDetails());
        return row;
    }

    private static UIElement SessionRow()
    {
        var row = new StackPanel { Spacing = 5, Padding = new Thickness(6, 8, 6, 8) };
        row.Children.Add(Text(nameof(ConnectionSessionItem.Period), semiBold: true));
        row.Children.Add(Text(nameof(ConnectionSessionItem.Details)));
        // The 0-100 range matches TrafficActivityPercent.
        var traffic = new ProgressBar { Minimum = 0, Maximum = 100, Height = 6, MaxWidth = 220, HorizontalAlignment = HorizontalAlignment.Left };
        traffic.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.RangeBase.ValueProperty, Bind(nameof(ConnectionSessionItem.TrafficActivityPercent), false));
        row.Children.Add(traffic);
        row.Children.Add(Text(nameof(ConnectionSessionItem.TrafficActivityLabel), opacity: 0.75));
        row.Children.Add(TechnicalDetails());
        return row;
    }
}
