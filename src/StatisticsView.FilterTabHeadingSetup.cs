/*
 * Static helpers set up the localized text of the statistics view's filter and tab controls: seven
 * combo box options, an options label, an info bar message, five selector bar tabs and nine
 * headings. Each initializer takes an element the caller has already created and passes
 * BindLocalized the property to fill and a bracketed key. BindLocalized fetches the application
 * resource "LocalizedStrings" and binds the property to that key. One more helper makes a scroll
 * viewer scroll horizontally only. No state is kept between calls.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace HotspotObserver
{
    public sealed partial class StatisticsView : UserControl
    {
        /// <summary>
        /// Binds one dependency property of target to the entry named by path in the shared
        /// "LocalizedStrings" resource.
        /// </summary>
        private static void BindLocalized(FrameworkElement target, DependencyProperty property, string path)
        {
            // Stays null when there is no running Application or the resource is absent; the
            // binding is still created, just with a null Source.
            object source = null;
            if (Application.Current != null)
            {
                // The bool result is ignored, since a failed lookup already leaves source null.
                Application.Current.Resources.TryGetValue("LocalizedStrings", out source);
            }

            // A path in square brackets is an indexer path, so the key is passed to the source's
            // indexer. OneWay lets the text follow the source's change notifications but never
            // writes back into it.
            target.SetBinding(property, new Binding
            {
                Path = new PropertyPath(path),
                Source = source,
                Mode = BindingMode.OneWay
            });
        }

        /// <summary>
        /// ComboBoxItem is a ContentControl, so options bind ContentProperty rather than a Text
        /// property.
        /// </summary>
        private static void InitializeOptionItem1(ComboBoxItem item)
        {
            BindLocalized(item, ContentControl.ContentProperty, "[Scb4ec95a3f558913]");
        }

        private static void InitializeOptionItem2(ComboBoxItem item)
        {
            BindLocalized(item, ContentControl.ContentProperty, "[S62b2e1b186941c9c]");
        }

        private static void InitializeOptionItem3(ComboBoxItem item)
        {
            BindLocalized(item, ContentControl.ContentProperty, "[Sa8dfe9d8018890cf]");
        }

        private static void InitializeOptionItem4(ComboBoxItem item)
        {
            BindLocalized(item, ContentControl.ContentProperty, "[S5c37cf8f018b4ac5]");
        }

        private static void InitializeOptionItem5(ComboBoxItem item)
        {
            BindLocalized(item, ContentControl.ContentProperty, "[S0603deca4fcb660f]");
        }

        private static void InitializeOptionItem6(ComboBoxItem item)
        {
            BindLocalized(item, ContentControl.ContentProperty, "[S3b573cc5e586a6d0]");
        }

        private static void InitializeOptionItem7(ComboBoxItem item)
        {
            BindLocalized(item, ContentControl.ContentProperty, "[S9c855cef6fe054db]");
        }

        private static void InitializeOptionsLabel(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[S0e91610117029a62]");
        }

        /// <summary>
        /// Only the InfoBar's Message is localized here; its other properties are left as they are.
        /// </summary>
        private static void InitializeNoticeBar(InfoBar bar)
        {
            BindLocalized(bar, InfoBar.MessageProperty, "[S44000bfe92a83aeb]");
        }

        /// <summary>
        /// Tab captions go to SelectorBarItem.TextProperty.
        /// </summary>
        private static void InitializeTab1(SelectorBarItem item)
        {
            BindLocalized(item, SelectorBarItem.TextProperty, "[Sd4b1ea5708dd5329]");
        }

        private static void InitializeTab2(SelectorBarItem item)
        {
            BindLocalized(item, SelectorBarItem.TextProperty, "[Sd6b3e8c828d37420]");
        }

        private static void InitializeTab3(SelectorBarItem item)
        {
            BindLocalized(item, SelectorBarItem.TextProperty, "[S1e9806e4227ba3b9]");
        }

        private static void InitializeTab4(SelectorBarItem item)
        {
            BindLocalized(item, SelectorBarItem.TextProperty, "[S45989de49fb7f66d]");
        }

        private static void InitializeTab5(SelectorBarItem item)
        {
            BindLocalized(item, SelectorBarItem.TextProperty, "[S4a91712e405b587a]");
        }

        private static void InitializeHeading1(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[Sc08b1487306d7eaa]");
        }

        private static void InitializeHeading2(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[Se543b63ccdd4cba1]");
        }

        private static void InitializeHeading3(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[S72b3770bf60fe774]");
        }

        private static void InitializeHeading4(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[S280ce8988698e61d]");
        }

        private static void InitializeHeading5(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[S68aa2d1aff1d2b46]");
        }

        /// <summary>
        /// Uses the same key as InitializeHeading9, so both headings show the same string.
        /// </summary>
        private static void InitializeHeading6(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[S361756dfbd183bde]");
        }

        private static void InitializeHorizontalScroller(ScrollViewer scroller)
        {
            // Auto shows the horizontal bar only when the content is wider than the viewport.
            ScrollViewer.SetHorizontalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
            ScrollViewer.SetHorizontalScrollMode(scroller, ScrollMode.Enabled);
            // With vertical scrolling disabled, the content is sized to the viewport height
            // instead of growing past it.
            ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Disabled);
            ScrollViewer.SetVerticalScrollMode(scroller, ScrollMode.Disabled);
        }

        private static void InitializeHeading7(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[S8eff4d56968b851c]");
        }

        private static void InitializeHeading8(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[Sb439ed37f10d807a]");
        }

        /// <summary>
        /// Shares its key with InitializeHeading6.
        /// </summary>
        private static void InitializeHeading9(TextBlock text)
        {
            BindLocalized(text, TextBlock.TextProperty, "[S361756dfbd183bde]");
        }
    }
}
