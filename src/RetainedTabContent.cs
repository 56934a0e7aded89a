using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver;

internal sealed class RetainedTabContent
{
    // Tab content is taken out of the TabView and shown in a separate host
    // panel. Each surface is created once per tab and kept, so switching tabs
    // only swaps which retained surface is in the host.

    // Retained frameworks keyed by tab item.
    internal Dictionary<TabViewItem, FrameworkElement> Views { get; } = new();
    readonly Dictionary<FrameworkElement, RetainedViewHost> _hosts = new();
    RetainedViewHost _visible;

    sealed class RetainedViewHost : Grid
    {
        internal bool IsActive => _active;

        internal RetainedViewHost(RetainedTabContent owner,
                                  TabView tabs,
                                  FrameworkElement view)
        {
            _owner = owner;
            _tabs = tabs;
            _view = view;
            // Binds the host's DataContext to the TabView's, so a retained view keeps the
            // DataContext it had inside its tab.
            SetBinding(DataContextProperty, new Binding
            {
                Source = tabs,
                Path = new PropertyPath(nameof(TabView.DataContext)),
            });
            Children.Add(view);
            // The final true also receives events already marked handled, so no descendant can let
            // focus through unchecked.
            AddHandler(GettingFocusEvent,
                       new Windows.Foundation.TypedEventHandler<UIElement, GettingFocusEventArgs>(OnGettingFocus),
                       true);
        }

        bool Contains(DependencyObject element)
        {
            for (; element != null; element = VisualTreeHelper.GetParent(element))
                if (ReferenceEquals(element, this))
                    return true;
            return false;
        }

        // An inactive surface never takes focus. Keyboard Tab/Shift+Tab
        // moves into it are redirected to the selected tab item instead.
        void OnGettingFocus(UIElement sender, GettingFocusEventArgs args)
        {
            if (_active)
                return;

            // Only keyboard Tab order moves are redirected; pointer, programmatic and arrow-key
            // focus is simply cancelled.
            if (args.FocusState == FocusState.Keyboard
                && args.Direction is FocusNavigationDirection.Next or FocusNavigationDirection.Previous)
            {
                var fallback = _tabs.SelectedItem as DependencyObject;
                if (args.Direction == FocusNavigationDirection.Previous)
                {
                    // Moving backwards lands on the last focusable element
                    // of the visible surface, if there is one.
                    var active = _owner._visible;
                    if (active is { _active: true })
                        fallback = FocusManager.FindLastFocusableElement(active._view) ?? fallback;
                }

                if (fallback is not null && args.TrySetNewFocusedElement(fallback))
                    return;
            }

            // Reached when the move is not redirectable or the redirect was refused, so focus
            // stays where it was.
            args.TryCancel();
        }

        internal void SetActive(bool active)
        {
            // Repeated calls are no-ops, so focus is only moved on a real switch.
            if (_active == active)
                return;
            if (!active)
            {
                // Focus is moved before the surface is deactivated, since it would otherwise
                // remain in the hidden surface.
                if (_view.XamlRoot is { } xamlRoot
                    && FocusManager.GetFocusedElement(xamlRoot) is DependencyObject focused
                    && Contains(focused))
                {
                    // Move focus out of the surface being hidden: to the
                    // selected tab item, or else to the TabView itself.
                    if ((_tabs.SelectedItem as Control)?.Focus(FocusState.Programmatic) != true)
                        _tabs.Focus(FocusState.Programmatic);
                }
            }
            _active = active;
        }

        readonly FrameworkElement _view;
        readonly RetainedTabContent _owner;
        readonly TabView _tabs;
        bool _active;
    }

    internal static bool IsActive(DependencyObject element)
    {
        // An element that is not loaded counts as inactive, even outside any retained host.
        if (element is FrameworkElement frameworkElement && !frameworkElement.IsLoaded)
            return false;
        for (var candidate = element; candidate != null; candidate = VisualTreeHelper.GetParent(candidate))
        {
            if (candidate is RetainedViewHost host)
                return host.IsActive;
        }
        // Elements outside every retained host count as active.
        return true;
    }

    internal void Initialize(TabView tabs)
    {
        // Copies the item list first, because Content is changed during the loop.
        foreach (var item in tabs.TabItems.OfType<TabViewItem>().ToList())
        {
            if (item.Content is not FrameworkElement element)
                continue;
            // Clears the tab's content so the element can be parented by a retained host instead.
            item.Content = null;
            Views.Add(item, element);
        }
    }

    internal bool Show(TabView tabs, Grid host)
    {
        if (tabs.SelectedItem is not TabViewItem item
            || !Views.TryGetValue(item, out var view))
            return false;

        // Reselecting the visible tab does nothing and returns false.
        if (_hosts.TryGetValue(view, out var retained) && ReferenceEquals(retained, _visible))
            return false;

        // Hide the previous surface but keep it for when its tab is selected
        // again.
        var previous = _visible;
        if (previous is not null)
        {
            previous.SetActive(false);
            host.Children.Remove(previous);
        }

        // A host is built once per view on first display and reused afterwards.
        if (!_hosts.TryGetValue(view, out retained))
        {
            retained = new RetainedViewHost(this, tabs, view);
            _hosts.Add(view, retained);
        }
        retained.SetActive(true);
        host.Children.Add(retained);
        _visible = retained;

        return true;
    }

    internal static void Cycle(TabView tabs, bool backwards)
    {
        var count = tabs.TabItems.Count;
        if (count <= 0)
            return;
        // Modulo wraps the ends; adding count - 1 steps back one without
        // going negative at index 0.
        tabs.SelectedIndex = (tabs.SelectedIndex + (backwards ? count - 1 : 1)) % count;
    }
}
