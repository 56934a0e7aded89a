/*
 * Wires the speed-test view's header, captions, scroll area and control buttons to shared
 * application resources. LocalizedBinding builds one-way bindings against the "LocalizedStrings"
 * resource, and the small setup helpers apply those bindings, together with theme styles and
 * brushes, to the elements they are given. The instance helpers also store each button or text
 * block in a field and attach its click handler, so the rest of the view can reach those controls
 * later.
 */
using HotspotObserver.Chrome;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;
using HotspotObserver.Platform;

namespace HotspotObserver
{
    public sealed partial class SpeedtestView : UserControl
    {
        /// <summary>
        /// Application-level resource key of the object that all localized bindings read from.
        /// </summary>
        private const string LocalizedStringsKey = "LocalizedStrings";

        public SpeedtestView()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Looks up the key in the application's resource dictionary rather than the control's own
        /// resources, so only app-wide resources are found.
        /// </summary>
        private static object FindResource(string key)
        {
            return Application.Current.Resources[key];
        }

        /// <summary>
        /// Each key is written in square brackets, which binding paths treat as an indexer. The
        /// binding therefore reads source[key], and OneWay lets later change notifications from the
        /// source refresh the bound text.
        /// </summary>
        private static Binding LocalizedBinding(string key)
        {
            return new Binding
            {
                Path = new PropertyPath(key),
                Source = FindResource(LocalizedStringsKey),
                Mode = BindingMode.OneWay
            };
        }

        private static void SetLocalizedText(TextBlock textBlock, string key)
        {
            textBlock.SetBinding(TextBlock.TextProperty, LocalizedBinding(key));
        }

        /// <summary>
        /// The tooltip and the automation name come from separate keys, so the text a screen reader
        /// announces can differ from the visible tooltip.
        /// </summary>
        private static void SetLocalizedButtonTexts(Button button, string toolTipKey, string automationNameKey)
        {
            button.SetBinding(ToolTipService.ToolTipProperty, LocalizedBinding(toolTipKey));
            button.SetBinding(AutomationProperties.NameProperty, LocalizedBinding(automationNameKey));
        }

        private static void SetupSummaryCaption(TextBlock textBlock)
        {
            SetLocalizedText(textBlock, "[Sf785c3ce1d580c8f]");
        }

        private static void SetupSummaryDetail(TextBlock textBlock)
        {
            SetLocalizedText(textBlock, "[Sda82dea097701e06]");
        }

        private static void SetupResultCaption(TextBlock textBlock)
        {
            SetLocalizedText(textBlock, "[S91fbe4c855fbe075]");
        }

        private static void SetupColumnsCaption(TextBlock textBlock)
        {
            SetLocalizedText(textBlock, "[Sbfb05279e5e64b18]");
        }

        private static void SetupColumnsDetail(TextBlock textBlock)
        {
            SetLocalizedText(textBlock, "[S83a4570fd0cb4273]");
        }

        private static void SetupColumnsFooter(TextBlock textBlock)
        {
            SetLocalizedText(textBlock, "[S76cc6115b400c8e4]");
        }

        private static void SetupNotesCaption(TextBlock textBlock)
        {
            SetLocalizedText(textBlock, "[Sea8c5170b885abab]");
        }

        private static void SetupPageFooter(TextBlock textBlock)
        {
            SetLocalizedText(textBlock, "[S472d8f87d1c77244]");
        }

        /// <summary>
        /// Grid column indices start at zero, so 1 is the second column. The setting only has an
        /// effect when the element sits inside a Grid.
        /// </summary>
        private static void PlaceInSecondColumn(UIElement element)
        {
            Grid.SetColumn(element, 1);
        }

        private static void SetupScrollViewer(ScrollViewer scrollViewer)
        {
            // With horizontal scrolling disabled, the content is limited to the viewport width and
            // wraps instead of scrolling sideways.
            ScrollViewer.SetHorizontalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Disabled);
            // Auto shows the vertical bar only when the content is taller than the viewport.
            ScrollViewer.SetVerticalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Auto);
            scrollViewer.SetBinding(AutomationProperties.NameProperty, LocalizedBinding("[S546d0161625ca0a9]"));
        }

        private static void SetupHeaderIcon(FontIcon icon)
        {
            icon.Style = (Style)FindResource("PageHeadingIconStyle");
        }

        private static void SetupHeaderIconBorder(Border border)
        {
            border.Background = (Brush)FindResource("ControlFillColorSecondaryBrush");
        }

        private static void SetupTitleText(TextBlock textBlock)
        {
            PlaceInSecondColumn(textBlock);
            // The cast fails if the resource under this key is not a Style.
            textBlock.Style = (Style)FindResource("PageTitleTextStyle");
            SetLocalizedText(textBlock, "[S22c0c8a614c4db74]");
        }

        private void SetupHalfDuplexButton(Button button)
        {
            HalfDuplexButton = button;
            // Each call adds one more handler, so calling this method twice on the same button
            // would run HalfDuplexButton_Click twice per click.
            button.Click += HalfDuplexButton_Click;
            SetLocalizedButtonTexts(button, "[Sc8f2c6718baaed0c]", "[S7e13126851332830]");
        }

        private void SetupFullDuplexButton(Button button)
        {
            FullDuplexButton = button;
            button.Click += FullDuplexButton_Click;
            SetLocalizedButtonTexts(button, "[S6a1b4f6a624dd56f]", "[S8fdcf1ce77e9bcdf]");
        }

        private void SetupStopButton(Button button)
        {
            StopButton = button;
            button.Click += StopButton_Click;
            SetLocalizedButtonTexts(button, "[S27890ad79628ee53]", "[S54c6af3630eadde4]");
        }

        private void SetupPhaseText(TextBlock textBlock)
        {
            PhaseText = textBlock;
            SetLocalizedText(textBlock, "[S5fa7aac5375c5815]");
        }

        private void SetupStatusText(TextBlock textBlock)
        {
            StatusText = textBlock;
            PlaceInSecondColumn(textBlock);
            SetLocalizedText(textBlock, "[Sfae7e96bc9475ba5]");
            // Polite makes screen readers announce changes to the status text once they finish
            // speaking, without interrupting them.
            AutomationProperties.SetLiveSetting(textBlock, AutomationLiveSetting.Polite);
        }
    }
}
