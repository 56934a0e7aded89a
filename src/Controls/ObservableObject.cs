using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace HotspotObserver;

/// <summary>
/// Base of the bindable row and item types: raises PropertyChanged for the changed property and
/// for any dependent properties the setter names.
/// </summary>
public abstract class ObservableObject : INotifyPropertyChanged
{
    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged([CallerMemberName] string? propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    protected bool SetProperty<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected bool SetProperty<T>(ref T field, T value, params string[] propertyNames)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        foreach (var name in propertyNames) OnPropertyChanged(name);
        return true;
    }

    /// <summary>
    /// A field-by-field copy with no PropertyChanged subscribers, so changes to the live item
    /// don't reach whoever holds the snapshot and the other way round.
    /// </summary>
    internal virtual ObservableObject DetachedSnapshot()
    {
        var copy = (ObservableObject)MemberwiseClone();
        copy.PropertyChanged = null;
        return copy;
    }
}
