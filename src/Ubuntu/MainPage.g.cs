using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Windows.UI.Text;

namespace HotspotObserver.Ubuntu
{
    public sealed partial class MainPage : Microsoft.UI.Xaml.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged
    {
        private UIElement BuildActivityLogDeviceItem()
        {
            var columns = new ResponsiveColumnsPanel
            {
                // Hit-testable, so a click on the card's empty space reaches the list item and selects the group.
                Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent),
                MinColumnWidth = 240.0,
                MaxColumns = 2,
                Spacing = 12.0,
            };

            var details = new StackPanel { Spacing = 2.0 };

            var header = CreateHeaderTextBlock();
            header.SetBinding(UIElement.VisibilityProperty, ItemBinding("HeaderTextVisibility", BindingMode.OneWay));
            details.Children.Add(header);

            var networkProfile = new HorizontalFlowPanel { Spacing = 4.0 };
            networkProfile.Children.Add(CreateHeaderTextBlock());
            networkProfile.Children.Add(CreateProfileLinks(
                "S74371046591f5eb1", NetworkProfileLink1_Click,
                "S84a6562e62486426", NetworkProfileLink2_Click,
                "S0c8190c0de6f67f2", NetworkProfileLink3_Click));
            networkProfile.SetBinding(UIElement.VisibilityProperty, ItemBinding("NetworkProfileLinkVisibility", BindingMode.OneWay));
            details.Children.Add(networkProfile);

            var deviceProfile = new HorizontalFlowPanel { Spacing = 4.0 };
            deviceProfile.Children.Add(CreateHeaderTextBlock());
            deviceProfile.Children.Add(CreateProfileLinks(
                "Sa3bd302eb6d8b46e", DeviceProfileLink1_Click,
                "S949fcaf59ae8847b", DeviceProfileLink2_Click,
                "Sf80102bce339a1d7", DeviceProfileLink3_Click));
            deviceProfile.SetBinding(UIElement.VisibilityProperty, ItemBinding("DeviceProfileLinkVisibility", BindingMode.OneWay));
            details.Children.Add(deviceProfile);

            var groupKey = new TextBlock
            {
                FontSize = 12.0,
                FontWeight = FontWeights.SemiBold,
                TextDecorations = TextDecorations.Underline,
                TextWrapping = TextWrapping.Wrap,
                IsTextSelectionEnabled = true,
            };
            groupKey.SetBinding(TextBlock.TextProperty, ItemBinding("GroupKeyDisplay", BindingMode.OneWay));
            groupKey.SetBinding(UIElement.VisibilityProperty, ItemBinding("GroupKeyVisibility", BindingMode.OneWay));
            details.Children.Add(groupKey);

