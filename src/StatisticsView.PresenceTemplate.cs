/*
 * Builds in code the data template for one presence entry: a button showing the entry's localized
 * label, a filled timeline image strip, and localized detail text. The button stores Key in its
 * Tag and sends clicks to OnTimelineItemClicked. The image stores TimelineDrawing in its Tag and
 * sends pointer movement to OnTimelinePointerMoved, so both values are on the event sender. A
 * second factory supplies a horizontal items panel.
 */
using System;
using Windows.Foundation;
using Windows.Foundation.Collections;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;

namespace HotspotObserver
{
	public sealed partial class StatisticsView : UserControl
	{
		private DataTemplate CreatePresenceTemplate()
		{
			return Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) =>
			{
				// Fetched once per instantiation and shared by the three localized bindings; if
				// the resource is missing or not an IValueConverter, `as` gives null and those
				// bindings show raw values.
				var localizedText = Application.Current.Resources["LocalizedText"] as IValueConverter;

				var panel = new StackPanel
				{
					Spacing = 4d,
					Margin = new Thickness(0d, 6d)
				};

				var labelText = new TextBlock { TextWrapping = TextWrapping.Wrap };
				labelText.SetBinding(
					TextBlock.TextProperty,
					new Binding
					{
						Path = new PropertyPath("Label"),
						Mode = BindingMode.OneWay,
						Converter = localizedText
					});

				var button = new Button
				{
					HorizontalContentAlignment = HorizontalAlignment.Left,
					Content = labelText
				};
				// OneTime copies Key into Tag only when the item is first bound, so later changes
				// to Key are not seen here.
				button.SetBinding(
					FrameworkElement.TagProperty,
					new Binding
					{
						Path = new PropertyPath("Key"),
						Mode = BindingMode.OneTime
					});
				button.Click += OnTimelineItemClicked;
				// The tooltip is looked up by key in the LocalizedStrings resource, not on the
				// item, so every entry shows the same tooltip.
				button.SetBinding(
					ToolTipService.ToolTipProperty,
					new Binding
					{
						Path = new PropertyPath("[S3f3a242f89221c24]"),
						Source = Application.Current.Resources["LocalizedStrings"],
						Mode = BindingMode.OneWay
					});
				panel.Children.Add(button);

				// Fill stretches the image to the grid's fixed 22-pixel height without keeping its
				// aspect ratio.
				var timeline = new Image { Stretch = Stretch.Fill };
				timeline.SetBinding(
					Image.SourceProperty,
					new Binding
					{
						Path = new PropertyPath("TimelineImage"),
						Mode = BindingMode.OneWay
					});
				timeline.SetBinding(
					FrameworkElement.TagProperty,
					new Binding
					{
						Path = new PropertyPath("TimelineDrawing"),
						Mode = BindingMode.OneWay
					});
				timeline.PointerMoved += OnTimelinePointerMoved;
				// Detail also serves as the image's accessible name, matching the text shown below
				// it.
				timeline.SetBinding(
					AutomationProperties.NameProperty,
					new Binding
					{
						Path = new PropertyPath("Detail"),
						Mode = BindingMode.OneWay,
						Converter = localizedText
					});

				var timelineGrid = new Grid
				{
					Height = 22d,
					Background = Application.Current.Resources["ControlFillColorSecondaryBrush"] as Brush
				};
				timelineGrid.Children.Add(timeline);
				panel.Children.Add(timelineGrid);

				var detailText = new TextBlock
				{
					TextWrapping = TextWrapping.Wrap,
					Foreground = Application.Current.Resources["TextFillColorSecondaryBrush"] as Brush
				};
				detailText.SetBinding(
					TextBlock.TextProperty,
					new Binding
					{
						Path = new PropertyPath("Detail"),
						Mode = BindingMode.OneWay,
						Converter = localizedText
					});
				panel.Children.Add(detailText);

				return panel;
			});
		}

		private static ItemsPanelTemplate CreateTimelineItemsPanelTemplate()
		{
			return Uno.UI.Helpers.MarkupHelper.CreateItemsPanelTemplate(null, (_, _) => new StackPanel { Orientation = Orientation.Horizontal });
		}
	}
}
