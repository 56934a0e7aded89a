/*
 * A user control for choosing places: it holds the current-place picker, the history/analysis
 * scope picker, option switches in a flyout, a status line and a new-location suggestion bar, and
 * it passes user actions to an ObservationLocations model. Initialize attaches the model and
 * subscribes Render to its Changed event. Render copies model state into the controls while
 * _rendering is set, so the control event handlers skip the values Render assigns. Button actions
 * and current-place changes run through Try, which reports exceptions to Failed and shows their
 * message in the status line. EditPlace opens a dialog that creates or renames a place.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Markup;
using System.Collections.ObjectModel;

namespace HotspotObserver;

public sealed class LocationBar : UserControl
{
    /// <summary>
    /// Items are Choice objects showing Label, with Id as the selected value, so Render can select
    /// an entry by assigning a place id to SelectedValue.
    /// </summary>
    private readonly ComboBox _current = new()
    {
        MinWidth = 190,
        MaxWidth = 320,
        DisplayMemberPath = nameof(Choice.Label),
        SelectedValuePath = nameof(Choice.Id)
    };
    private readonly ComboBox _scope = new()
    {
        MinWidth = 190,
        MaxWidth = 320,
        DisplayMemberPath = nameof(Choice.Label),
        SelectedValuePath = nameof(Choice.Id)
    };
    /// <summary>
    /// Both choice collections stay bound as ItemsSource and are updated in place by Render's
    /// reconciler rather than replaced.
    /// </summary>
    private readonly ObservableCollection<Choice> _currentChoices = [];
    private readonly ObservableCollection<Choice> _scopeChoices = [];
    private readonly ToggleSwitch _automatic = new();
    private readonly ToggleSwitch _mobile = new();
    private readonly CheckBox _prompt = new();
    private readonly InfoBar _suggestion = new()
    {
        IsClosable = false,
        Severity = InfoBarSeverity.Informational
    };
    private readonly TextBlock _status = new() { TextWrapping = TextWrapping.Wrap };
    private readonly Button _previousPlace;
    /// <summary>
    /// Null until Initialize runs; handlers use null-conditional calls, so input before then does
    /// nothing.
    /// </summary>
    private ObservationLocations? _locations;
    /// <summary>
    /// True only while Render runs. Assigning SelectedValue, IsOn or IsChecked there raises
    /// SelectionChanged, Toggled, Checked or Unchecked, and the handlers check this flag so that
    /// model state is not written back to the model.
    /// </summary>
    private bool _rendering;

    internal Action<Exception>? Failed { get; set; }

    public LocationBar()
    {
        _current.ItemsSource = _currentChoices;
        _scope.ItemsSource = _scopeChoices;
        var content = new StackPanel { Spacing = 8 };
        var row = new HorizontalFlowPanel { Spacing = 12 };
        row.Children.Add(Field("Current place", _current));
        row.Children.Add(Field("History and analysis", _scope));
        _automatic.Header = Localization.Display("Recognize places from Wi-Fi");
        _mobile.Header = Localization.Display("Detect mobile/shared Wi-Fi access points");
        _prompt.Content = Localization.Display("Ask about unrecognized places");
        var options = new StackPanel { Spacing = 12, MaxWidth = 420 };
        options.Children.Add(_automatic);
        options.Children.Add(_prompt);
        options.Children.Add(_mobile);
        var note = new TextBlock { TextWrapping = TextWrapping.Wrap };
        LocalizationUi.SetText(note, "Live scans describe where this computer is now. History and analysis follow the selected place; changing that view never changes Wi-Fi selection. Location recognition uses local Wi-Fi evidence, not GPS.");
        options.Children.Add(note);
        // The click action does nothing here; the button's job is to open the attached options
        // flyout.
        var settingsButton = ActionButton("\uE713", "Location options", () => { });
        settingsButton.Flyout = new Flyout { Content = options };
        row.Children.Add(ActionButton("\uE710", "Name this place", () => EditPlace(true)));
        row.Children.Add(ActionButton("\uE70F", "Edit place name and notes", () => EditPlace(false)));
        row.Children.Add(settingsButton);
        content.Children.Add(row);
        content.Children.Add(_status);
        _suggestion.Title = Localization.Display("A new location may have been detected");
        _suggestion.Message = Localization.Display("The Wi-Fi set changed across repeated scans. Name this place or select a saved place above. Until confirmed, observations remain unassigned.");
        var suggestionActions = new HorizontalFlowPanel { Spacing = 8 };
        suggestionActions.Children.Add(ActionButton("\uE710", "Name this place", () => EditPlace(true)));
        _previousPlace = ActionButton("\uE8A7", "Use the previous place", () =>
        {
            // The previous place is confirmed only when a non-empty id is recorded. Render also
            // disables this button when LastConfirmedId is empty.
            if (_locations?.LastConfirmedId is { Length: > 0 })
                _locations.Confirm(_locations.LastConfirmedId!, DateTimeOffset.UtcNow);
        });
        suggestionActions.Children.Add(_previousPlace);
        suggestionActions.Children.Add(ActionButton("\uE711", "Leave unassigned for now", () => _locations?.DismissSuggestion()));
        _suggestion.Content = suggestionActions;
        content.Children.Add(_suggestion);
        var card = (Border)XamlReader.Load(
            """<Border xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation" Background="{ThemeResource CardBackgroundFillColorDefaultBrush}" BorderBrush="{ThemeResource CardStrokeColorDefaultBrush}" BorderThickness="1" Padding="12" CornerRadius="12" Margin="12,4,12,0" />""");
        card.Child = content;
        Content = card;
        // The "Unassigned location" entry has an empty id, so selecting it calls LeaveUnassigned.
        // Any other entry confirms that place at the current UTC time.
        _current.SelectionChanged += (_, _) =>
        {
            if (!_rendering && _locations is { } locations && _current.SelectedItem is Choice choice)
                Try(() =>
                {
                    if (choice.Id.Length == 0) locations.LeaveUnassigned();
                    else locations.Confirm(choice.Id, DateTimeOffset.UtcNow);
                });
        };
        // Changing the scope only calls Browse, so live views keep following the current place.
        _scope.SelectionChanged += (_, _) =>
        {
            if (!_rendering && _scope.SelectedItem is Choice choice)
                _locations?.Browse(choice.Id);
        };
        _automatic.Toggled += (_, _) => { if (!_rendering) _locations?.SetDetection(_automatic.IsOn); };
        _mobile.Toggled += (_, _) => { if (!_rendering) _locations?.SetAutomaticMobility(_mobile.IsOn); };
        _prompt.Checked += (_, _) => { if (!_rendering) _locations?.SetPrompting(true); };
        _prompt.Unchecked += (_, _) => { if (!_rendering) _locations?.SetPrompting(false); };
        // Localization.Changed is handled only while the control is loaded. A Render triggered
        // before Initialize returns at once.
        Loaded += (_, _) =>
        {
            Localization.Changed += Render;
            Render();
        };
        Unloaded += (_, _) => Localization.Changed -= Render;
    }

    /// <summary>
    /// Unsubscribing from the previous model first stops it from re-rendering this control. Passing
    /// the same instance twice leaves one subscription, because it is removed and then added back.
    /// </summary>
    internal void Initialize(ObservationLocations locations)
    {
        if (_locations is not null) _locations.Changed -= Render;
        _locations = locations;
        locations.Changed += Render;
        Render();
    }

    /// <summary>
    /// The label text goes through LocalizationUi, and the control gets the localized title as its
    /// automation name, so screen readers announce the field.
    /// </summary>
    private static StackPanel Field(string title, FrameworkElement control)
    {
        var label = new TextBlock();
        LocalizationUi.SetText(label, title);
        AutomationProperties.SetName(control, Localization.Display(title));
        return new StackPanel { Spacing = 4, Children = { label, control } };
    }

    /// <summary>
    /// Every click is routed through Try, so exceptions from the action reach Failed and the status
    /// line instead of escaping the event handler.
    /// </summary>
    private Button ActionButton(string glyph, string title, Action action)
    {
        var text = new TextBlock { TextWrapping = TextWrapping.Wrap };
        LocalizationUi.SetText(text, title);
        var content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        content.Children.Add(new FontIcon { Glyph = glyph, FontSize = 16 });
        content.Children.Add(text);
        var button = new Button { Content = content, VerticalAlignment = VerticalAlignment.Bottom };
        button.Click += (_, _) => Try(action);
        return button;
    }

    /// <summary>
    /// The exception is swallowed after being reported. Its message stays in the status line until
    /// the next Render replaces it.
    /// </summary>
    private void Try(Action action)
    {
        try { action(); }
        catch (Exception exception)
        {
            Failed?.Invoke(exception);
            LocalizationUi.SetText(_status, exception.Message);
        }
    }

    private void Render()
    {
        if (_locations is not { } locations) return;
        _rendering = true;
        try
        {
            // These strings are assigned again on every render so that a language change also
            // updates text set in the constructor.
            _automatic.Header = Localization.Display("Recognize places from Wi-Fi");
            _mobile.Header = Localization.Display("Detect mobile/shared Wi-Fi access points");
            _prompt.Content = Localization.Display("Ask about unrecognized places");
            _suggestion.Title = Localization.Display("A new location may have been detected");
            _suggestion.Message = Localization.Display("The Wi-Fi set changed across repeated scans. Name this place or select a saved place above. Until confirmed, observations remain unassigned.");
            // The current-place list offers only non-archived places, sorted by name using the
            // current culture's comparison.
            var choices = locations.Data.Locations
                .Where(place => !place.Archived)
                .OrderBy(place => place.Name, StringComparer.CurrentCulture)
                .Select(place => new Choice(place.Id, place.Name))
                .ToArray();
            // The empty id matches an unassigned CurrentId when it is selected below, and the
            // SelectionChanged handler uses it to mean "leave unassigned".
            var unassigned = new Choice("", Localization.Display("Unassigned location"));
            // Entries are matched by Id using ordinal comparison. For a matched entry, the
            // callback copies the new label onto the existing Choice, which raises a change
            // notification through SetProperty.
            UiCollectionReconciler.Reconcile(_currentChoices, [unassigned, .. choices], choice => choice.Id, StringComparer.Ordinal,
                (incoming, current) => current.Label = incoming.Label);
            // The scope list adds the special ids "@current" and "*" and keeps archived places,
            // marking them with a suffix; for example, an archived place named Lab appears as "Lab
            // · Archived".
            UiCollectionReconciler.Reconcile(_scopeChoices,
            [
                new Choice("@current", Localization.Display("Current place")),
                new Choice("*", Localization.Display("All locations")),
                unassigned,
                .. locations.Data.Locations
                    .OrderBy(place => place.Name, StringComparer.CurrentCulture)
                    .Select(place => new Choice(place.Id, place.Archived
                        ? place.Name + " · " + Localization.Display("Archived")
                        : place.Name))
            ], choice => choice.Id, StringComparer.Ordinal,
                (incoming, current) => current.Label = incoming.Label);
            // Selections are set after both lists are reconciled so that the ids being selected
            // are already present among the items.
            _current.SelectedValue = locations.CurrentId;
            _scope.SelectedValue = locations.BrowsingScope;
            _automatic.IsOn = locations.Data.DetectAutomatically;
            _mobile.IsOn = locations.Data.Mobility.Enabled;
            _prompt.IsChecked = locations.Data.PromptForNewLocations;
            _suggestion.IsOpen = locations.SuspectsNewLocation;
            // The status line has three states: unassigned when CurrentId is empty, otherwise
            // manual or Wi-Fi recognition depending on CurrentIsManual.
            _previousPlace.IsEnabled = locations.LastConfirmedId.Length > 0;
            LocalizationUi.SetText(_status, locations.CurrentId.Length == 0
                ? "Location unassigned. Choose a saved place or name this one."
                : locations.CurrentIsManual
                    ? "Current place confirmed manually. Live views remain here when you browse another place."
                    : "Current place recognized from Wi-Fi. Live views remain here when you browse another place.");
        }
        finally { _rendering = false; }
    }

    /// <summary>
    /// Creates a place when create is true, otherwise edits one. It needs both a model and a
    /// XamlRoot to host the dialog. Because it is async void, exceptions from ShowAsync are caught
    /// and sent to Failed.
    /// </summary>
    private async void EditPlace(bool create)
    {
        if (_locations is null || XamlRoot is null) return;
        // The place being edited is the selected scope when that is a specific value, and the
        // current place when the scope is empty or "*". For example, with scope "*" the current
        // place is edited.
        var editId = _locations.SelectedScope is { Length: > 0 } and not "*"
            ? _locations.SelectedScope
            : _locations.CurrentId;
        var selected = _locations.Data.Locations.FirstOrDefault(place => place.Id == editId);
        // Editing requires an existing saved place. Creating continues even when no place matches.
        if (!create && selected is null)
        {
            LocalizationUi.SetText(_status, "Select a saved place before editing it.");
            return;
        }
        // For an edit, the fields start with the place's name and notes; for a new place they
        // start empty. Input is limited to 100 and 2000 characters.
        var name = new TextBox { Text = create ? "" : selected!.Name, MaxLength = 100 };
        var notes = new TextBox
        {
            Text = create ? "" : selected!.Notes,
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            MinHeight = 80,
            MaxHeight = 220,
            MaxLength = 2000
        };
        var message = new TextBlock { TextWrapping = TextWrapping.Wrap };
        var content = new StackPanel { Spacing = 12 };
        content.Children.Add(Field("Location name", name));
        content.Children.Add(Field("Location notes", notes));
        content.Children.Add(message);
        var dialog = LocalizationUi.Localize(new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = create ? "Name this place" : "Edit place",
            Content = content,
            PrimaryButtonText = "Save place",
            CloseButtonText = "Cancel"
        });
        // An ArgumentException from Create or Rename cancels the close, so the dialog stays open
        // and shows the message. Other exceptions are not caught in this handler.
        dialog.PrimaryButtonClick += (_, args) =>
        {
            try
            {
                if (create) _locations.Create(name.Text, DateTimeOffset.UtcNow, notes.Text);
                else _locations.Rename(selected!.Id, name.Text, notes.Text);
            }
            catch (ArgumentException exception)
            {
                args.Cancel = true;
                LocalizationUi.SetText(message, exception.Message);
            }
        };
        try { await dialog.ShowAsync(); }
        catch (Exception exception) { Failed?.Invoke(exception); }
    }

    /// <summary>
    /// Id is immutable because the reconciler uses it as the key. Label notifies on change, so a
    /// rename updates the displayed text without replacing the item.
    /// </summary>
    [Microsoft.UI.Xaml.Data.Bindable]
    public sealed class Choice(string id, string label) : ObservableObject
    {
        public string Id { get; } = id;
        private string _label = label;
        public string Label
        {
            get => _label;
            set => SetProperty(ref _label, value);
        }
    }
}
