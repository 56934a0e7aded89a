using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

/// <summary>Puts display text into controls so that it follows later language changes.</summary>
internal static class LocalizationUi
{
    private static readonly ConditionalWeakTable<TextBlock, string> Sources = new();

    static LocalizationUi() => Localization.Changed += () =>
    {
        foreach (var (text, source) in Sources) text.Text = Localization.Display(source);
    };

    /// <summary>Shows the source text in the current language and again after each language change.</summary>
    internal static void SetText(TextBlock text, string source)
    {
        Sources.AddOrUpdate(text, source);
        text.Text = Localization.Display(source);
    }

    /// <summary>The dialog with its title and button texts in the current language and its layout direction.</summary>
    internal static ContentDialog Localize(ContentDialog dialog)
    {
        if (dialog.Title is string title) dialog.Title = Localization.Display(title);
        dialog.PrimaryButtonText = Localization.Display(dialog.PrimaryButtonText ?? "");
        dialog.SecondaryButtonText = Localization.Display(dialog.SecondaryButtonText ?? "");
        dialog.CloseButtonText = Localization.Display(dialog.CloseButtonText ?? "");
        dialog.FlowDirection = Localization.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        return dialog;
    }
}
