#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Uno.UI;
using Uno.UI.DataBinding;

namespace HotspotObserver.Ubuntu
{
    public sealed partial class MainPage : global::Microsoft.UI.Xaml.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged
    {
		private sealed partial class NamedElementSetup
		{
			private static Binding LocalizedBinding(string key)
			{
				return new Binding
				{
					Path = new PropertyPath(key),
					Source = ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), GlobalStaticResources.__ParseContext_),
					Mode = BindingMode.OneWay,
				};
			}

			private static void Complete(FrameworkElement element)
			{
				FrameworkElementHelper.SetBaseUri(element, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				element.CreationComplete();
			}

			private static void ApplySymbolFont(FontIconSource iconSource)
			{
				ResourceResolverSingleton.Instance.ApplyResource(iconSource, FontIconSource.FontFamilyProperty, "SymbolThemeFontFamily", true, false, GlobalStaticResources.__ParseContext_);
			}

			private static void ApplyStyle(FrameworkElement element, string styleKey)
			{
				ResourceResolverSingleton.Instance.ApplyResource(element, FrameworkElement.StyleProperty, styleKey, false, false, GlobalStaticResources.__ParseContext_);
			}

			internal void ApplyVisibleHotspotsDataTransferActions(DataTransferActions actions)
			{
				Grid.SetRow(actions, 2);
				var owner = ((IWeakReferenceProvider)page).WeakReference;
				var exportHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ2_DatTraAct_ExpReq_ExportRequested_Handler(owner);
				actions.ExportRequested += exportHandler.Invoke;
				var copyHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ2_DatTraAct_CopReq_CopyRequested_Handler(owner);
				actions.CopyRequested += copyHandler.Invoke;
				Complete(actions);
			}

			internal void ApplyVisibleHotspotsTab(TabViewItem tab)
			{
				__that._component_1 = tab;
				page.__nameScope.RegisterName("VisibleHotspotsTab", tab);
				__that.VisibleHotspotsTab = tab;
				tab.SetBinding(TabViewItem.HeaderProperty, LocalizedBinding("[S7676743b5c3f0c0d]"));
				Complete(tab);
			}

			internal void ApplyVisibleHotspotsTabIcon(FontIconSource iconSource)
			{
				__that._component_6 = iconSource;
				ApplySymbolFont(iconSource);
			}

			internal void ApplyActivityLogDevicesColumn(ColumnDefinition column)
			{
				page.__nameScope.RegisterName("ActivityLogDevicesColumn", column);
				__that.ActivityLogDevicesColumn = column;
			}

			internal void ApplyActivityLogColumn(ColumnDefinition column)
			{
				page.__nameScope.RegisterName("ActivityLogColumn", column);
				__that.ActivityLogColumn = column;
			}

			internal void ApplyActivityLogSearchTextBox(TextBox textBox)
			{
				page.__nameScope.RegisterName("ActivityLogSearchTextBox", textBox);
				__that.ActivityLogSearchTextBox = textBox;
				textBox.SetBinding(AutomationProperties.NameProperty, LocalizedBinding("[Sf736be26800db80e]"));
				textBox.SetBinding(TextBox.PlaceholderTextProperty, LocalizedBinding("[S1eaf52efa42b1675]"));
				var textChangedHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ0_GriΞ0_TexBox_TexCha_TextChanged_Handler(((IWeakReferenceProvider)page).WeakReference);
				textBox.TextChanged += textChangedHandler.Invoke;
				Complete(textBox);
			}

			internal void ApplyClearSearchIcon(FontIcon icon)
			{
				__that._component_8 = icon;
				ApplyStyle(icon, "IconOnlyStyle");
				Complete(icon);
			}

			internal void ApplyClearActivityLogSearchButton(Button button)
			{
				page.__nameScope.RegisterName("ClearActivityLogSearchButton", button);
				__that.ClearActivityLogSearchButton = button;
				button.SetBinding(ToolTipService.ToolTipProperty, LocalizedBinding("[Sd42ea542065761d8]"));
				var clickHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler(((IWeakReferenceProvider)page).WeakReference);
				button.Click += clickHandler.Invoke;
				Complete(button);
			}

			internal void ApplyActivityLogList(ListView list)
			{
				page.__nameScope.RegisterName("ActivityLogList", list);
				__that.ActivityLogList = list;
				Grid.SetRow(list, 1);
				Complete(list);
			}

			internal void ApplyActivityLogDataTransferActions(DataTransferActions actions)
			{
				var owner = ((IWeakReferenceProvider)page).WeakReference;
				var exportHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ0_DatTraAct_ExpReq_ExportRequested_Handler(owner);
				actions.ExportRequested += exportHandler.Invoke;
				var copyHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ0_DatTraAct_CopReq_CopyRequested_Handler(owner);
				actions.CopyRequested += copyHandler.Invoke;
				Complete(actions);
			}

			internal void ApplyFirstActionIcon(FontIcon icon)
			{
				__that._component_9 = icon;
				ApplyStyle(icon, "InlineIconStyle");
				Complete(icon);
			}

			internal void ApplyFirstActionButton(Button button)
			{
				button.SetBinding(AutomationProperties.NameProperty, LocalizedBinding("[S83b12c2216efb4fd]"));
				var clickHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ1_But_Cli_Click_Handler(((IWeakReferenceProvider)page).WeakReference);
				button.Click += clickHandler.Invoke;
				var toolTip = new ToolTip();
				toolTip.IsParsing = true;
				toolTip.SetBinding(ContentControl.ContentProperty, LocalizedBinding("[S28954f1043f997cd]"));
				Complete(toolTip);
				ToolTipService.SetToolTip(button, toolTip);
				Complete(button);
			}

			internal void ApplySecondActionIcon(FontIcon icon)
			{
				__that._component_10 = icon;
				ApplyStyle(icon, "InlineIconStyle");
				Complete(icon);
			}

			internal void ApplySecondActionButton(Button button)
			{
				button.SetBinding(ToolTipService.ToolTipProperty, LocalizedBinding("[S92abc17dec292afc]"));
				var clickHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ3_But_Cli_Click_Handler(((IWeakReferenceProvider)page).WeakReference);
				button.Click += clickHandler.Invoke;
				Complete(button);
			}

			internal void ApplyActivityLogActions(HorizontalFlowPanel panel)
			{
				page.__nameScope.RegisterName("ActivityLogActions", panel);
				__that.ActivityLogActions = panel;
				Grid.SetRow(panel, 2);
				Complete(panel);
			}

			internal void ApplyActivityLogPane(Grid pane)
			{
				page.__nameScope.RegisterName("ActivityLogPane", pane);
				__that.ActivityLogPane = pane;
				Grid.SetColumn(pane, 2);
				Complete(pane);
			}

			internal void ApplySplitterBorder(Border border)
			{
				__that._component_11 = border;
				ResourceResolverSingleton.Instance.ApplyResource(border, Border.BackgroundProperty, "SystemControlForegroundBaseLowBrush", true, false, GlobalStaticResources.__ParseContext_);
				Complete(border);
			}

			internal void ApplyActivityLogSplitter(ResizeGripGrid splitter)
			{
				page.__nameScope.RegisterName("ActivityLogSplitter", splitter);
				__that.ActivityLogSplitter = splitter;
				Grid.SetColumn(splitter, 1);
				splitter.SetBinding(ToolTipService.ToolTipProperty, LocalizedBinding("[Sdb2449c745d4bc90]"));
				var owner = ((IWeakReferenceProvider)page).WeakReference;
				var enteredHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiEnt_PointerEntered_Handler(owner);
				splitter.PointerEntered += enteredHandler.Invoke;
				var exitedHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiExi_PointerExited_Handler(owner);
				splitter.PointerExited += exitedHandler.Invoke;
				var pressedHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiPre_PointerPressed_Handler(owner);
				splitter.PointerPressed += pressedHandler.Invoke;
				var movedHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiMov_PointerMoved_Handler(owner);
				splitter.PointerMoved += movedHandler.Invoke;
				var releasedHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiRel_PointerReleased_Handler(owner);
				splitter.PointerReleased += releasedHandler.Invoke;
				var canceledHandler = new __MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiCan_PointerCanceled_Handler(owner);
				splitter.PointerCanceled += canceledHandler.Invoke;
				Complete(splitter);
			}

			internal void ApplyActivityLogProgramTabIcon(FontIconSource iconSource)
			{
				__that._component_12 = iconSource;
				ApplySymbolFont(iconSource);
			}

			internal void ApplyActivityLogProgramTab(TabViewItem tab)
			{
				__that._component_13 = tab;
				page.__nameScope.RegisterName("ActivityLogProgramTab", tab);
				__that.ActivityLogProgramTab = tab;
				tab.SetBinding(TabViewItem.HeaderProperty, LocalizedBinding("[S3b17dc4ad073c6f0]"));
				Complete(tab);
			}

			internal void ApplyActivityLogNetworksTabIcon(FontIconSource iconSource)
			{
				__that._component_14 = iconSource;
				ApplySymbolFont(iconSource);
			}

			internal void ApplyActivityLogNetworksTab(TabViewItem tab)
			{
				__that._component_15 = tab;
				page.__nameScope.RegisterName("ActivityLogNetworksTab", tab);
				__that.ActivityLogNetworksTab = tab;
				tab.SetBinding(TabViewItem.HeaderProperty, LocalizedBinding("[Sb23d436fa803a9c6]"));
				Complete(tab);
			}

			internal void ApplyActivityLogDevicesTabIcon(FontIconSource iconSource)
			{
				__that._component_16 = iconSource;
				ApplySymbolFont(iconSource);
			}

			internal void ApplyActivityLogDevicesTab(TabViewItem tab)
			{
				__that._component_17 = tab;
				page.__nameScope.RegisterName("ActivityLogDevicesTab", tab);
				__that.ActivityLogDevicesTab = tab;
				tab.SetBinding(TabViewItem.HeaderProperty, LocalizedBinding("[Sd150d75fff883fca]"));
				Complete(tab);
			}
		}
    }
}
