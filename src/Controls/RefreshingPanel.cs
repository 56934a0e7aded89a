using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>
/// Shows a thin busy bar over a view while one or more refreshes of it are running. The host
/// grid already holds the view; Wrap adds the bar on top of it.
/// </summary>
public sealed class RefreshingPanel
{
    private readonly ProgressBar _bar = new()
    {
        IsIndeterminate = true,
        VerticalAlignment = VerticalAlignment.Top,
        IsHitTestVisible = false,
        Visibility = Visibility.Collapsed
    };
    private int _running;

    private RefreshingPanel(Grid host, FrameworkElement view)
    {
        if (view.Parent is null) host.Children.Add(view);
        Grid.SetRowSpan(_bar, Math.Max(1, host.RowDefinitions.Count));
        Grid.SetColumnSpan(_bar, Math.Max(1, host.ColumnDefinitions.Count));
        host.Children.Add(_bar);
    }

    public static RefreshingPanel Wrap(Grid host, FrameworkElement view) => new(host, view);

    /// <summary>
    /// Scopes nest: the bar stays until the last open scope is disposed.
    /// </summary>
    public IDisposable BeginRefresh()
    {
        if (_running++ == 0) _bar.Visibility = Visibility.Visible;
        return new Scope(this);
    }

    private void End()
    {
        if (--_running == 0) _bar.Visibility = Visibility.Collapsed;
    }

    private sealed class Scope(RefreshingPanel owner) : IDisposable
    {
        private RefreshingPanel? _owner = owner;

        public void Dispose()
        {
            _owner?.End();
            _owner = null;
        }
    }
}
