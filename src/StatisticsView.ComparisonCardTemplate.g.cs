using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Shapes;

namespace HotspotObserver
{
    public sealed partial class StatisticsView : UserControl
    {
        private DataTemplate CreateComparisonCardTemplate()
        {
            return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => BuildComparisonCard());
        }

        private UIElement BuildComparisonCard()
        {
            var localizedText = (IValueConverter)FindTemplateResource("LocalizedText");
            var localizedStrings = FindTemplateResource("LocalizedStrings");

            var header = new Grid
            {
                ColumnSpacing = 8d
            };
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12d, GridUnitType.Pixel) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Auto) });
            header.SetBinding(AutomationProperties.NameProperty, new Binding
            {
                Path = new PropertyPath("Detail"),
                Mode = BindingMode.OneWay,
                Converter = localizedText
            });

            var marker = new Rectangle
            {
                Height = 12d,
                Width = 12d,
                VerticalAlignment = VerticalAlignment.Center
            };
            marker.SetBinding(Shape.FillProperty, new Binding
            {
                Path = new PropertyPath("ColorBrush"),
                Mode = BindingMode.OneWay
            });
            header.Children.Add(marker);

            var label = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                FontWeight = FontWeights.SemiBold
            };
            Grid.SetColumn(label, 1);
            label.SetBinding(TextBlock.TextProperty, new Binding
            {
                Path = new PropertyPath("Label"),
                Mode = BindingMode.OneWay,
                Converter = localizedText
            });
            header.Children.Add(label);

            var value = new TextBlock
            {
                FontSize = 20d,
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center
            };
            Grid.SetColumn(value, 2);
            value.SetBinding(TextBlock.TextProperty, new Binding
            {
                Path = new PropertyPath("Value"),
                Mode = BindingMode.OneWay,
                Converter = localizedText
            });
            header.Children.Add(value);

            var detail = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                IsTextSelectionEnabled = true
            };
            detail.SetBinding(TextBlock.TextProperty, new Binding
            {
                Path = new PropertyPath("Detail"),
                Mode = BindingMode.OneWay,
                Converter = localizedText
            });

            var icon = new FontIcon
            {
                Glyph = "\uE711",
                Style = (Style)FindTemplateResource("InlineIconStyle")
            };

            var buttonText = new TextBlock();
            buttonText.SetBinding(TextBlock.TextProperty, new Binding
            {
                Path = new PropertyPath("[S061403f00a45375a]"),
                Source = localizedStrings,
                Mode = BindingMode.OneWay
            });

            var buttonContent = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8d
            };
            buttonContent.Children.Add(icon);
            buttonContent.Children.Add(buttonText);

            var detailsButton = new Button
            {
                Content = buttonContent
            };
            detailsButton.SetBinding(FrameworkElement.TagProperty, new Binding
            {
                Mode = BindingMode.OneTime
            });
            detailsButton.Click += OnRemoveComparisonClicked;
            detailsButton.SetBinding(AutomationProperties.NameProperty, new Binding
            {
                Path = new PropertyPath("[S061403f00a45375a]"),
                Source = localizedStrings,
                Mode = BindingMode.OneWay
            });

            var content = new StackPanel
            {
                Spacing = 12d
            };
            content.Children.Add(header);
            content.Children.Add(detail);
            content.Children.Add(detailsButton);

            var card = new Border
            {
                Width = 300d,
                Padding = new Thickness(12d),
                Margin = new Thickness(0d, 0d, 12d, 0d),
                BorderThickness = new Thickness(1d),
                CornerRadius = new CornerRadius(12d),
                BorderBrush = (Microsoft.UI.Xaml.Media.Brush)FindTemplateResource("ControlStrokeColorDefaultBrush"),
                Background = (Microsoft.UI.Xaml.Media.Brush)FindTemplateResource("ControlFillColorSecondaryBrush"),
                Child = content
            };

            return card;
        }

        private object FindTemplateResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources.TryGetValue(key, out value) ? value : null;
        }
    }
}
