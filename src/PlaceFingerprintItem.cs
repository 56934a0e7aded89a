using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
namespace HotspotObserver;
/// <summary>
/// One evidence row in the expanded detail for a recognized place: a stable evidence key,
/// the fingerprint's display name, a short readable description, whether it is included,
/// whether it is enabled, and the learned bound with its visibility. Observable with
/// per-property notifications: Apply copies refreshed incoming values into the existing
/// instance instead of replacing it.
/// </summary>
[Microsoft.UI.Xaml.Data.Bindable]
public sealed class PlaceFingerprintItem : ObservableObject
{
    private string _name;
    private string _identity;
    private string _evidence;
    private string _accessibleName;
    private string _boundName;
    private bool _included;
    private bool _enabled;
    private double _bound;
    private Visibility _boundVisibility;
    public PlaceFingerprintItem(string key)
    {
        // Key is get-only and Apply never copies it, so an item keeps the key it was created with
        // while its other values are refreshed in place.
        Key = key;
        _name = "";
        _identity = "";
        _evidence = "";
        _accessibleName = "";
        _boundName = "";
        // Starts collapsed, so the learned bound stays hidden until a caller sets a visible value.
        _boundVisibility = global::Microsoft.UI.Xaml.Visibility.Collapsed;
    }
    public string Key { get; }
    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }
    public string Identity
    {
        get => _identity;
        set => SetProperty(ref _identity, value);
    }
    public string Evidence
    {
        get => _evidence;
        set => SetProperty(ref _evidence, value);
    }
    public string AccessibleName
    {
        get => _accessibleName;
        set => SetProperty(ref _accessibleName, value);
    }
    public string BoundName
    {
        get => _boundName;
        set => SetProperty(ref _boundName, value);
    }
    public bool Included
    {
        get => _included;
        set => SetProperty(ref _included, value);
    }
    public bool Enabled
    {
        get => _enabled;
        set => SetProperty(ref _enabled, value);
    }
    public double Bound
    {
        get => _bound;
        set => SetProperty(ref _bound, value);
    }
    public Visibility BoundVisibility
    {
        get => _boundVisibility;
        set => SetProperty(ref _boundVisibility, value);
    }
    /// <summary>
    /// Copies every settable property except Key from incoming. Because SetProperty is used, only
    /// values that changed raise a notification, which lets bound rows update without being
    /// rebuilt. Each assignment notifies on its own, so the interface can briefly see a mix of old
    /// and new values.
    /// </summary>
    internal void Apply(PlaceFingerprintItem incoming)
    {
        Name = incoming.Name;
        Identity = incoming.Identity;
        Evidence = incoming.Evidence;
        AccessibleName = incoming.AccessibleName;
        BoundName = incoming.BoundName;
        Included = incoming.Included;
        Enabled = incoming.Enabled;
        Bound = incoming.Bound;
        BoundVisibility = incoming.BoundVisibility;
    }
}
