using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>
/// Attached switch set by the shared ListView style: a list with it enabled scrolls its newly
/// selected item into view, so a selection made from code (a link, a channel bar) is never
/// left off screen.
/// </summary>
public static class ListSelectionVisibility
{
    public static readonly DependencyProperty IsEnabledProperty = DependencyProperty.RegisterAttached(
        "IsEnabled", typeof(bool), typeof(ListSelectionVisibility), new PropertyMetadata(false, OnIsEnabledChanged));

    public static bool GetIsEnabled(DependencyObject element) => (bool)element.GetValue(IsEnabledProperty);

    public static void SetIsEnabled(DependencyObject element, bool value) => element.SetValue(IsEnabledProperty, value);

    private static void OnIsEnabledChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
    {
        if (sender is not ListViewBase list) return;
        list.SelectionChanged -= OnSelectionChanged;
        if (args.NewValue is true) list.SelectionChanged += OnSelectionChanged;
    }

    private static void OnSelectionChanged(object sender, SelectionChangedEventArgs args)
    {
        if (sender is ListViewBase { SelectedItem: { } item } list) list.ScrollIntoView(item);
    }
}
