using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace HotspotObserver.Ubuntu
{
	public sealed partial class MainPage
	{
		private const string LocalizedStringsKey = "LocalizedStrings";

		private static object FindAppResource(string key)
		{
			var resources = Application.Current?.Resources;
			return resources != null && resources.TryGetValue(key, out var value) ? value : null;
		}

		private static void ApplyStyle(FrameworkElement element, string styleKey)
		{
			if (FindAppResource(styleKey) is Style style)
			{
				element.Style = style;
			}
		}

		private static void ApplySymbolFont(FontIconSource iconSource)
		{
			if (FindAppResource("SymbolThemeFontFamily") is FontFamily fontFamily)
			{
				iconSource.FontFamily = fontFamily;
			}
		}

		private static void ApplySecondaryForeground(TextBlock textBlock)
		{
			if (FindAppResource("TextFillColorSecondaryBrush") is Brush brush)
			{
				textBlock.Foreground = brush;
			}
		}

		private void SetUpClearProfileSearchButton(Button button)
		{
			ClearProfileSearchButton = button;
			button.SetBinding(ToolTipService.ToolTipProperty, CreateLocalizedBinding("[Se0d61a589fa5c232]"));
		}

		private void SetUpProfileSearchHost(Grid grid)
		{
			ProfileSearchHost = grid;
		}

		private void SetUpProfilesList(ListView listView)
		{
			ProfilesList = listView;
		}

		private void SetUpProfilesListRefreshHost(Grid grid)
		{
			ProfilesListRefreshHost = grid;
		}

		private void SetUpProfileDetailsPanel(ProfileDetailsView detailsView)
		{
			ProfileDetailsPanel = detailsView;
		}

		private void SetUpProfileItemsHost(ResponsiveColumnsPanel panel)
		{
			ProfileItemsHost = panel;
			Grid.SetRow(panel, 1);
		}

		private void SetUpPlacesPanel(PlacesView placesView)
		{
			PlacesPanel = placesView;
			Grid.SetRow(placesView, 1);
		}

		private void SetUpProfileTransferActions(DataTransferActions transferActions)
		{
			ProfileTransferActions = transferActions;
			Grid.SetRow(transferActions, 2);
		}

		private void SetUpProfilesTab(TabViewItem tab)
		{
			ProfilesTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[S535e52e4a2616ebe]"));
		}

		private void SetUpProfilesTabIcon(FontIconSource iconSource)
		{
			ApplySymbolFont(iconSource);
		}

		private void SetUpToolsPanel(ToolsView toolsView)
		{
			ToolsPanel = toolsView;
		}

		private void SetUpToolsTab(TabViewItem tab)
		{
			ToolsTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[Sea93d6a262ecb87a]"));
		}

		private void SetUpToolsTabIcon(FontIconSource iconSource)
		{
			ApplySymbolFont(iconSource);
		}

		private void SetUpLanguageSectionIcon(FontIcon icon)
		{
			ApplyStyle(icon, "InlineIconStyle");
		}

		private void SetUpLanguageSectionTitle(TextBlock title)
		{
			title.SetBinding(TextBlock.TextProperty, CreateLocalizedBinding("[Sa4fe65264ef7dbb3]"));
			ApplyStyle(title, "SectionTitleTextStyle");
		}

		private void SetUpLanguagePicker(ComboBox picker)
		{
			LanguagePicker = picker;
			picker.SetBinding(ComboBox.HeaderProperty, CreateLocalizedBinding("[Sb8352b44a588721c]"));
			picker.SetBinding(ComboBox.ItemsSourceProperty, new Binding { Path = new PropertyPath("LanguageOptions") });
			picker.SetBinding(ComboBox.SelectedItemProperty, new Binding { Path = new PropertyPath("SelectedLanguage"), Mode = BindingMode.TwoWay });
		}

		private void SetUpLanguageChangeMessage(TextBlock message)
		{
			message.SetBinding(TextBlock.TextProperty, new Binding
			{
				Path = new PropertyPath("LanguageChangeMessage"),
				Converter = FindAppResource("LocalizedText") as IValueConverter
			});
			ApplySecondaryForeground(message);
		}

		private void SetUpWindowsLanguageSettingsLink(HyperlinkButton link)
		{
			WindowsLanguageSettingsLink = link;
			ApplyStyle(link, "InlineHyperlinkButtonStyle");
		}

		private void SetUpSecondSectionIcon(FontIcon icon)
		{
			ApplyStyle(icon, "InlineIconStyle");
		}

		private void SetUpSecondSectionButton(Button button)
		{
		}

		private void SetUpSecondSectionDescription(TextBlock description)
		{
			description.SetBinding(TextBlock.TextProperty, CreateLocalizedBinding("[S3d34b87b4d8f850d]"));
			ApplySecondaryForeground(description);
		}

		private void SetUpNextSectionTitle(TextBlock title)
		{
			title.SetBinding(TextBlock.TextProperty, CreateLocalizedBinding("[S7b1599d2d0378f7a]"));
			ApplyStyle(title, "SectionTitleTextStyle");
		}
	}
}
