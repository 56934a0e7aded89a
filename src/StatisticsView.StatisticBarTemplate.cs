/*
 * Builds in code the data template for one statistics row, with a fixed label column, a stretching
 * track whose accent bar takes its width from the item, and a fixed value column. Label, value,
 * tooltip and automation name all pass through the app's "LocalizedText" converter, while the bar
 * width is bound without one. Theme brushes are applied once and again on every theme change of
 * their element.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Shapes;

namespace HotspotObserver
{
	public sealed partial class StatisticsView
	{
		/// <summary>
		/// Row template for a statistic: label, proportional bar and value, with the detail as tooltip.
		/// </summary>
		private static DataTemplate CreateStatisticRowTemplate()
		{
			return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(null, (_, _) =>
			{
				var localizedText = (IValueConverter)Application.Current.Resources["LocalizedText"];

				var root = new Grid
				{
					ColumnSpacing = 8.0,
					Margin = new Thickness(0.0, 4.0, 0.0, 4.0)
				};
				// Label column is fixed at 100 pixels, so long labels wrap rather than widen the
				// row.
				root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(100.0, GridUnitType.Pixel) });
				root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
				root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60.0, GridUnitType.Pixel) });
				root.SetBinding(ToolTipService.ToolTipProperty, OneWay("Detail", localizedText));
				// Using the same Detail text as the tooltip gives screen readers the hover text.
				root.SetBinding(AutomationProperties.NameProperty, OneWay("Detail", localizedText));

				var label = new TextBlock
				{
					TextWrapping = TextWrapping.Wrap,
					VerticalAlignment = VerticalAlignment.Center
				};
				label.SetBinding(TextBlock.TextProperty, OneWay("Label", localizedText));
				root.Children.Add(label);

				var track = new Grid
				{
					Height = 20.0,
					VerticalAlignment = VerticalAlignment.Center
				};
				Grid.SetColumn(track, 1);
				ApplyThemeResource(track, Panel.BackgroundProperty, "ControlFillColorSecondaryBrush");

				var bar = new Rectangle
				{
					HorizontalAlignment = HorizontalAlignment.Left
				};
				// With no converter, the item's Width must already be in pixels; left alignment
				// makes the bar grow from the track's start.
				bar.SetBinding(FrameworkElement.WidthProperty, OneWay("Width", null));
				ApplyThemeResource(bar, Shape.FillProperty, "SystemControlHighlightAccentBrush");
				track.Children.Add(bar);
				root.Children.Add(track);

				var value = new TextBlock
				{
					HorizontalAlignment = HorizontalAlignment.Right,
					VerticalAlignment = VerticalAlignment.Center
				};
				Grid.SetColumn(value, 2);
				value.SetBinding(TextBlock.TextProperty, OneWay("Value", localizedText));
				root.Children.Add(value);

				return root;
			});
		}

		private static Binding OneWay(string path, IValueConverter converter)
		{
			return new Binding
			{
				Path = new PropertyPath(path),
				Mode = BindingMode.OneWay,
				Converter = converter
			};
		}

		private static void ApplyThemeResource(FrameworkElement element, DependencyProperty property, string key)
		{
			void Apply()
			{
				// If the key is absent, the property keeps its current value.
				if (Application.Current.Resources.TryGetValue(key, out var resource))
				{
					element.SetValue(property, resource);
				}
			}

			Apply();
			element.ActualThemeChanged += (sender, args) => Apply();
		}
	}
}
