using System.ComponentModel;

namespace HotspotObserver;

/// <summary>
/// Subscribes one handler to the rows a list shows and unsubscribes rows that leave it, so a
/// replaced row no longer reaches the handler. Registering the same row twice subscribes once.
/// </summary>
public sealed class PropertyChangedSubscriptionTracker<T> where T : class, INotifyPropertyChanged
{
    private readonly PropertyChangedEventHandler _handler;
    private readonly HashSet<T> _items = new(ReferenceEqualityComparer.Instance);

    public PropertyChangedSubscriptionTracker(PropertyChangedEventHandler handler) => _handler = handler;

    public void Register(T item)
    {
        if (_items.Add(item)) item.PropertyChanged += _handler;
    }

    public void Unregister(T item)
    {
        if (_items.Remove(item)) item.PropertyChanged -= _handler;
    }

    /// <summary>Makes the subscribed set exactly the given rows.</summary>
    public void Track(IEnumerable<T> items)
    {
        var next = new HashSet<T>(items, ReferenceEqualityComparer.Instance);
        foreach (var old in _items.Where(item => !next.Contains(item)).ToArray()) Unregister(old);
        foreach (var item in next) Register(item);
    }

    public void Clear() => Track([]);
}
