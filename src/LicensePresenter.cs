/*
 * Shows license text given as RTF in a dialog and reports acceptance only when the primary button
 * is pressed with the acceptance box checked. Off Linux, the translated RTF is loaded into a
 * read-only rich edit box. On Linux, the RTF tokens are walked by hand into a selectable text
 * block, mapping paragraph, font and size commands to line breaks, weights and sizes. Both paths
 * pass the element to DesktopDialogs.License and wrap the result in a disposable LicenseDialog.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;

namespace HotspotObserver;

internal static class LicensePresenter
{
    internal static async Task<bool> AcceptAsync(XamlRoot root, string rtf)
    {
        // The view is disposed once the dialog has closed and the checkbox state has been read.
        using var license = Create(root, rtf);
        return await license.Dialog.ShowAsync() == ContentDialogResult.Primary &&
               license.Acceptance.IsChecked == true;
    }

    internal static LicenseDialog Create(XamlRoot root, string rtf)
    {
        if (!OperatingSystem.IsLinux())
        {
            RichEditBox document = new()
            {
                IsSpellCheckEnabled = false,
                TextWrapping = TextWrapping.Wrap,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Language = Localization.Language,
                FlowDirection = Localization.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
            };
            ScrollViewer.SetHorizontalScrollMode(document, ScrollMode.Disabled);
            ScrollViewer.SetHorizontalScrollBarVisibility(document, ScrollBarVisibility.Disabled);
            ScrollViewer.SetVerticalScrollBarVisibility(document, ScrollBarVisibility.Auto);
            document.Document.SetText(TextSetOptions.FormatRtf, LicenseAgreementLocalization.Translate(
                rtf,
                Localization.Text,
                Localization.IsRightToLeft));
            // Puts the caret at the start before the box is locked against edits.
            document.Document.Selection.SetRange(0, 0);
            document.IsReadOnly = true;
            return new LicenseDialog(DesktopDialogs.License(root, document), document);
        }

        TextBlock text = new()
        {
            IsTextSelectionEnabled = true,
            TextWrapping = TextWrapping.Wrap,
            FlowDirection = Localization.IsRightToLeft ? FlowDirection.RightToLeft : FlowDirection.LeftToRight
        };
        bool bold = false;
        // RTF sizes are in half-points, and times two thirds they become pixels, so the RTF
        // default of 20 gives about 13.3 and \fs24 gives 16.
        double fontSize = 20d * 2d / 3d;
        foreach (System.Text.RegularExpressions.Match match in LicenseAgreementLocalization.Tokens(rtf))
        {
            // Control words may carry a trailing delimiter space, which is dropped before
            // comparing.
            var command = match.Value.TrimEnd();
            if (command == "\\par")
            {
                text.Inlines.Add(new LineBreak());
            }
            else if (command == "\\f1")
            {
                bold = true;
            }
            else if (command == "\\f0")
            {
                bold = false;
            }
            else if (command.StartsWith("\\fs", StringComparison.Ordinal) &&
                     int.TryParse(command[3..], out var paperSize))
            {
                fontSize = paperSize * 2d / 3d;
            }
            else if (match.Groups["text"].Success)
            {
                var source = LicenseAgreementLocalization.Source(match.Value);
                // Leading and trailing whitespace are counted so they can wrap the translated
                // text; "  Hi " gives start 2 and end 1.
                var start = match.Value.Length - match.Value.TrimStart().Length;
                var end = match.Value.Length - match.Value.TrimEnd().Length;
                text.Inlines.Add(new Run
                {
                    Text = match.Value[..start] + Localization.Text(source) + (end > 0 ? match.Value[^end..] : ""),
                    // GTK sets one font for rich text. Preserve the meaningful paper weights and sizes.
                    FontWeight = bold ? FontWeights.SemiBold : FontWeights.Normal,
                    FontSize = fontSize
                });
            }
        }

        ScrollViewer viewer = new()
        {
            Content = text,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto
        };
        return new LicenseDialog(DesktopDialogs.License(root, viewer), viewer);
    }

    /// <summary>
    /// Exposes the dialog, its acceptance checkbox and the displayed element, and forwards disposal
    /// to the view.
    /// </summary>
    internal sealed class LicenseDialog(DesktopDialogs.LicenseView view, FrameworkElement document) : IDisposable
    {
        public ContentDialog Dialog => view.Dialog;
        public CheckBox Acceptance => view.Acceptance;
        public FrameworkElement Document => document;
        public void Dispose() => view.Dispose();
    }
}
