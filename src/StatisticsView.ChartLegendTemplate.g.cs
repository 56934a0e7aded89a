using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;

namespace HotspotObserver
{
    public sealed partial class StatisticsView : UserControl
    {
        private static DataTemplate CreateStatisticRowCardTemplate()
        {
            return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(null, (_, _) => BuildStatisticRowCard());
        }

        private static UIElement BuildStatisticRowCard()
        {
            IValueConverter localizedText = FindAppResource("LocalizedText") as IValueConverter;

            Grid grid = new Grid { ColumnSpacing = 8d };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(12d, GridUnitType.Pixel) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Auto) });

            Rectangle marker = new Rectangle
            {
                Height = 12d,
                Width = 12d,
                VerticalAlignment = VerticalAlignment.Center
            };
            marker.SetBinding(Shape.FillProperty, OneTimeBinding("ColorBrush", null));
            grid.Children.Add(marker);

            TextBlock label = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                VerticalAlignment = VerticalAlignment.Center
            };
            Grid.SetColumn(label, 1);
            label.SetBinding(TextBlock.TextProperty, OneTimeBinding("Label", localizedText));
            grid.Children.Add(label);

            TextBlock value = new TextBlock
            {
                FontSize = 20d,
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center
            };
            Grid.SetColumn(value, 2);
            value.SetBinding(TextBlock.TextProperty, OneTimeBinding("Value", localizedText));
            grid.Children.Add(value);

            Border card = new Border
            {
                Padding = new Thickness(8d),
                CornerRadius = new CornerRadius(12d),
                Background = FindAppResource("ControlFillColorSecondaryBrush") as Brush,
                Child = grid
            };
            card.SetBinding(ToolTipService.ToolTipProperty, OneTimeBinding("Detail", localizedText));
            card.SetBinding(AutomationProperties.NameProperty, OneTimeBinding("Detail", localizedText));

            return card;
        }

        private static Binding OneTimeBinding(string path, IValueConverter converter)
        {
            return new Binding
            {
                Path = new PropertyPath(path),
                Mode = BindingMode.OneTime,
                Converter = converter
            };
        }
    }
}
