/*
 * Lets the user ignore a network or device, optionally clearing its history, or delete a stored
 * profile after confirming. Each handler shows a dialog first. It then takes a busy lease, updates
 * the workspace, saves it and refreshes the view.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using HotspotObserver.Linux;
using DesktopDialogs = HotspotObserver.DesktopDialogs;
using DesktopIgnoreDialogView = HotspotObserver.DesktopDialogs.IgnoreMethodView;

namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage : Page, System.ComponentModel.INotifyPropertyChanged
{
    private async System.Threading.Tasks.Task OnMethodClickAsync(object sender)
    {
        var identity = ItemIdentity(sender);
        if (identity is null) return;
        var byName = false;
        DesktopIgnoreDialogView? ignoreView = null;
        ContentDialog dialog;
        // Only Wi-Fi networks get the dialog with name, device and both options; for other kinds
        // ignoreView stays null, so byName stays false.
        if (identity.Value.Kind == WirelessDeviceKind.WiFiNetwork) { ignoreView = DesktopDialogs.IgnoreMethod(XamlRoot); dialog = ignoreView.Dialog; }
        else dialog = DesktopDialogs.IgnoreSelection(XamlRoot, "device");
        var result = await dialog.ShowAsync();
        // Primary and Secondary both ignore; only Primary also removes history below.
        if (result is not (ContentDialogResult.Primary or ContentDialogResult.Secondary)) return;
        byName = ignoreView?.Network.IsChecked == true || ignoreView?.Both.IsChecked == true;
        using var lease = _busy.Begin();
        // For example, checking Network alone gives byName true and byDevice false, Both sets
        // both, and no dialog options give device only.
        var byDevice = !byName || ignoreView?.Both.IsChecked == true;
        if (byName)
        {
            var pref = _workspace.NetworkPreference(identity.Value.Name);
            // The stored key is the name with its display prefix stripped, and any existing
            // annotation and importance are kept, defaulting to empty and false.
            _workspace.SetStoredProfile(WirelessDeviceKind.WiFiNetwork, WirelessDeviceIdentity.StripNetworkDisplayNamePrefix(identity.Value.Name), identity.Value.Name, pref?.Annotation ?? "", pref?.Important ?? false, true);
        }
        if (byDevice)
        {
            // A device entry is written only when a profile already exists for the address.
            if (_workspace.DeviceProfile(identity.Value.Address) is { } device)
                _workspace.SetStoredProfile(WirelessDeviceKind.Bluetooth, identity.Value.Address, device.Name, device.Annotation, device.Important, true);
        }
        if (result == ContentDialogResult.Primary)
        {
            // Removes entries of the same kind that match by name, by address, or either when both
            // are selected.
            _workspace.RemoveHistory(_workspace.History.Snapshot().Where(e => e.Kind == identity.Value.Kind && (byName && e.HotspotName == identity.Value.Name || byDevice && e.HotspotAddress == identity.Value.Address)).ToHashSet());
        }
        _workspace.Changed();
        await _workspace.SaveAsync();
        await RefreshViewAsync();
    }

    private async System.Threading.Tasks.Task OnMethodDeleteClickAsync(object sender)
    {
        // Proceeds only when the sender has an identity and a ProfileItem data context.
        if (ItemIdentity(sender) is null || !(sender is FrameworkElement { DataContext: ProfileItem item })) return;
        var result = await DesktopDialogs.DeleteProfile(XamlRoot, item, item.Kind == WirelessDeviceKind.WiFiNetwork ? "networks.json" : "devices.json").ShowAsync();
        if (result != ContentDialogResult.Primary) return;
        using var lease = _busy.Begin();
        _workspace.RemoveStoredProfile(item.Kind, item.Key);
        await _workspace.SaveAsync();
        await RefreshViewAsync();
    }
}
