/*
 * Builds, in code, the visual tree for each statistic row: a header with label and value, a
 * rounded bar whose fill width comes from the item's Width, three divider lines over four equal
 * columns, and a detail text. Every binding is one-time, so later changes to the item are not
 * shown. Text goes through the "LocalizedText" converter. The converter and the brushes are looked
 * up first in the control's resources and then in the application's.
 */
namespace HotspotObserver
{
    using Microsoft.UI.Text;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Automation;
    using Microsoft.UI.Xaml.Controls;
    using Microsoft.UI.Xaml.Data;
    using Microsoft.UI.Xaml.Media;
    using Microsoft.UI.Xaml.Shapes;

    public sealed partial class StatisticsView : UserControl
    {
        // Item template for a StatisticRow: label and value, a bar with quarter marks, and the detail text.
        private UIElement BuildStatisticRowTemplate()
        {
            var root = new StackPanel
            {
                Spacing = 6d,
                Margin = new Thickness(0, 8, 0, 8),
            };

            // The label column takes the remaining width and wraps, while the value column sizes
            // to its text, so a long label does not push the value off the row.
            var header = new Grid { ColumnSpacing = 12d };
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            var label = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                VerticalAlignment = VerticalAlignment.Center,
                FontWeight = FontWeights.SemiBold,
            };
            label.SetBinding(TextBlock.TextProperty, CreateOneTimeBinding("Label", true));
            header.Children.Add(label);

            var value = new TextBlock
            {
                FontSize = 24d,
                FontWeight = FontWeights.SemiBold,
            };
            Grid.SetColumn(value, 1);
            value.SetBinding(TextBlock.TextProperty, CreateOneTimeBinding("Value", true));
            header.Children.Add(value);

            root.Children.Add(header);

            var barBorder = new Border
            {
                CornerRadius = new CornerRadius(6),
                Background = FindResource("ControlFillColorSecondaryBrush") as Brush,
            };

            var barTrack = new Grid { Height = 16d };
            // The bar shows the detail text as its tooltip and as its accessible name, because the
            // bar alone shows only a proportion.
            barTrack.SetBinding(ToolTipService.ToolTipProperty, CreateOneTimeBinding("Detail", true));
            barTrack.SetBinding(AutomationProperties.NameProperty, CreateOneTimeBinding("Detail", true));

            var barFill = new Rectangle
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                RadiusX = 5d,
                RadiusY = 5d,
                Fill = FindResource("SystemControlHighlightAccentBrush") as Brush,
            };
            // Width is bound without a converter and sets the left-aligned fill's width directly,
            // so the item supplies the final width, not a fraction of the track.
            barFill.SetBinding(FrameworkElement.WidthProperty, CreateOneTimeBinding("Width", false));
            barTrack.Children.Add(barFill);

            // Pointer input over the dividers passes through to the track, so its tooltip still
            // appears there.
            var marks = new Grid { IsHitTestVisible = false };
            for (var column = 0; column < 4; column++)
            {
                marks.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            }

            // Three marks sit on the right edges of columns 0 to 2, at 25, 50 and 75 percent; the
            // fourth column's right edge is the end of the bar.
            for (var column = 0; column < 3; column++)
            {
                var mark = new Border
                {
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Width = 1d,
                    Background = FindResource("ControlFillColorDefaultBrush") as Brush,
                };
                Grid.SetColumn(mark, column);
                marks.Children.Add(mark);
            }

            barTrack.Children.Add(marks);
            barBorder.Child = barTrack;
            root.Children.Add(barBorder);

            var detail = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Foreground = FindResource("TextFillColorSecondaryBrush") as Brush,
            };
            detail.SetBinding(TextBlock.TextProperty, CreateOneTimeBinding("Detail", true));
            root.Children.Add(detail);

            return root;
        }

        private Binding CreateOneTimeBinding(string path, bool localized)
        {
            return new Binding
            {
                Path = new PropertyPath(path),
                Mode = BindingMode.OneTime,
                Converter = localized ? FindResource("LocalizedText") as IValueConverter : null,
            };
        }

        private object FindResource(string key)
        {
            // A key found in the control's own resources wins over the same key in the application
            // resources.
            if (Resources != null && Resources.TryGetValue(key, out var local))
            {
                return local;
            }

            var appResources = Application.Current?.Resources;
            // Gives null when there is no current application or the key is in neither dictionary;
            // callers cast with "as", so a missing brush leaves that property unset.
            return appResources != null && appResources.TryGetValue(key, out var global) ? global : null;
        }
    }
}
