/*
 * Provides a bindable wrapper for network recommendations and a grid control that shows
 * technical-detail fields. RecommendationItem uses the same swap-and-notify pattern: Update
 * replaces the held recommendation and raises notifications only for the fields that differ.
 * TechnicalDetailsView parses its Details string through WiFiTechnicalReport.DisplayFields into
 * label and value fields, reconciles them by key against the existing fields so their text blocks
 * are reused, and places them in a one-, two- or three-column grid chosen from its width. It
 * refreshes when Details changes, on load and on localization changes while loaded, and it
 * rearranges on every resize.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver;

public sealed class RecommendationItem : ObservableObject
{
    private bool _isTechnicalDetailsExpanded;

    public bool IsTechnicalDetailsExpanded
    {
        get => _isTechnicalDetailsExpanded;
        set => SetProperty(ref _isTechnicalDetailsExpanded, value);
    }

    internal RecommendationItem(NetworkRecommendation result) => Result = result;

    internal NetworkRecommendation Result { get; private set; }

    public string Key => Result.Key;
    public string Name => Result.Name;
    public int Score => Result.Score;
    public string Rating => Score + "/100";
    public string Verdict => Result.Verdict;
    public string Evidence => Result.Evidence;
    public string Explanation => Result.Explanation;
    public string TechnicalDetails => Result.TechnicalDetails;

    internal void Update(RecommendationItem next)
    {
        // When == reports the results equal, nothing is compared or raised.
        if (Result == next.Result) return;
        var oldResult = Result;
        Result = next.Result;
        if (oldResult.Name != Result.Name) OnPropertyChanged(nameof(Name));
        // Rating is derived from Score, so both are notified together.
        if (oldResult.Score != Result.Score) { OnPropertyChanged(nameof(Score)); OnPropertyChanged(nameof(Rating)); }
        if (oldResult.Verdict != Result.Verdict) OnPropertyChanged(nameof(Verdict));
        if (oldResult.Evidence != Result.Evidence) OnPropertyChanged(nameof(Evidence));
        if (oldResult.Explanation != Result.Explanation) OnPropertyChanged(nameof(Explanation));
        if (oldResult.TechnicalDetails != Result.TechnicalDetails) OnPropertyChanged(nameof(TechnicalDetails));
    }
}

public sealed class TechnicalDetailsView : Grid
{
    /// <summary>
    /// The change callback re-renders the fields whenever Details is set; the default value is an
    /// empty string.
    /// </summary>
    public static readonly DependencyProperty DetailsProperty = DependencyProperty.Register(
        nameof(Details), typeof(string), typeof(TechnicalDetailsView), new PropertyMetadata(string.Empty, (sender, _) => ((TechnicalDetailsView)sender).Refresh()));

    /// <summary>
    /// The order of this collection decides each field's grid cell.
    /// </summary>
    private readonly System.Collections.ObjectModel.ObservableCollection<Field> _fields = new();
    /// <summary>
    /// The last applied column count; it starts at 0, so the first arrange always builds column
    /// definitions, and later ones rebuild them only when the width band changes.
    /// </summary>
    private int _columns;

    public string Details { get => (string)GetValue(DetailsProperty); set => SetValue(DetailsProperty, value); }

    public TechnicalDetailsView()
    {
        RowSpacing = 12; ColumnSpacing = 20;
        SizeChanged += (_, _) => ArrangeFields();
        // The localization handler is attached only while the view is loaded and detached on
        // unload, so an unloaded view keeps no subscription.
        Loaded += (_, _) => { Localization.Changed += Refresh; Refresh(); };
        Unloaded += (_, _) => Localization.Changed -= Refresh;
    }

    private void Refresh()
    {
        // Labels can repeat, so each key gets an occurrence suffix: two "Channel" fields become
        // "Channel:0" and "Channel:1", which keeps reconcile keys unique.
        var occurrences = new Dictionary<string, int>(StringComparer.Ordinal);
        var fields = WiFiTechnicalReport.DisplayFields(Details ?? string.Empty).Select(pair =>
        {
            var occurrence = occurrences.GetValueOrDefault(pair.Key);
            occurrences[pair.Key] = occurrence + 1;
            return new Field(pair.Key + ":" + occurrence, pair.Key, pair.Value);
        }).ToArray();
        // Retained fields only get new text; new fields build their view before it joins Children,
        // and removed fields take their view out of Children.
        UiCollectionReconciler.Reconcile(_fields, fields, item => item.Key, StringComparer.Ordinal,
            static (incoming, retained) => retained.Update(incoming.Label, incoming.Value),
            item => { item.Create(); Children.Add(item.View); },
            item => Children.Remove(item.View));
        // Reconciling can change the field count and order, so cells and rows are reassigned every
        // time.
        ArrangeFields();
    }

    private void ArrangeFields()
    {
        // A width of 960 or more gives three columns, 620 to 959 gives two, and anything narrower
        // gives one.
        var columns = ActualWidth >= 960 ? 3 : ActualWidth >= 620 ? 2 : 1;
        if (_columns != columns)
        {
            while (ColumnDefinitions.Count > columns) ColumnDefinitions.RemoveAt(ColumnDefinitions.Count - 1);
            while (ColumnDefinitions.Count < columns) ColumnDefinitions.Add(new ColumnDefinition());
            _columns = columns;
        }
        // Ceiling division, so 7 fields in 3 columns need 3 rows; rows size to their content.
        var rows = (_fields.Count + columns - 1) / columns;
        while (RowDefinitions.Count > rows) RowDefinitions.RemoveAt(RowDefinitions.Count - 1);
        while (RowDefinitions.Count < rows) RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // Fields fill the grid row by row, so index 4 with 3 columns lands in row 1, column 1.
        for (var i = 0; i < _fields.Count; i++)
        {
            SetRow(_fields[i].View, i / columns);
            SetColumn(_fields[i].View, i % columns);
        }
    }

    /// <summary>
    /// Keeps label and value text and builds its text blocks only when Create runs, so View is null
    /// until then.
    /// </summary>
    private sealed class Field
    {
        private TextBlock? _label, _value;
        public Field(string key, string label, string value) { Key = key; Label = label; Value = value; }
        public string Key { get; }
        public string Label { get; private set; }
        public string Value { get; private set; }
        public StackPanel View { get; private set; }
        public void Create()
        {
            _label = new TextBlock { FontSize = 12, Opacity = 0.75, TextWrapping = TextWrapping.Wrap };
            _value = new TextBlock { FontSize = 14, FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true };
            View = new StackPanel { Spacing = 3 };
            View.Children.Add(_label);
            View.Children.Add(_value);
            // Applies the stored text now that the text blocks exist.
            Update(Label, Value);
        }
        public void Update(string label, string value)
        {
            Label = label; Value = value;
            // Before Create, only the text is stored.
            if (_label is null || _value is null) return;
            // Label and value are joined so Localization.Display sees the whole line, then split
            // again at the first ": ". An empty label means the whole line is the value, and a
            // translation without the separator also goes entirely to the value.
            var display = Localization.Display(label.Length == 0 ? value : label + ": " + value);
            var separator = label.Length == 0 ? -1 : display.IndexOf(": ", StringComparison.Ordinal);
            var visibleLabel = separator < 0 ? "" : display[..separator];
            var visibleValue = separator < 0 ? display : display[(separator + 2)..];
            if (_label.Text != visibleLabel) _label.Text = visibleLabel;
            // The label is collapsed when empty, so it takes up no space above the value.
            _label.Visibility = visibleLabel.Length == 0 ? Visibility.Collapsed : Visibility.Visible;
            if (_value.Text != visibleValue) _value.Text = visibleValue;
        }
    }
}
