using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>The app's content dialogs. Each returns an unopened dialog bound to the given XamlRoot.</summary>
internal static class DesktopDialogs
{
    /// <summary>The licence dialog: the primary button is enabled only while the acceptance box is checked.</summary>
    internal sealed class LicenseView : IDisposable
    {
        internal LicenseView(ContentDialog dialog, CheckBox acceptance)
        {
            Dialog = dialog;
            Acceptance = acceptance;
            Acceptance.Checked += Toggle;
            Acceptance.Unchecked += Toggle;
        }

        public ContentDialog Dialog { get; }
        public CheckBox Acceptance { get; }
        private void Toggle(object sender, RoutedEventArgs e) => Dialog.IsPrimaryButtonEnabled = Acceptance.IsChecked == true;

        public void Dispose()
        {
            Acceptance.Checked -= Toggle;
            Acceptance.Unchecked -= Toggle;
        }
    }

    /// <summary>How a network is ignored: by its name, by this access point, or both.</summary>
    internal sealed class IgnoreMethodView(ContentDialog dialog, RadioButton network, RadioButton both)
    {
        public ContentDialog Dialog { get; } = dialog;
        public RadioButton Network { get; } = network;
        public RadioButton Both { get; } = both;
    }

    internal static LicenseView License(XamlRoot root, FrameworkElement document)
    {
        var acceptance = new CheckBox { Content = Localization.Text("I accept the license agreement"), Margin = new(0, 12, 0, 0) };
        document.MaxHeight = Math.Max(200, root.Size.Height - 320);
        var content = new StackPanel();
        content.Children.Add(document);
        content.Children.Add(acceptance);
        return new LicenseView(new ContentDialog
        {
            XamlRoot = root,
            Title = Localization.Text("License agreement"),
            Content = content,
            PrimaryButtonText = Localization.Text("Accept"),
            CloseButtonText = Localization.Text("Decline"),
            DefaultButton = ContentDialogButton.Primary,
            IsPrimaryButtonEnabled = false,
            FlowDirection = Localization.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
        }, acceptance);
    }

    /// <summary>Primary ignores and clears the matching history, Secondary only ignores.</summary>
    internal static IgnoreMethodView IgnoreMethod(XamlRoot root)
    {
        var device = new RadioButton { Content = Localization.Text("This access point"), GroupName = "IgnoreMethod", IsChecked = true };
        var network = new RadioButton { Content = Localization.Text("Every access point with this network name"), GroupName = "IgnoreMethod" };
        var both = new RadioButton { Content = Localization.Text("Both"), GroupName = "IgnoreMethod" };
        var content = new StackPanel { Spacing = 4 };
        content.Children.Add(new TextBlock { Text = Localization.Text("Ignore by"), TextWrapping = TextWrapping.Wrap });
        content.Children.Add(device);
        content.Children.Add(network);
        content.Children.Add(both);
        return new IgnoreMethodView(Ignore(root, Localization.Text("Ignore network"), content), network, both);
    }

    internal static ContentDialog IgnoreSelection(XamlRoot root, string kind) =>
        Ignore(root, Localization.Text("Ignore " + kind), new TextBlock
        {
            Text = Localization.Text("Ignored items are left out of new observations."),
            TextWrapping = TextWrapping.Wrap
        });

    /// <summary>Asks before a saved profile is removed from the given profile file.</summary>
    internal static ContentDialog DeleteProfile(XamlRoot root, ProfileItem item, string file) => new()
    {
        XamlRoot = root,
        Title = Localization.Text("Delete profile"),
        Content = new TextBlock
        {
            Text = string.Format(System.Globalization.CultureInfo.CurrentCulture,
                Localization.Text("Delete the saved profile \"{0}\" from {1}? Its annotation and marks are lost."), item.Name, file),
            TextWrapping = TextWrapping.Wrap
        },
        PrimaryButtonText = Localization.Text("Delete"),
        CloseButtonText = Localization.Text("Cancel"),
        DefaultButton = ContentDialogButton.Close,
        FlowDirection = Localization.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
    };

    private static ContentDialog Ignore(XamlRoot root, string title, UIElement content) => new()
    {
        XamlRoot = root,
        Title = title,
        Content = content,
        PrimaryButtonText = Localization.Text("Ignore and clear history"),
        SecondaryButtonText = Localization.Text("Ignore"),
        CloseButtonText = Localization.Text("Cancel"),
        DefaultButton = ContentDialogButton.Secondary,
        FlowDirection = Localization.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
    };
}
