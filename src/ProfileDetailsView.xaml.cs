/*
 * Builds a collapsed profile card whose text, toggles and annotation box bind to the data context.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Uno.UI.DataBinding;

namespace HotspotObserver;

public sealed partial class ProfileDetailsView : UserControl
{
    /// <summary>
    /// Click handlers receive a weak reference to this view rather than the view itself.
    /// </summary>
    private void InitializeComponent()
    {
        NameScope.SetNameScope(this, __nameScope);

        var resources = Application.Current.Resources;
        var localizedStrings = resources["LocalizedStrings"];
        var localizedText = (IValueConverter)resources["LocalizedText"];
        var weakSelf = ((IWeakReferenceProvider)this).WeakReference;

        Binding Bind(string path) => new Binding { Path = new PropertyPath(path) };

        Binding Converted(string path) => new Binding { Path = new PropertyPath(path), Converter = localizedText };

        Binding Localized(string path) => new Binding { Path = new PropertyPath(path), Source = localizedStrings, Mode = BindingMode.OneWay };

        void Register(FrameworkElement element, string name)
        {
            element.Name = name;
            __nameScope.RegisterName(name, element);
        }

        TextBlock Mark(string text, bool small)
        {
            var mark = new TextBlock { Text = text };
            if (small)
            {
                mark.FontSize = 12;
                mark.Opacity = 0.7;
            }
            return mark;
        }

        HyperlinkButton Link(string contentPath, string toolTipPath, bool small, RoutedEventHandler click)
        {
            var link = new HyperlinkButton { Style = (Style)resources["InlineHyperlinkButtonStyle"] };
            if (small)
            {
                link.FontSize = 12;
            }
            link.SetBinding(ContentControl.ContentProperty, Localized(contentPath));
            link.SetBinding(FrameworkElement.TagProperty, new Binding());
            link.SetBinding(ToolTipService.ToolTipProperty, Localized(toolTipPath));
            link.Click += click;
            return link;
        }

        FontIcon Icon(string glyph) => new FontIcon { Glyph = glyph, Style = (Style)resources["InlineIconStyle"] };

        Grid IconLabel(FontIcon icon, string labelPath)
        {
            var grid = new Grid { ColumnSpacing = 8 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var label = new TextBlock();
            Grid.SetColumn(label, 1);
            label.SetBinding(TextBlock.TextProperty, Localized(labelPath));
            grid.Children.Add(icon);
            grid.Children.Add(label);
            return grid;
        }

        CheckBox Toggle(FontIcon icon, string labelPath, string checkedPath, string toolTipPath)
        {
            var toggle = new CheckBox
            {
                IsThreeState = false,
                VerticalAlignment = VerticalAlignment.Center,
                Content = IconLabel(icon, labelPath),
                Style = (Style)resources["BinaryOptionCheckBoxStyle"],
            };
            toggle.SetBinding(ToggleButton.IsCheckedProperty, new Binding { Path = new PropertyPath(checkedPath), Mode = BindingMode.TwoWay });
            toggle.SetBinding(ToolTipService.ToolTipProperty, new Binding { Path = new PropertyPath(toolTipPath), Mode = BindingMode.OneWay, Converter = localizedText });
            return toggle;
        }

        var keyText = new TextBlock
        {
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            TextDecorations = Windows.UI.Text.TextDecorations.Underline,
            IsTextSelectionEnabled = true,
        };
        keyText.SetBinding(TextBlock.TextProperty, Bind("KeyDisplay"));

        var keyLinks = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        keyLinks.Children.Add(Mark("[", false));
        keyLinks.Children.Add(_component_0 = Link("[Sd696a35bdd1883da]", "[Sd5865fe342b0e03a]", false,
            new __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(weakSelf).Invoke));
        keyLinks.Children.Add(Mark("|", false));
        keyLinks.Children.Add(_component_1 = Link("[S21e49eb2b299c9f7]", "[S46d8fbb652903615]", false,
            new __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler(weakSelf).Invoke));
        keyLinks.Children.Add(Mark("|", false));
        keyLinks.Children.Add(_component_2 = Link("[S8ce46267c8c80672]", "[S8bde46cd654ea159]", false,
            new __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler(weakSelf).Invoke));
        keyLinks.Children.Add(Mark("]", false));

        var keyRow = new HorizontalFlowPanel { Spacing = 4 };
        keyRow.Children.Add(keyText);
        keyRow.Children.Add(keyLinks);

        var nameText = new TextBlock { FontSize = 12, Opacity = 0.7, IsTextSelectionEnabled = true };
        nameText.SetBinding(TextBlock.TextProperty, Converted("NameDisplay"));
        nameText.SetBinding(UIElement.VisibilityProperty, Bind("NameVisibility"));

        var addressText = new TextBlock
        {
            FontSize = 12,
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            TextDecorations = Windows.UI.Text.TextDecorations.Underline,
            Opacity = 0.7,
            IsTextSelectionEnabled = true,
        };
        addressText.SetBinding(TextBlock.TextProperty, Converted("AddressDisplay"));

        var addressLinks = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        addressLinks.Children.Add(Mark("[", true));
        addressLinks.Children.Add(_component_3 = Link("[Sd696a35bdd1883da]", "[Sa3bd302eb6d8b46e]", true,
            new __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(weakSelf).Invoke));
        addressLinks.Children.Add(Mark("|", true));
        addressLinks.Children.Add(_component_4 = Link("[S21e49eb2b299c9f7]", "[Se3f649c5cf453209]", true,
            new __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler(weakSelf).Invoke));
        addressLinks.Children.Add(Mark("|", true));
        addressLinks.Children.Add(_component_5 = Link("[S8ce46267c8c80672]", "[Sf80102bce339a1d7]", true,
            new __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler(weakSelf).Invoke));
        addressLinks.Children.Add(Mark("]", true));

        ProfileAddressDetails = new HorizontalFlowPanel { Spacing = 4 };
        Register(ProfileAddressDetails, "ProfileAddressDetails");
        ProfileAddressDetails.SetBinding(UIElement.VisibilityProperty, Bind("AddressVisibility"));
        ProfileAddressDetails.Children.Add(addressText);
        ProfileAddressDetails.Children.Add(addressLinks);

        var lastSeenText = new TextBlock { FontSize = 12, Opacity = 0.7, IsTextSelectionEnabled = true };
        lastSeenText.SetBinding(TextBlock.TextProperty, Converted("LastSeenDisplay"));

        var technicalDetails = new TechnicalDetailsView();
        technicalDetails.SetBinding(TechnicalDetailsView.DetailsProperty, Bind("ServicesDisplay"));

        ProfileTechnicalDetails = new Expander
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Content = technicalDetails,
        };
        Register(ProfileTechnicalDetails, "ProfileTechnicalDetails");
        ProfileTechnicalDetails.SetBinding(Expander.IsExpandedProperty, new Binding { Path = new PropertyPath("IsTechnicalDetailsExpanded"), Mode = BindingMode.TwoWay });
        ProfileTechnicalDetails.SetBinding(Expander.HeaderProperty, Localized("[S75a1bd884e6e44a7]"));
        ProfileTechnicalDetails.SetBinding(UIElement.VisibilityProperty, Bind("ServicesVisibility"));

        var importantText = new TextBlock { FontSize = 12 };
        importantText.SetBinding(TextBlock.TextProperty, Converted("ImportantDisplay"));
        importantText.SetBinding(TextBlock.ForegroundProperty, Bind("ImportantBrush"));
        importantText.SetBinding(UIElement.VisibilityProperty, Bind("ImportantVisibility"));

        var ignoredText = new TextBlock { FontSize = 12 };
        ignoredText.SetBinding(TextBlock.TextProperty, Converted("IgnoredDisplay"));
        ignoredText.SetBinding(TextBlock.ForegroundProperty, Bind("IgnoredBrush"));
        ignoredText.SetBinding(UIElement.VisibilityProperty, Bind("IgnoredVisibility"));

        var markersRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
        markersRow.Children.Add(importantText);
        markersRow.Children.Add(ignoredText);

        ProfileIdentity = new StackPanel { Spacing = 2 };
        Register(ProfileIdentity, "ProfileIdentity");
        ProfileIdentity.Children.Add(keyRow);
        ProfileIdentity.Children.Add(nameText);
        ProfileIdentity.Children.Add(ProfileAddressDetails);
        ProfileIdentity.Children.Add(lastSeenText);
        ProfileIdentity.Children.Add(ProfileTechnicalDetails);
        ProfileIdentity.Children.Add(markersRow);

        _component_6 = Icon("\uE70F");
        ProfileAnnotationEditor = new TextBox
        {
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Header = IconLabel(_component_6, "[Sc7023e8a9ed110e0]"),
        };
        Register(ProfileAnnotationEditor, "ProfileAnnotationEditor");
        Grid.SetRow(ProfileAnnotationEditor, 1);
        ProfileAnnotationEditor.SetBinding(TextBox.TextProperty, new Binding
        {
            Path = new PropertyPath("Annotation"),
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
        });
        ProfileAnnotationEditor.SetBinding(ToolTipService.ToolTipProperty, Localized("[S0666344d0446120c]"));

        _component_7 = Icon("\uE9D9");
        var firstActionLabel = new TextBlock();
        firstActionLabel.SetBinding(TextBlock.TextProperty, Localized("[Sa656107e99c71dea]"));
        var firstActionContent = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        firstActionContent.Children.Add(_component_7);
        firstActionContent.Children.Add(firstActionLabel);

        var firstActionButton = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            Content = firstActionContent,
        };
        firstActionButton.SetBinding(FrameworkElement.TagProperty, new Binding());
        firstActionButton.Click += new __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ2_HorFloPanΞ0_But_Cli_Click_Handler(weakSelf).Invoke;
        firstActionButton.SetBinding(AutomationProperties.NameProperty, Localized("[Sa656107e99c71dea]"));

        _component_8 = Icon("\uE814");
        _component_9 = Toggle(_component_8, "[S7d648f5b47f34afb]", "Important", "ImportantToolTip");

        _component_10 = Icon("\uE8BB");
        _component_11 = Toggle(_component_10, "[Sddca9a57e6760d26]", "Ignored", "IgnoredToolTip");

        _component_12 = Icon("\uE74D");
        var lastActionButton = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            Content = IconLabel(_component_12, "[Se2d0a54968ead24e]"),
        };
        lastActionButton.SetBinding(ToolTipService.ToolTipProperty, Localized("[Safb52c4a3475905c]"));
        lastActionButton.Click += new __ProfileDetailsView_43e8653e5cb714317a4904b4aadb0ff5.__UseConΞ0_GriΞ0_BorΞ0_ScrVieΞ0_GriΞ2_HorFloPanΞ3_But_Cli_Click_Handler(weakSelf).Invoke;

        ProfileActions = new HorizontalFlowPanel { Spacing = 8, VerticalAlignment = VerticalAlignment.Center };
        Register(ProfileActions, "ProfileActions");
        Grid.SetRow(ProfileActions, 2);
        ProfileActions.Children.Add(firstActionButton);
        ProfileActions.Children.Add(_component_9);
        ProfileActions.Children.Add(_component_11);
        ProfileActions.Children.Add(lastActionButton);

        DetailsRoot = new Grid { RowSpacing = 12 };
        DetailsRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
        DetailsRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
        DetailsRoot.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
        Register(DetailsRoot, "DetailsRoot");
        DetailsRoot.SetBinding(AutomationProperties.NameProperty, Bind("KeyDisplay"));
        DetailsRoot.Children.Add(ProfileIdentity);
        DetailsRoot.Children.Add(ProfileAnnotationEditor);
        DetailsRoot.Children.Add(ProfileActions);

        DetailsScroll = new ScrollViewer { Content = DetailsRoot };
        Register(DetailsScroll, "DetailsScroll");
        ScrollViewer.SetHorizontalScrollBarVisibility(DetailsScroll, ScrollBarVisibility.Disabled);
        ScrollViewer.SetVerticalScrollBarVisibility(DetailsScroll, ScrollBarVisibility.Auto);

        DetailsCard = new Border
        {
            Padding = new Thickness(16),
            CornerRadius = new CornerRadius(8),
            BorderThickness = new Thickness(1),
            Visibility = Visibility.Collapsed,
            BorderBrush = (Brush)resources["CardStrokeColorDefaultBrush"],
            Background = (Brush)resources["CardBackgroundFillColorDefaultBrush"],
            Child = DetailsScroll,
        };
        _component_13 = DetailsCard;
        Register(DetailsCard, "DetailsCard");

        DetailsHost = new Grid();
        Register(DetailsHost, "DetailsHost");
        DetailsHost.Children.Add(DetailsCard);

        Content = DetailsHost;

        Bindings = new ProfileDetailsView_Bindings(this);
        Loading += __UpdateBindingsAndResources;
    }
}
