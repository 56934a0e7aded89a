using System;
using System.ComponentModel;
using HotspotObserver;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Data;
using Windows.ApplicationModel.DataTransfer;
using Windows.UI;
using WUXMedia = Microsoft.UI.Xaml.Media;
using WUXShapes = Microsoft.UI.Xaml.Shapes;
using WUXControls = Microsoft.UI.Xaml.Controls;
#if !WINDOWS
using SkiaSharp;
#endif

namespace HotspotObserver.Ubuntu
{
    public sealed partial class MainPage : Microsoft.UI.Xaml.Controls.Page, System.ComponentModel.INotifyPropertyChanged
    {
        private object LookupLayoutResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            var appResources = Application.Current?.Resources;
            if (appResources != null && appResources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }

        private void ApplySymbolFontFamily(FontIcon icon)
        {
            if (LookupLayoutResource("SymbolThemeFontFamily") is FontFamily family)
            {
                icon.FontFamily = family;
            }
        }

        private void SetUpNotificationOptionCheckBox(CheckBox checkBox, string settingPath)
        {
            checkBox.Style = LookupLayoutResource("BinaryOptionCheckBoxStyle") as Style;
            checkBox.SetBinding(
                Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
                new Binding { Path = new PropertyPath(settingPath), Mode = BindingMode.TwoWay });
        }

        private void SetUpSecondaryCaption(TextBlock caption, string indexedKey)
        {
            caption.SetBinding(TextBlock.TextProperty, CreateLocalizedBinding(indexedKey));
            caption.Foreground = LookupLayoutResource("TextFillColorSecondaryBrush") as Brush;
        }

        private void SetUpMemberNotificationOptions(
            CheckBox observedMemberAdded,
            TextBlock observedMemberAddedCaption,
            CheckBox onlineCategoryMemberRemoved,
            TextBlock onlineCategoryMemberRemovedCaption,
            CheckBox observedMemberRemoved,
            TextBlock observedMemberRemovedCaption)
        {
            SetUpNotificationOptionCheckBox(observedMemberAdded, "NotifyObservedReliableMemberAdded");
            SetUpSecondaryCaption(observedMemberAddedCaption, "[Se65e3603d58dc403]");
            SetUpNotificationOptionCheckBox(onlineCategoryMemberRemoved, "NotifyOnlineReliableCategoryMemberRemoved");
            SetUpSecondaryCaption(onlineCategoryMemberRemovedCaption, "[S019bc31aba132f18]");
            SetUpNotificationOptionCheckBox(observedMemberRemoved, "NotifyObservedReliableMemberRemoved");
            SetUpSecondaryCaption(observedMemberRemovedCaption, "[S368324f49e01a6e8]");
        }

        private void SetUpOptionsSections(ResponsiveColumnsPanel panel)
        {
            panel.Name = "OptionsSections";
            OptionsSections = panel;
        }

        private void SetUpInlineIcon(FontIcon icon)
        {
            icon.Style = LookupLayoutResource("InlineIconStyle") as Style;
        }

        private void SetUpOptionsActionButton(Button button, RoutedEventHandler click)
        {
            if (click != null)
            {
                button.Click += click;
            }
        }

        private void SetUpOptionsFooterCaption(TextBlock caption)
        {
            SetUpSecondaryCaption(caption, "[S40da7cc7892f52f9]");
        }

        private void SetUpOptionsTab(TabViewItem tab)
        {
            tab.Name = "OptionsTab";
            OptionsTab = tab;
            tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[Sd0db8b5e364b6989]"));
        }

        private void SetUpTabIconSource(FontIconSource iconSource)
        {
            if (LookupLayoutResource("SymbolThemeFontFamily") is FontFamily family)
            {
                iconSource.FontFamily = family;
            }
        }

        private void SetUpFeedbackPanel(FeedbackView view)
        {
            view.Name = "FeedbackPanel";
            FeedbackPanel = view;
        }

        private void SetUpFeedbackTab(TabViewItem tab)
        {
            tab.Name = "FeedbackTab";
            FeedbackTab = tab;
            tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[Saac77df347205252]"));
        }

        private void SetUpAboutRefreshRotation(RotateTransform rotation)
        {
            AboutRefreshRotation = rotation;
        }

        private void SetUpAboutUpdateGlyph(FontIcon icon)
        {
            ApplySymbolFontFamily(icon);
            icon.SetBinding(FontIcon.GlyphProperty, new Binding { Path = new PropertyPath("AboutDisplayedUpdateGlyph") });
        }

        private void SetUpAboutRefreshButton(HyperlinkButton button, RoutedEventHandler click)
        {
            button.Style = LookupLayoutResource("InlineHyperlinkButtonStyle") as Style;
            button.SetBinding(
                Microsoft.UI.Xaml.Automation.AutomationProperties.NameProperty,
                LocalizedTextBinding("AboutRefreshActionText"));
            button.SetBinding(
                Microsoft.UI.Xaml.Automation.AutomationProperties.HelpTextProperty,
                CreateLocalizedBinding("[S2929566041f06b92]"));
            if (click != null)
            {
                button.Click += click;
            }
        }

        private void SetUpInstallUpdateButton(HyperlinkButton button, RoutedEventHandler click)
        {
            button.SetBinding(ContentControl.ContentProperty, LocalizedTextBinding("InstallUpdateText"));
            button.Style = LookupLayoutResource("InlineHyperlinkButtonStyle") as Style;
            button.SetBinding(UIElement.VisibilityProperty, new Binding { Path = new PropertyPath("InstallUpdateVisibility") });
            button.SetBinding(Control.IsEnabledProperty, new Binding { Path = new PropertyPath("IsInstallUpdateEnabled") });
            button.SetBinding(ToolTipService.ToolTipProperty, LocalizedTextBinding("InstallUpdateToolTip"));
            if (click != null)
            {
                button.Click += click;
            }
        }

        private void SetUpAccentSymbolIcon(FontIcon icon)
        {
            ApplySymbolFontFamily(icon);
            icon.Foreground = LookupLayoutResource("AccentTextFillColorPrimaryBrush") as Brush;
        }

        private void SetUpAboutLinkButton(HyperlinkButton button)
        {
            button.SetBinding(ContentControl.ContentProperty, CreateLocalizedBinding("[S15bf74726c6b4017]"));
            button.Style = LookupLayoutResource("InlineHyperlinkButtonStyle") as Style;
        }
    }
}
