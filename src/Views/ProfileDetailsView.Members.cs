using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.UI.DataBinding;

namespace HotspotObserver;

/// <summary>
/// The members the built card (ProfileDetailsView.xaml.cs) and the page use: named parts, the
/// events the page subscribes to, the shown profile and the click handlers that raise the events.
/// </summary>
public sealed partial class ProfileDetailsView
{
    private readonly NameScope __nameScope = new();
    /// <summary>
    /// RunContinuationsAsynchronously keeps code awaiting Ready from running inline inside the
    /// Loaded handler that completes it.
    /// </summary>
    private readonly TaskCompletionSource _ready = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private ProfileDetailsView_Bindings Bindings;
    private ProfileItem? _selectedItem;
    private HyperlinkButton _component_0, _component_1, _component_2, _component_3, _component_4, _component_5;
    private FontIcon _component_6, _component_7, _component_8, _component_10, _component_12;
    private CheckBox _component_9, _component_11;
    private Border _component_13;
    private HorizontalFlowPanel ProfileAddressDetails, ProfileActions;
    private Expander ProfileTechnicalDetails;
    private StackPanel ProfileIdentity;
    private TextBox ProfileAnnotationEditor;
    private Grid DetailsRoot, DetailsHost;
    private ScrollViewer DetailsScroll;
    private Border DetailsCard;

    public event RoutedEventHandler? ProfileProfileClicked;
    public event RoutedEventHandler? ProfileLogClicked;
    public event RoutedEventHandler? ReobserveProfileLinkClicked;
    public event RoutedEventHandler? ProfileAddressProfileClicked;
    public event RoutedEventHandler? ProfileAddressLogClicked;
    public event RoutedEventHandler? ReobserveProfileAddressClicked;
    public event RoutedEventHandler? ViewItemStatisticsClicked;
    public event RoutedEventHandler? DeleteProfileClicked;

    public ProfileDetailsView()
    {
        InitializeComponent();
        // TrySetResult rather than SetResult, because Loaded fires again each time the card
        // re-enters the tree and a completed task cannot be set twice.
        Loaded += (_, _) => _ready.TrySetResult();
        // Bindings is used here without a null check, so InitializeComponent must set it before
        // any theme change can arrive.
        ActualThemeChanged += (_, _) => Bindings.UpdateResources();
    }

    /// <summary>Completes once the card has been loaded into the window.</summary>
    internal Task Ready => _ready.Task;

    /// <summary>The profile the card shows; null hides the card. The card's bindings read it as DataContext.</summary>
    internal ProfileItem? SelectedItem
    {
        get => _selectedItem;
        set
        {
            _selectedItem = value;
            // Setting DataContext is what moves the card's bindings to the new profile; assigning
            // the field alone would leave them showing the previous one.
            DataContext = value;
            // Null both clears the bindings and collapses the card, so an empty card is never
            // shown.
            DetailsCard.Visibility = value is null ? Visibility.Collapsed : Visibility.Visible;
        }
    }

    /// <summary>
    /// Has the ActualThemeChanged handler shape, so it can be subscribed directly in place of the
    /// constructor's lambda.
    /// </summary>
    private void __UpdateBindingsAndResources(FrameworkElement sender, object args) => Bindings.UpdateResources();

    /// <summary>
    /// Each forwards the button's sender and args unchanged. The events stay null until the page
    /// subscribes, hence ?.Invoke.
    /// </summary>
    private void OnProfileProfileClicked(object sender, RoutedEventArgs e) => ProfileProfileClicked?.Invoke(sender, e);
    private void OnProfileLogClicked(object sender, RoutedEventArgs e) => ProfileLogClicked?.Invoke(sender, e);
    private void OnReobserveProfileLinkClicked(object sender, RoutedEventArgs e) => ReobserveProfileLinkClicked?.Invoke(sender, e);
    private void OnProfileAddressProfileClicked(object sender, RoutedEventArgs e) => ProfileAddressProfileClicked?.Invoke(sender, e);
    private void OnProfileAddressLogClicked(object sender, RoutedEventArgs e) => ProfileAddressLogClicked?.Invoke(sender, e);
    private void OnReobserveProfileAddressClicked(object sender, RoutedEventArgs e) => ReobserveProfileAddressClicked?.Invoke(sender, e);
    private void OnViewItemStatisticsClicked(object sender, RoutedEventArgs e) => ViewItemStatisticsClicked?.Invoke(sender, e);
    private void OnDeleteProfileClicked(object sender, RoutedEventArgs e) => DeleteProfileClicked?.Invoke(sender, e);

    /// <summary>
    /// The card uses no compiled bindings; what is left to refresh are its theme brushes, so the
    /// card follows light and dark theme changes.
    /// </summary>
    private sealed class ProfileDetailsView_Bindings(ProfileDetailsView owner)
    {
        internal void UpdateResources()
        {
            // Resources are read on every call, so the brushes always match the theme that is
            // active at that moment.
            var resources = Application.Current.Resources;
            // Both keys must exist in the application resources and hold brushes, or the lookup or
            // the cast fails.
            owner.DetailsCard.BorderBrush = (Brush)resources["CardStrokeColorDefaultBrush"];
            owner.DetailsCard.Background = (Brush)resources["CardBackgroundFillColorDefaultBrush"];
        }
    }

    /// <summary>Click handlers holding the view weakly, so a button's subscription does not keep it alive.</summary>
    private static class __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5
    {
        /// <summary>
        /// Each class forwards exactly one button's Click to one On...Clicked method. Renaming a
        /// handler means changing the class that calls it.
        /// </summary>
        internal sealed class __UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(ManagedWeakReference target)
        {
            /// <summary>
            /// Target is null once the view has been collected; the click is then dropped rather
            /// than reviving the view or throwing.
            /// </summary>
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as ProfileDetailsView)?.OnProfileProfileClicked(sender, e);
        }
        internal sealed class __UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as ProfileDetailsView)?.OnProfileLogClicked(sender, e);
        }
        internal sealed class __UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as ProfileDetailsView)?.OnReobserveProfileLinkClicked(sender, e);
        }
        internal sealed class __UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as ProfileDetailsView)?.OnProfileAddressProfileClicked(sender, e);
        }
        internal sealed class __UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as ProfileDetailsView)?.OnProfileAddressLogClicked(sender, e);
        }
        internal sealed class __UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as ProfileDetailsView)?.OnReobserveProfileAddressClicked(sender, e);
        }
        internal sealed class __UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ2_HorFloPanΞ0_But_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as ProfileDetailsView)?.OnViewItemStatisticsClicked(sender, e);
        }
        internal sealed class __UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ2_HorFloPanΞ3_But_Cli_Click_Handler(ManagedWeakReference target)
        {
            public void Invoke(object sender, RoutedEventArgs e) => (target.Target as ProfileDetailsView)?.OnDeleteProfileClicked(sender, e);
        }
    }
}
