/*
 * Shows the saved places in a list, lets the user edit the selected place's name and notes, and
 * offers checkboxes that choose which access points identify that place. Initialize binds an
 * ObservationLocations instance. Its Changed event and Localization.Changed both call Render,
 * which rebuilds the place choices and fingerprint items and reconciles them into observable
 * collections. Picking a place goes through Select, which loads the fields and then renders.
 * Buttons run their actions through the Action wrapper, which reports errors. The _reconciling
 * flag stops SelectionChanged and checkbox PropertyChanged from treating the control's own updates
 * as user edits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using static HotspotObserver.LocationBar;

namespace HotspotObserver;

/// <summary>View and maintain the saved places used for location recognition.</summary>
public sealed class PlacesView : UserControl {
    /// <summary>
    /// Backs _list; each Choice pairs a place Id with the Label that DisplayMemberPath shows.
    /// </summary>
    private readonly ObservableCollection<Choice> _choices = new();
    private readonly ListView _list = new() { DisplayMemberPath = "Label", SelectionMode = ListViewSelectionMode.Single };
    private readonly TextBox _name = new() { MaxLength = 100 };
    private readonly TextBox _notes = new() { MaxLength = 2000, AcceptsReturn = true, TextWrapping = TextWrapping.Wrap, MinHeight = 100 };
    private readonly TextBlock _status = new() { TextWrapping = TextWrapping.Wrap };
    /// <summary>
    /// Backs _fingerprintList; the reconciler hooks OnFingerprintChanged to each item it adds and
    /// unhooks it from each item it removes.
    /// </summary>
    private readonly ObservableCollection<PlaceFingerprintItem> _fingerprints = new();
    private readonly ListView _fingerprintList = new() { SelectionMode = ListViewSelectionMode.None };
    private readonly TextBlock _fingerprintMode = new() { TextWrapping = TextWrapping.Wrap };
    /// <summary>
    /// Assigned in the constructor through Action; Render sets their enabled state or visibility
    /// from the selected place.
    /// </summary>
    private readonly Button _save, _use, _history, _archive, _restore, _automaticChoices;
    /// <summary>
    /// Stays null until Initialize runs; Render and Save return early while it is null, but the
    /// button lambdas dereference it with the null-forgiving operator.
    /// </summary>
    private ObservationLocations? _locations;
    /// <summary>
    /// Null means the fields describe a new, unsaved place, so Save adds a place instead of
    /// renaming one.
    /// </summary>
    private string? _selectedId;
    /// <summary>
    /// True while this control itself changes list selection or checkbox state, so handlers ignore
    /// those changes.
    /// </summary>
    private bool _reconciling;

    /// <summary>
    /// Receives exceptions other than ArgumentException from button actions; ArgumentException is
    /// only written to the status text.
    /// </summary>
    internal Action<Exception>? Failed { get; set; }

    /// <summary>Construct the view with responsive content and action regions.</summary>
    public PlacesView() {
        _list.ItemsSource = _choices;
        var content = new StackPanel { Spacing = 12 };
        var guidance = new TextBlock { TextWrapping = TextWrapping.Wrap };
        LocalizationUi.SetText(guidance, "Manage saved places and their notes. Selecting a place here does not change where observations are recorded. Archiving preserves its history and stops automatic recognition until restored.");
        content.Children.Add(guidance);
        _name.Header = Localization.Display("Location name");
        _notes.Header = Localization.Display("Location notes");
        content.Children.Add(_name);
        content.Children.Add(_notes);
        var buttons = new HorizontalFlowPanel { Spacing = 8 };
        // Select(null) clears the fields and the list selection, so the next Save creates a place.
        buttons.Children.Add(Action("\uE710", "New place", () => Select(null)));
        _save = Action("\uE74E", "Save place", Save);
        // These actions pass _selectedId even when it is null; Render disables or hides the
        // matching buttons when no suitable place is selected.
        _use = Action("\uE707", "Use as current place", () => _locations!.Confirm(_selectedId, DateTimeOffset.UtcNow));
        _history = Action("\uE81C", "Show this place's history", () => _locations!.Browse(_selectedId));
        _archive = Action("\uE7B8", "Archive place", () => _locations!.SetArchived(_selectedId, true));
        _restore = Action("\uE8A7", "Restore place", () => _locations!.SetArchived(_selectedId, false));
        foreach (var button in new[] { _save, _use, _history, _archive, _restore }) buttons.Children.Add(button);
        content.Children.Add(buttons);
        content.Children.Add(_status);
        var fingerprintTitle = new TextBlock { FontWeight = Microsoft.UI.Text.FontWeights.SemiBold };
        var fingerprintPanel = new StackPanel { Spacing = 12 };
        LocalizationUi.SetText(fingerprintTitle, "Place fingerprint");
        fingerprintPanel.Children.Add(fingerprintTitle);
        fingerprintPanel.Children.Add(_fingerprintMode);
        var fingerprintGuidance = new TextBlock { TextWrapping = TextWrapping.Wrap };
        LocalizationUi.SetText(fingerprintGuidance, "Checked access points identify this place. Your custom choices override estimates here; scans and history are kept.");
        fingerprintPanel.Children.Add(fingerprintGuidance);
        // Render enables this only for an unarchived place that currently uses a custom
        // fingerprint.
        _automaticChoices = Action("\uE777", "Use automatic evidence",
            () => _locations!.ClearFingerprintOverrides(_selectedId));
        fingerprintPanel.Children.Add(_automaticChoices);
        var explanation = new TextBlock();
        LocalizationUi.SetText(explanation, "Explain fingerprints and estimates");
        fingerprintPanel.Children.Add(new HyperlinkButton {
            Content = explanation,
            NavigateUri = new Uri("https://hotspot-observer.example/rtfm/#fingerprints")
        });
        _fingerprintList.ItemsSource = _fingerprints;
        // The checkbox binds Included two-way, so a user toggle writes
        // PlaceFingerprintItem.Included and raises PropertyChanged for OnFingerprintChanged; the
        // progress bar's Maximum of 100 matches Bound being LowerBound scaled by 100.
        _fingerprintList.ItemTemplate = (DataTemplate)Microsoft.UI.Xaml.Markup.XamlReader.Load("""
<DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
  <CheckBox IsChecked="{Binding Included, Mode=TwoWay}" IsEnabled="{Binding Enabled}" IsThreeState="False"
            AutomationProperties.Name="{Binding AccessibleName}" Margin="0,4,0,8"
            HorizontalAlignment="Stretch" HorizontalContentAlignment="Stretch">
    <StackPanel Spacing="4">
      <TextBlock Text="{Binding Name}" TextWrapping="Wrap" FontWeight="SemiBold" />
      <TextBlock Text="{Binding Identity}" TextWrapping="Wrap" FontSize="12" FlowDirection="LeftToRight" />
      <TextBlock Text="{Binding Evidence}" TextWrapping="Wrap" FontSize="12" />
      <TextBlock Text="{Binding BoundName}" Visibility="{Binding BoundVisibility}" TextWrapping="Wrap" FontSize="12" />
      <ProgressBar Value="{Binding Bound}" Visibility="{Binding BoundVisibility}" Maximum="100" Height="6"
                   MaxWidth="220" HorizontalAlignment="Left" IsHitTestVisible="False" AutomationProperties.Name="{Binding BoundName}" />
    </StackPanel>
  </CheckBox>
</DataTemplate>
""");
        // Stretches each list item so the templated checkbox and its text fill the column width.
        _fingerprintList.ItemContainerStyle = (Style)Microsoft.UI.Xaml.Markup.XamlReader.Load("""
<Style xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation" TargetType="ListViewItem">
  <Setter Property="HorizontalContentAlignment" Value="Stretch" />
</Style>
""");
        // The first row sizes to the header panel and the star row gives the list the remaining
        // height.
        var fingerprintBar = new Grid();
        fingerprintBar.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        fingerprintBar.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        fingerprintBar.Children.Add(fingerprintPanel);
        Grid.SetRow(_fingerprintList, 1);
        fingerprintBar.Children.Add(_fingerprintList);

        // Lays out the three regions side by side, each column at least 320 wide and at most three
        // columns.
        var layout = new ResponsiveColumnsPanel {
            MinColumnWidth = 320,
            MaxColumns = 3,
            Spacing = 16,
            ConstrainToAvailableHeight = true
        };
        layout.Children.Add(_list);
        layout.Children.Add(new ScrollViewer { Content = content, HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled });
        layout.Children.Add(fingerprintBar);
        Content = layout;
        // The _reconciling check stops selection changes made by Select or Render from calling
        // Select again.
        _list.SelectionChanged += (_, _) => {
            if (!_reconciling) Select((_list.SelectedItem as Choice)?.Id);
        };
        // Subscribing on Loaded and unsubscribing on Unloaded keeps one handler per load, and the
        // initial Render refreshes localized text.
        Loaded += (_, _) => { Localization.Changed += Render; Render(); };
        Unloaded += (_, _) => Localization.Changed -= Render;
    }

    /// <summary>Bind the view to observation-location runtime state.</summary>
    internal void Initialize(ObservationLocations locations) {
        // Detaches from the previous source so a rebind does not leave the old instance triggering
        // Render.
        if (_locations is not null) _locations.Changed -= Render;
        _locations = locations;
        locations.Changed += Render;
        Render();
    }

    /// <summary>
    /// Builds a button with an icon and a localized label; the click wrapper keeps an exception
    /// from escaping and puts its message in _status.
    /// </summary>
    private Button Action(string glyph, string title, Action action) {
        var text = new TextBlock();
        LocalizationUi.SetText(text, title);
        var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        content.Children.Add(new FontIcon { Glyph = glyph, FontSize = 16 });
        content.Children.Add(text);
        var button = new Button { Content = content };
        button.Click += (_, _) => {
            try { action(); }
            catch (ArgumentException problem) { LocalizationUi.SetText(_status, problem.Message); }
            catch (Exception problem) { Failed?.Invoke(problem); LocalizationUi.SetText(_status, problem.Message); }
        };
        return button;
    }

    /// <summary>
    /// An id that matches no place leaves both fields empty, and Render then treats the selection
    /// as none.
    /// </summary>
    private void Select(string? id) {
        _selectedId = id;
        var selected = _locations?.Data.Locations.FirstOrDefault(value => value.Id == id);
        _name.Text = selected?.Name ?? "";
        _notes.Text = selected?.Notes ?? "";
        _reconciling = true;
        // try/finally resets the flag even if assigning SelectedItem throws.
        try { _list.SelectedItem = _choices.FirstOrDefault(value => value.Id == id); }
        finally { _reconciling = false; }
        _status.Text = "";
        Render();
    }

    /// <summary>
    /// For a new place, Add's result is selected through Select, which clears _status. The success
    /// message is set afterward so that clear does not erase it.
    /// </summary>
    private void Save() {
        if (_locations is null) return;
        if (_selectedId is null) Select(_locations.Add(_name.Text, DateTimeOffset.UtcNow, _notes.Text, false).Id);
        else _locations.Rename(_selectedId, _name.Text, _notes.Text);
        LocalizationUi.SetText(_status, "Place saved. Use as current place to record observations there, or show its history to browse earlier evidence.");
    }

    /// <summary>
    /// The whole rebuild runs under _reconciling, so list selection and checkbox changes made here
    /// are ignored by the handlers.
    /// </summary>
    private void Render() {
        if (_locations is null) return;
        _reconciling = true;
        try {
        // Unarchived places come first because false sorts before true, and names sort by current
        // culture; Beta, Alpha (archived) and Gamma give Beta, Gamma, then Alpha with the Archived
        // suffix.
        var choices = _locations.Data.Locations
            .OrderBy(value => value.Archived).ThenBy(value => value.Name, StringComparer.CurrentCulture)
            .Select(value => new Choice(value.Id, value.Archived ? $"{value.Name} · {Localization.Display("Archived")}" : value.Name)).ToArray();
        // Matches choices by Id with ordinal comparison; for a matching Id only the label is
        // copied onto the existing Choice.
        UiCollectionReconciler.Reconcile(_choices, choices, value => value.Id, StringComparer.Ordinal,
            (incoming, current) => current.Label = incoming.Label);
        // Restores the selection after reconciling, because items may have been replaced or
        // reordered.
        _list.SelectedItem = _choices.FirstOrDefault(value => value.Id == _selectedId);
        var selected = _locations.Data.Locations.FirstOrDefault(value => value.Id == _selectedId);
        // With nothing selected, Use and History are disabled and Archive and Restore are
        // collapsed, while Save and the text fields stay usable for a new place.
        _use.IsEnabled = selected is { Archived: false };
        _history.IsEnabled = selected is not null;
        _archive.Visibility = selected is { Archived: false } ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        _restore.Visibility = selected is { Archived: true } ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed;
        // An archived place is read-only until restored, so saving is disabled and both fields
        // become read-only.
        _save.IsEnabled = selected?.Archived != true;
        _name.IsReadOnly = selected?.Archived == true;
        _notes.IsReadOnly = selected?.Archived == true;
        _name.Header = Localization.Display("Location name");
        _notes.Header = Localization.Display("Location notes");
        // Automatic evidence can be restored only when overrides apply, meaning an unarchived
        // place not already using the automatic fingerprint.
        _automaticChoices.IsEnabled = selected is { Archived: false, UseAutomaticFingerprint: false };
        LocalizationUi.SetText(_fingerprintMode, selected is null
            ? "Save or select a place to choose its fingerprint."
            : selected.UseAutomaticFingerprint && selected.Fingerprint.Count == 0
                ? "No learned fingerprint. Confirm the current place to learn its surroundings."
                : selected.UseAutomaticFingerprint ? "Automatically learned fingerprint" : "Custom checked fingerprint");
        // With no selection the included set is empty, so every candidate shows as unchecked.
        var included = _selectedId is null ? new HashSet<string>(StringComparer.Ordinal) : _locations.FingerprintFor(_selectedId);
        // Candidates are the union of the saved fingerprint, overridden keys, observed access
        // points and networks judged mobile, deduplicated ordinally. OrderByDescending on a bool
        // puts included keys first, then sorts by the saved network name.
        var fingerprintItems = (selected?.Fingerprint ?? []).Concat(selected?.FingerprintOverrides.Keys ?? Enumerable.Empty<string>())
            .Concat(_locations.ObservedAccessPoints).Concat(_locations.Data.RecognitionNetworks.Keys.Where(_locations.IsMobile))
            .Distinct(StringComparer.Ordinal).OrderByDescending(included.Contains)
            .ThenBy(key => _locations.Data.RecognitionNetworks.GetValueOrDefault(key)?.Name, StringComparer.CurrentCulture)
            .Select(key => {
                // A key with no saved network gets a generic label instead of a network name.
                var saved = _locations.Data.RecognitionNetworks.TryGetValue(key, out var network);
                var name = saved
                    ? network!.Name.Length > 0 ? network.Name : Localization.Display("Unnamed Wi-Fi network")
                    : Localization.Display("Saved access point not yet observed");
                // Without a saved network, the identity is the key cut to 12 characters. A
                // 20-character key shows its first 12 characters, and a shorter key shows in full.
                var identity = saved ? network!.Address : key[..Math.Min(12, key.Length)];
                var state = included.Contains(key) ? "Included in this place's fingerprint" : "Not used for this place";
                var mobility = _locations.MobilitySummary(key);
                // Empty when the place has no override for this key; otherwise it says whether the
                // user included or excluded it.
                var overrideState = selected?.FingerprintOverrides.TryGetValue(key, out var chosen)==true
                    ? Localization.Display(chosen ? "Included here by your choice." : "Excluded here by your choice.") : "";
                // Picks one of three texts: mobility detection off, likely mobile with supporting
                // session counts, or still learning with raw counts.
                var automatic = !_locations.Data.Mobility.Enabled
                    ? Localization.Display("Automatic mobility detection is off.")
                    : mobility.LikelyMobile
                        ? string.Format(System.Globalization.CultureInfo.CurrentCulture,
                            Localization.Display("Likely mobile or shared; supporting history: {0} of {1} sessions."),
                            mobility.SupportingPresentSessions, mobility.SupportingSessions)
                        : string.Format(System.Globalization.CultureInfo.CurrentCulture,
                            Localization.Display("Learning: {0} sessions, {1} Wi-Fi contexts, {2} unrelated context changes."),
                            mobility.PresentSessions, mobility.Contexts, mobility.UnrelatedContextChanges);
                // P0 formats the lower bound as a whole percentage, so 0.834 shows as about 83
                // percent and Bound becomes 83.4 on the 0–100 bar.
                var bound = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                    Localization.Display("Lowest presence limit (95-percent Wilson interval): {0}"),
                    mobility.LowerBound.ToString("P0", System.Globalization.CultureInfo.CurrentCulture));
                // Checkboxes are enabled only for an unarchived place; the bound row shows only
                // when the key is likely mobile and detection is on.
                return new PlaceFingerprintItem(key) {
                    Name = name, Identity = identity,
                    Evidence = Localization.Display(state) + " " + overrideState + " " + automatic,
                    Included = included.Contains(key), Enabled = selected is { Archived: false },
                    Bound = mobility.LowerBound * 100,
                    BoundVisibility = mobility.LikelyMobile && _locations.Data.Mobility.Enabled
                        ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed,
                    BoundName = bound,
                    AccessibleName = name + " · " + identity + " · " + Localization.Display("Use this access point to recognize this place")
                };
            }).ToArray();
        // Matches items by Key; an existing item takes the new values through Apply instead of
        // being replaced.
        UiCollectionReconciler.Reconcile(_fingerprints, fingerprintItems, value => value.Key, StringComparer.Ordinal,
            (incoming, current) => current.Apply(incoming), item => item.PropertyChanged += OnFingerprintChanged,
            item => item.PropertyChanged -= OnFingerprintChanged);
        } finally { _reconciling = false; }
    }

    /// <summary>
    /// Acts only on user toggles of Included while a place is selected. On ArgumentException it
    /// shows the message and re-renders so the checkbox returns to the stored state; other
    /// exceptions are not caught here.
    /// </summary>
    private void OnFingerprintChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs args) {
        if (_reconciling || _selectedId is null || args.PropertyName != nameof(PlaceFingerprintItem.Included) || sender is not PlaceFingerprintItem item) return;
        try { _locations?.SetFingerprintIncluded(_selectedId, item.Key, item.Included); }
        catch (ArgumentException problem) {
            LocalizationUi.SetText(_status, problem.Message);
            Render();
        }
    }
}
