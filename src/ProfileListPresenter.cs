/*
 * Keeps a ListView of profile rows in step with new record lists, and remembers each device kind's
 * selection. ApplyAsync prepares records off the UI thread and reuses cached row objects by
 * identity, so changed rows are updated in place. It then drops cached rows of the applied kind
 * whose records are gone and reconciles the bound collection in time-sliced steps.
 * SelectionChanged remembers a key per kind, and RestoreSelectionAsync brings it back. Attach must
 * run before either, since both dereference the list and details view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

internal sealed class ProfileListPresenter
{
    private ObservableCollection<ProfileItem> _items;
    private ListView _list;
    private ProfileDetailsView _details;
    /// <summary>
    /// Row cache by stable identity, which keeps the same ProfileItem instances across refreshes,
    /// including rows the current search hides.
    /// </summary>
    private readonly Dictionary<string, ProfileItem> _rows = new(StringComparer.Ordinal);
    private readonly Dictionary<WirelessDeviceKind, string> _selectionKeys = [];
    private readonly Dictionary<WirelessDeviceKind, string> _linkKeys = [];
    /// <summary>
    /// True only inside ApplyAsync, so a selection briefly cleared during reconciling does not
    /// blank the details view.
    /// </summary>
    private bool _reconciling;

    // The page creates the presenter with its fields and attaches the list and details view
    // once its builder has made them.
    internal void Attach(
        ObservableCollection<ProfileItem> items,
        ListView list,
        ProfileDetailsView details)
    {
        _items = items;
        _list = list;
        _details = details;
    }

    /// <summary>
    /// Set only while an existing row is overwritten with incoming values.
    /// </summary>
    internal bool IsApplying { get; private set; }

    internal void SelectionChanged()
    {
        if (_list.SelectedItem is ProfileItem profile)
        {
            _selectionKeys[profile.Kind] = profile.Key;
            _details.SelectedItem = profile;
        }
        else if (!_reconciling)
        {
            _details.SelectedItem = null;
        }
    }

    internal async Task RestoreSelectionAsync(
        WirelessDeviceKind kind,
        string? key = null,
        CancellationToken token = default)
    {
        // An explicit key (a link) wins and is kept apart until a refresh lists its row, or one
        // finishes without it, so a refresh that replaces the link's own (latest wins) still selects
        // it and the fallback below does not overwrite it; otherwise the last key remembered for
        // this kind is used.
        if (!string.IsNullOrEmpty(key)) _linkKeys[kind] = key;
        else if (!_linkKeys.Remove(kind, out key)) key = _selectionKeys.GetValueOrDefault(kind);
        var restored = !string.IsNullOrEmpty(key) ? ProfilePresentation.Find(_items, kind, key) : null;
        if (restored is not null) _linkKeys.Remove(kind);
        else
        {
            var current = _list.SelectedItem as ProfileItem;
            // Falls back to the still-listed current selection, else the first item, or null when
            // the list is empty.
            restored = current is not null && _items.Contains(current) ? current : _items.FirstOrDefault();
        }

        // Assigns only on change, and SelectionChanged is then called directly because an
        // unchanged selection raises no event.
        if (!ReferenceEquals(_list.SelectedItem, restored)) _list.SelectedItem = restored;
        SelectionChanged();
        await _details.Ready.WaitAsync(token);
    }

    internal async Task ApplyAsync(
        IReadOnlyList<ProfileRecord> records,
        WirelessDeviceKind kind,
        string? search,
        Func<Task> yield,
        Func<Task> yieldLayout,
        Func<IDisposable> beginRefresh,
        Action<ProfileItem> register,
        Action<ProfileItem> unregister,
        CancellationToken token)
    {
        var prepared = await Task.Run(() =>
        {
            var next = ProfilePresentation.Prepare(records, search, token);
            // Identities come from all records, not the search-filtered rows, so rows hidden by a
            // search survive the stale sweep below.
            var identities = records.Select(profile => DesktopProfileProjection.Identity(profile.Kind, profile.Key))
                .ToHashSet(StringComparer.Ordinal);
            return (next, identities);
        }, token);

        var next = new List<ProfileItem>(prepared.next.Count);
        var budget = Stopwatch.StartNew();
        IDisposable? refresh = null;
        _reconciling = true;
        try
        {
            foreach (var incoming in prepared.next)
            {
                token.ThrowIfCancellationRequested();
                var stableKey = ProfilePresentation.Identity(incoming);
                if (!_rows.TryGetValue(stableKey, out var row))
                {
                    row = incoming;
                    _rows.Add(stableKey, row);
                }
                else if (!incoming.HasSameValues(row))
                {
                    // The refresh scope is opened lazily, at most once per apply, and disposed in
                    // the finally block.
                    refresh ??= beginRefresh();
                    IsApplying = true;
                    try { ProfilePresentation.Apply(incoming, row); }
                    finally { IsApplying = false; }
                }

                next.Add(row);
                // Yields to the UI once about 2 ms of work has piled up; for example, a row
                // finishing at 2.3 ms yields and restarts the clock.
                if (budget.ElapsedMilliseconds >= 2)
                {
                    await yield().WaitAsync(token);
                    budget.Restart();
                }
            }

            // Only rows of the applied kind are pruned. ToArray snapshots the keys because
            // removing during enumeration would throw.
            foreach (var stale in _rows.Where(pair => pair.Value.Kind == kind
                                                        && !prepared.identities.Contains(pair.Key)).Select(pair => pair.Key).ToArray())
            {
                _rows.Remove(stale);
            }

            // The count check short-circuits the element-by-element comparison.
            if (_items.Count != next.Count || !_items.SequenceEqual(next))
            {
                refresh ??= beginRefresh();
                await UiCollectionReconciler.ReconcileAsync(
                    _items,
                    next,
                    ProfilePresentation.Identity,
                    StringComparer.Ordinal,
                    static (_, _) => Task.CompletedTask,
                    yield,
                    token,
                    register: register,
                    unregister: unregister,
                    yieldLayout: yieldLayout);
            }
        }
        finally
        {
            _reconciling = false;
            // Runs even on cancellation or failure, so the details view matches whatever selection
            // the reconcile left.
            SelectionChanged();
            refresh?.Dispose();
        }
    }
}