            var category = new HorizontalFlowPanel { Spacing = 0.0 };
            var categoryLabel = new TextBlock { FontSize = 12.0, Opacity = 0.7 };
            categoryLabel.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("CategoryLabel"));
            category.Children.Add(categoryLabel);
            var onlineLabel = new TextBlock { FontSize = 12.0, Opacity = 0.7 };
            onlineLabel.SetBinding(TextBlock.TextProperty, LocalizedStringBinding("S35105b29f7069b1b"));
            category.Children.Add(onlineLabel);
            var onlineWord = new TextBlock { FontSize = 12.0, Margin = new Thickness(3.0, 0.0, 0.0, 0.0) };
            onlineWord.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("OnlineCategoryWord"));
            onlineWord.SetBinding(TextBlock.ForegroundProperty, ItemBinding("OnlineCategoryBrush", BindingMode.OneWay));
            category.Children.Add(onlineWord);
            var observedLabel = new TextBlock { FontSize = 12.0, Opacity = 0.7 };
            observedLabel.SetBinding(TextBlock.TextProperty, LocalizedStringBinding("S4f18a0bf3afc80f7"));
            category.Children.Add(observedLabel);
            var observedWord = new TextBlock { FontSize = 12.0, Margin = new Thickness(3.0, 0.0, 0.0, 0.0) };
            observedWord.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("ObservedCategoryWord"));
            observedWord.SetBinding(TextBlock.ForegroundProperty, ItemBinding("ObservedCategoryBrush", BindingMode.OneWay));
            category.Children.Add(observedWord);
            category.SetBinding(UIElement.VisibilityProperty, ItemBinding("CategoryVisibility", BindingMode.OneTime));
            details.Children.Add(category);

            var address = CreateDetailTextBlock();
            address.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("AddressDisplay"));
            address.SetBinding(UIElement.VisibilityProperty, ItemBinding("AddressVisibility", BindingMode.OneWay));
            details.Children.Add(address);

            var technicalDetailsView = new TechnicalDetailsView();
            technicalDetailsView.SetBinding(TechnicalDetailsView.DetailsProperty, ItemBinding("TechnicalDetails", BindingMode.OneWay));
            var technicalDetails = new Expander
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Content = technicalDetailsView,
            };
            technicalDetails.SetBinding(Expander.IsExpandedProperty, ItemBinding("IsTechnicalDetailsExpanded", BindingMode.TwoWay));
            technicalDetails.SetBinding(Expander.HeaderProperty, LocalizedStringBinding("S1632286310748326"));
            technicalDetails.SetBinding(UIElement.VisibilityProperty, ItemBinding("TechnicalDetailsVisibility", BindingMode.OneTime));
            details.Children.Add(technicalDetails);

            var containerStyle = new Style(typeof(ContentPresenter));
            containerStyle.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch));
            containerStyle.Setters.Add(new Setter(ContentPresenter.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
            var relatedIds = new ItemsControl
            {
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                ItemContainerStyle = containerStyle,
                ItemTemplate = PageTemplate(BuildActivityLogRelatedIdItem),
            };
            relatedIds.SetBinding(ItemsControl.ItemsSourceProperty, ItemBinding("RelatedIds", BindingMode.OneWay));
            relatedIds.SetBinding(UIElement.VisibilityProperty, ItemBinding("RelatedIdsVisibility", BindingMode.OneWay));
            relatedIds.SetBinding(ToolTipService.ToolTipProperty, LocalizedTextBinding("RelatedIdsToolTip"));
            details.Children.Add(relatedIds);

            var entryCount = CreateDetailTextBlock();
            entryCount.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("EntryCountDisplay"));
            details.Children.Add(entryCount);

            var presenceEventCount = CreateDetailTextBlock();
            presenceEventCount.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("PresenceEventCountDisplay"));
            presenceEventCount.SetBinding(UIElement.VisibilityProperty, ItemBinding("PresenceEventCountVisibility", BindingMode.OneTime));
            details.Children.Add(presenceEventCount);

            var averagePresence = CreateDetailTextBlock();
            averagePresence.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("AveragePresenceDisplay"));
            averagePresence.SetBinding(UIElement.VisibilityProperty, ItemBinding("AveragePresenceVisibility", BindingMode.OneWay));
            details.Children.Add(averagePresence);

            var lastMentioned = CreateDetailTextBlock();
            lastMentioned.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("LastMentionedDisplay"));
            details.Children.Add(lastMentioned);

            columns.Children.Add(details);

            var actions = new HorizontalFlowPanel
            {
                Spacing = 8.0,
                VerticalAlignment = VerticalAlignment.Center,
            };

            var actionContent = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8.0 };
            actionContent.Children.Add(CreateInlineIcon("\uE9D9"));
            var actionText = new TextBlock();
            actionText.SetBinding(TextBlock.TextProperty, LocalizedStringBinding("Sa656107e99c71dea"));
            actionContent.Children.Add(actionText);

            var actionButton = new Button
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Content = actionContent,
            };
            actionButton.SetBinding(FrameworkElement.TagProperty, ItemSelfBinding());
            actionButton.SetBinding(UIElement.VisibilityProperty, ItemBinding("StatisticsVisibility", BindingMode.OneTime));
            actionButton.Click += ActivityLogDeviceButton_Click;
            actionButton.SetBinding(AutomationProperties.NameProperty, LocalizedStringBinding("Sa656107e99c71dea"));
            actions.Children.Add(actionButton);

            actions.Children.Add(CreateOptionCheckBox("\uE814", "Sddca9a57e6760d26", "Important", "PreferenceVisibility", "ImportantToolTip"));
            actions.Children.Add(CreateOptionCheckBox("\uE8BB", "S7d648f5b47f34afb", "Ignored", "PreferenceVisibility", "IgnoredToolTip"));

            actions.SetBinding(UIElement.VisibilityProperty, ItemBinding("PreferenceVisibility", BindingMode.OneTime));
            columns.Children.Add(actions);

            return columns;
        }

        private TextBlock CreateHeaderTextBlock()
        {
            var text = new TextBlock
            {
                FontWeight = FontWeights.SemiBold,
                TextDecorations = TextDecorations.Underline,
                TextWrapping = TextWrapping.Wrap,
                IsTextSelectionEnabled = true,
            };
            text.SetBinding(TextBlock.TextProperty, LocalizedTextBinding("HeaderDisplay"));
            return text;
        }

        private static TextBlock CreateDetailTextBlock()
        {
            return new TextBlock
            {
                FontSize = 12.0,
                Opacity = 0.7,
                TextWrapping = TextWrapping.Wrap,
                IsTextSelectionEnabled = true,
            };
        }

        private HorizontalFlowPanel CreateProfileLinks(
            string firstToolTipKey, RoutedEventHandler firstClick,
            string secondToolTipKey, RoutedEventHandler secondClick,
            string thirdToolTipKey, RoutedEventHandler thirdClick)
        {
            var links = new HorizontalFlowPanel { Spacing = 4.0 };
            links.Children.Add(new TextBlock { Text = "[" });
            links.Children.Add(CreateInlineLink("Sd696a35bdd1883da", firstToolTipKey, firstClick));
            links.Children.Add(new TextBlock { Text = "|" });
            links.Children.Add(CreateInlineLink("S21e49eb2b299c9f7", secondToolTipKey, secondClick));
            links.Children.Add(new TextBlock { Text = "|" });
            links.Children.Add(CreateInlineLink("S8ce46267c8c80672", thirdToolTipKey, thirdClick));
            links.Children.Add(new TextBlock { Text = "]" });
            return links;
        }

        private HyperlinkButton CreateInlineLink(string contentKey, string toolTipKey, RoutedEventHandler click)
        {
            var link = new HyperlinkButton();
            link.SetBinding(ContentControl.ContentProperty, LocalizedStringBinding(contentKey));
            link.SetBinding(FrameworkElement.TagProperty, ItemSelfBinding());
            link.Style = (Style)FindPageResource("InlineHyperlinkButtonStyle");
            link.SetBinding(ToolTipService.ToolTipProperty, LocalizedStringBinding(toolTipKey));
            link.Click += click;
            return link;
        }

        private FontIcon CreateInlineIcon(string glyph)
        {
            return new FontIcon
            {
                Glyph = glyph,
                Style = (Style)FindPageResource("InlineIconStyle"),
            };
        }

        private CheckBox CreateOptionCheckBox(string glyph, string labelKey, string checkedPath, string visibilityPath, string toolTipPath)
        {
            var content = new Grid { ColumnSpacing = 8.0 };
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Auto) });
            content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
            content.Children.Add(CreateInlineIcon(glyph));
            var label = new TextBlock();
            Grid.SetColumn(label, 1);
            label.SetBinding(TextBlock.TextProperty, LocalizedStringBinding(labelKey));
            content.Children.Add(label);

            var checkBox = new CheckBox
            {
                VerticalAlignment = VerticalAlignment.Center,
                IsThreeState = false,
                Content = content,
            };
            checkBox.Style = (Style)FindPageResource("BinaryOptionCheckBoxStyle");
            checkBox.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, ItemBinding(checkedPath, BindingMode.TwoWay));
            checkBox.SetBinding(UIElement.VisibilityProperty, ItemBinding(visibilityPath, BindingMode.OneTime));
            checkBox.SetBinding(ToolTipService.ToolTipProperty, LocalizedTextBinding(toolTipPath));
            return checkBox;
        }

        private static Binding ItemBinding(string path, BindingMode mode)
        {
            return new Binding { Path = new PropertyPath(path), Mode = mode };
        }

        private static Binding ItemSelfBinding()
        {
            return new Binding { Mode = BindingMode.OneTime };
        }

        private object FindPageResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            return Application.Current.Resources.TryGetValue(key, out value) ? value : null;
        }
    }
}
