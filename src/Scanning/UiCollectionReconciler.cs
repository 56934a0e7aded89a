using System.Collections.ObjectModel;

namespace HotspotObserver;

/// <summary>
/// Brings a bound collection in line with a new list by moving, inserting and removing items
/// instead of replacing the collection, so kept rows keep their state (selection, expanded
/// details) and bound lists keep their containers. Keyed overloads keep the existing object of a
/// key and pass the incoming one to update; new keys insert the incoming object.
/// </summary>
internal static class UiCollectionReconciler
{
    /// <summary>Items that match (match(incoming, existing)) are kept; others are inserted or removed.</summary>
    internal static void Reconcile<T>(ObservableCollection<T> target, IReadOnlyList<T> source, Func<T, T, bool> match)
    {
        for (var i = 0; i < source.Count; i++)
        {
            var index = IndexOf(target, i, existing => match(source[i], existing));
            if (index < 0) target.Insert(i, source[i]);
            else if (index != i) target.Move(index, i);
        }
        while (target.Count > source.Count) target.RemoveAt(target.Count - 1);
    }

    internal static void Reconcile<T>(ObservableCollection<T> target, IReadOnlyList<T> source, Func<T, string> key,
        IEqualityComparer<string> comparer, Action<T, T> update, Action<T>? added = null, Action<T>? removed = null)
    {
        var wanted = source.Select(key).ToHashSet(comparer);
        for (var i = target.Count - 1; i >= 0; i--)
        {
            if (wanted.Contains(key(target[i]))) continue;
            var item = target[i];
            target.RemoveAt(i);
            removed?.Invoke(item);
        }
        for (var i = 0; i < source.Count; i++) Place(target, source[i], i, key, comparer, update, added);
    }

    internal static async Task ReconcileAsync<T>(ObservableCollection<T> target, IReadOnlyList<T> source, Func<T, string> key,
        IEqualityComparer<string> comparer, Func<T, T, Task> update, Func<Task> yield, CancellationToken token,
        Action<T>? register = null, Action<T>? unregister = null, Func<Task>? yieldLayout = null)
    {
        var wanted = source.Select(key).ToHashSet(comparer);
        for (var i = target.Count - 1; i >= 0; i--)
        {
            if (wanted.Contains(key(target[i]))) continue;
            var item = target[i];
            target.RemoveAt(i);
            unregister?.Invoke(item);
        }
        var budget = System.Diagnostics.Stopwatch.StartNew();
        for (var i = 0; i < source.Count; i++)
        {
            token.ThrowIfCancellationRequested();
            var index = IndexOf(target, i, existing => comparer.Equals(key(existing), key(source[i])));
            if (index < 0)
            {
                target.Insert(i, source[i]);
                register?.Invoke(source[i]);
            }
            else
            {
                if (index != i) target.Move(index, i);
                if (!ReferenceEquals(target[i], source[i])) await update(source[i], target[i]);
            }
            // Long lists are reconciled in slices so input and rendering keep running.
            if (budget.ElapsedMilliseconds >= 4)
            {
                await yield();
                budget.Restart();
            }
        }
        if (yieldLayout is not null) await yieldLayout();
    }

    private static void Place<T>(ObservableCollection<T> target, T incoming, int i, Func<T, string> key,
        IEqualityComparer<string> comparer, Action<T, T> update, Action<T>? added)
    {
        var index = IndexOf(target, i, existing => comparer.Equals(key(existing), key(incoming)));
        if (index < 0)
        {
            target.Insert(i, incoming);
            added?.Invoke(incoming);
            return;
        }
        if (index != i) target.Move(index, i);
        if (!ReferenceEquals(target[i], incoming)) update(incoming, target[i]);
    }

    private static int IndexOf<T>(ObservableCollection<T> target, int start, Func<T, bool> match)
    {
        for (var i = start; i < target.Count; i++) if (match(target[i])) return i;
        return -1;
    }
}
