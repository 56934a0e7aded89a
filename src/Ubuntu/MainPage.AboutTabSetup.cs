/*
 * Static helpers that wire the About tab's text blocks and panels to their text, either by looking
 * up a fixed localized-string key in the application's "LocalizedStrings" resource or by binding a
 * named property through the "LocalizedText" converter. Each Apply method takes one element that
 * already exists and only sets bindings, grid columns or tooltips on it. The update-status helper
 * also builds a tooltip from three new text blocks.
 */
using System.ComponentModel;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using WindowsPage = Microsoft.UI.Xaml.Controls.Page;

namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage : WindowsPage, INotifyPropertyChanged
{
    /// <summary>
    /// Required by INotifyPropertyChanged; bindings that observe this object refresh when it is
    /// raised.
    /// </summary>
    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// The path "[key]" makes the binding call the indexer of the resource object with that key.
    /// One-way mode lets the text follow later change notifications from that source.
    /// </summary>
    static Binding LocalizedStringBinding(string key) => new()
    {
        Path = new PropertyPath($"[{key}]"),
        Source = Application.Current.Resources["LocalizedStrings"],
        Mode = BindingMode.OneWay
    };

    /// <summary>
    /// No Source is set, so the path resolves against the target element's DataContext, and each
    /// value passes through the shared converter before display.
    /// </summary>
    static Binding LocalizedTextBinding(string path) => new()
    {
        Path = new PropertyPath(path),
        Converter = (IValueConverter)Application.Current.Resources["LocalizedText"]
    };

    static void SetLocalizedText(TextBlock text, string key) =>
        text.SetBinding(TextBlock.TextProperty, LocalizedStringBinding(key));

    static void SetBoundText(TextBlock text, string path) =>
        text.SetBinding(TextBlock.TextProperty, LocalizedTextBinding(path));

    static void ApplySectionHeaderText(TextBlock text) =>
        SetLocalizedText(text, "Sb321db7165c21c41");

    static void ApplySectionRowText(TextBlock text)
    {
        // Places the text in the second column of its parent Grid.
        Grid.SetColumn(text, 1);
        SetLocalizedText(text, "S0e31aef5ac297ed0");
    }

    static void ApplyAboutVersionText(TextBlock text) =>
        SetBoundText(text, "AboutVersionText");

    static void ApplyAboutUpdateProgressText(TextBlock text)
    {
        SetBoundText(text, "AboutUpdateProgressText");
        // Visibility is bound without a converter, so the source property must already yield a
        // value that Visibility accepts.
        text.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("AboutUpdateProgressTextVisibility") });
    }

    static void ApplyAboutUpdateStatusPanel(StackPanel panel)
    {
        // The accessible name uses the same path as the status text in the tooltip. The polite
        // live setting lets screen readers announce changes without interrupting.
        panel.SetBinding(AutomationProperties.NameProperty, LocalizedTextBinding("AboutUpdateStatus"));
        AutomationProperties.SetLiveSetting(panel, AutomationLiveSetting.Polite);

        var checkTime = new TextBlock { FontWeight = FontWeights.SemiBold };
        SetBoundText(checkTime, "AboutUpdateCheckTime");

        var status = new TextBlock { TextWrapping = TextWrapping.WrapWholeWords };
        SetBoundText(status, "AboutUpdateStatus");

        var hint = new TextBlock { FontSize = 12 };
        SetLocalizedText(hint, "S4a9cb65db388639c");

        // A new tooltip and three new text blocks are created on each call. The 320 width cap
        // makes long status text wrap at word boundaries.
        ToolTipService.SetToolTip(panel, new ToolTip
        {
            Content = new StackPanel
            {
                MaxWidth = 320,
                Spacing = 4,
                Children = { checkTime, status, hint }
            }
        });
    }

    static void ApplyDetailsColumn(StackPanel panel) =>
        Grid.SetColumn(panel, 1);

    static void ApplyFirstInfoTitle(TextBlock text) =>
        SetLocalizedText(text, "Sabe53a52f60cf445");

    static void ApplyFirstInfoHeading(TextBlock text) =>
        SetLocalizedText(text, "Sa868030dbda0ac13");

    static void ApplyFirstInfoDescription(TextBlock text) =>
        SetLocalizedText(text, "Sdd6fc383f9c4aefc");

    static void ApplySecondInfoTitle(TextBlock text) =>
        SetLocalizedText(text, "Sfd3f41e41044c21f");

    static void ApplySecondInfoHeading(TextBlock text) =>
        SetLocalizedText(text, "S43c7041992c0d020");

    static void ApplyChannelUsageAboutText(TextBlock text) =>
        SetBoundText(text, "ChannelUsageAboutText");

    static void ApplyThirdInfoTitle(TextBlock text) =>
        SetLocalizedText(text, "Sddf3829787f08165");

    static void ApplyThirdInfoDescription(TextBlock text) =>
        SetLocalizedText(text, "S2b95827bb3ca2271");

    static void ApplyClosingText(TextBlock text) =>
        SetLocalizedText(text, "S1af59ce99c951050");
}
