/*
 * Sets up the page's activity-log, recommendations, networks, statistics and profile controls as
 * they are created. Each Initialize method keeps the control in a page field so other page code
 * can reach it. Tabs, the search boxes and the clear button also get one-way bindings from their
 * header, tooltip, placeholder or accessible name to the LocalizedStrings resource. Resources are
 * looked up on the page first and then on the application, and two methods place controls in rows
 * of their parent grid.
 */
using System.Text.Json;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage.Pickers;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Windowing;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using HotspotObserver;
using HotspotObserver.Linux;
using Uno;
using Uno.UI;

namespace HotspotObserver.Ubuntu
{
	public sealed partial class MainPage : Page, INotifyPropertyChanged
	{
		/// <summary>
		/// Page resources win over application resources with the same key. A key found in neither
		/// returns null, so callers that cast with "as" set their property to null instead of
		/// throwing.
		/// </summary>
		private object ResolveLayoutResource(string key)
		{
			if (Resources.TryGetValue(key, out var value))
			{
				return value;
			}
			return Application.Current.Resources.TryGetValue(key, out var appValue) ? appValue : null;
		}

		/// <summary>
		/// The bracketed path is an indexer lookup on the LocalizedStrings object. The source is
		/// resolved once, when the binding is built, and OneWay means the target follows the source
		/// but never writes back.
		/// </summary>
		private Binding CreateLocalizedBinding(string path)
		{
			return new Binding
			{
				Path = new PropertyPath(path),
				Source = ResolveLayoutResource("LocalizedStrings"),
				Mode = BindingMode.OneWay
			};
		}

		// Tab icons use the symbol font of the current theme.
		private void InitializeTabIconSource(FontIconSource icon)
		{
			// A missing resource, or one that is not a FontFamily, leaves the icon with a null
			// font family.
			icon.FontFamily = ResolveLayoutResource("SymbolThemeFontFamily") as FontFamily;
		}

		private void InitializeIconOnly(FontIcon icon)
		{
			// The "as" cast gives a null style when the resource is absent or is not a Style.
			icon.Style = ResolveLayoutResource("IconOnlyStyle") as Style;
		}

		private void InitializeActivityLogPlacesTab(TabViewItem tab)
		{
			ActivityLogPlacesTab = tab;
			// Only the header is bound; the tab's content is set elsewhere.
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[S0ebb832f232a3297]"));
		}

		private void InitializeActivityLogGroupingTabs(TabView tabs)
		{
			ActivityLogGroupingTabs = tabs;
		}

		private void InitializeActivityLogDeviceSearchTextBox(TextBox textBox)
		{
			ActivityLogDeviceSearchTextBox = textBox;
			// The accessible name and the placeholder use separate localized entries, so screen
			// readers and the visible hint can differ.
			textBox.SetBinding(AutomationProperties.NameProperty, CreateLocalizedBinding("[S14c5359961d65ee9]"));
			textBox.SetBinding(TextBox.PlaceholderTextProperty, CreateLocalizedBinding("[S185ab4156ec1da0b]"));
		}

		private void InitializeClearActivityLogDeviceSearchButton(Button button)
		{
			ClearActivityLogDeviceSearchButton = button;
			button.SetBinding(ToolTipService.ToolTipProperty, CreateLocalizedBinding("[S41ca4dec7701272b]"));
		}

		private void InitializeActivityLogDevicesList(ListView list)
		{
			ActivityLogDevicesList = list;
		}

		private void InitializeActivityLogDevicesListRefreshHost(Grid host)
		{
			ActivityLogDevicesListRefreshHost = host;
			// Row 2 puts the refresh host directly above the data-transfer actions in row 3.
			// Grid.SetRow only matters when the parent is a Grid.
			Grid.SetRow(host, 2);
		}

		private void InitializeActivityLogDataTransferActions(DataTransferActions actions)
		{
			// Unlike the other controls, the actions control is not stored in a field, so later
			// code cannot refer to it by name.
			Grid.SetRow(actions, 3);
		}

		private void InitializeActivityLogGrid(Grid grid)
		{
			ActivityLogGrid = grid;
		}

		private void InitializeActivityLogTab(TabViewItem tab)
		{
			ActivityLogTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[S315dfb75f23c0bd3]"));
		}

		private void InitializeRecommendationsPanel(RecommendationsView view)
		{
			RecommendationsPanel = view;
		}

		private void InitializeRecommendationsTab(TabViewItem tab)
		{
			RecommendationsTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[S0738ee00b61bc3af]"));
		}

		private void InitializeMyNetworksPanel(MyNetworksView view)
		{
			MyNetworksPanel = view;
		}

		private void InitializeMyNetworksTab(TabViewItem tab)
		{
			MyNetworksTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[Sf379feb1cf7f400d]"));
		}

		private void InitializeStatisticsPanel(StatisticsView view)
		{
			StatisticsPanel = view;
		}

		private void InitializeStatisticsTab(TabViewItem tab)
		{
			StatisticsTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[Sa656107e99c71dea]"));
		}

		private void InitializeProfileNetworksTab(TabViewItem tab)
		{
			ProfileNetworksTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[Sab2c47c3c77fa341]"));
		}

		private void InitializeProfileDevicesTab(TabViewItem tab)
		{
			ProfileDevicesTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[S4ba5121d4d1be174]"));
		}

		private void InitializeProfilePlacesTab(TabViewItem tab)
		{
			ProfilePlacesTab = tab;
			tab.SetBinding(TabViewItem.HeaderProperty, CreateLocalizedBinding("[Seb5cfb73677d98eb]"));
		}

		private void InitializeProfilesTabs(TabView tabs)
		{
			ProfilesTabs = tabs;
		}

		private void InitializeProfileSearchTextBox(TextBox textBox)
		{
			ProfileSearchTextBox = textBox;
			textBox.SetBinding(AutomationProperties.NameProperty, CreateLocalizedBinding("[S6ed7c6a74827095e]"));
			textBox.SetBinding(TextBox.PlaceholderTextProperty, CreateLocalizedBinding("[S6ed7c6a74827095e]"));
		}
	}
}
