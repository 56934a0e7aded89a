/*
 * Builds the notification settings section as a flat array of text blocks, checkboxes and an icon.
 * Each checkbox binds two-way by property name to the page's inherited data context. Each text
 * block binds one-way to the application's LocalizedStrings resource, with the bracketed key as
 * its binding path. The signal-bar checkbox is also enabled or disabled by MonitorSignalChanges.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Data;

namespace HotspotObserver.Ubuntu
{
	public sealed partial class MainPage : Page, INotifyPropertyChanged
	{
		private UIElement[] CreateNotificationOptionElements()
		{
			var signalChangesDescription = CreateSecondaryLocalizedText("[Sdee53db3a8552949]");
			var monitorSignalChangesCheckBox = CreateBinaryOptionCheckBox("MonitorSignalChanges");

			// This checkbox is built by hand rather than through CreateBinaryOptionCheckBox
			// because it needs an extra IsEnabled binding. That binding is one-way, so clearing
			// MonitorSignalChanges disables the box but leaves its SignalBarChangesOnly value
			// unchanged.
			var signalBarChangesOnlyCheckBox = new CheckBox();
			signalBarChangesOnlyCheckBox.Style = (Style)Application.Current.Resources["BinaryOptionCheckBoxStyle"];
			signalBarChangesOnlyCheckBox.SetBinding(Control.IsEnabledProperty, new Binding
			{
				Path = new PropertyPath("MonitorSignalChanges")
			});
			signalBarChangesOnlyCheckBox.SetBinding(ToggleButtonIsCheckedProperty, new Binding
			{
				Path = new PropertyPath("SignalBarChangesOnly"),
				Mode = BindingMode.TwoWay
			});

			var signalBarChangesOnlyDescription = CreateSecondaryLocalizedText("[S9ed16e13b8fc128f]");
			var monitorServiceChangesCheckBox = CreateBinaryOptionCheckBox("MonitorServiceChanges");
			var serviceChangesDescription = CreateSecondaryLocalizedText("[S9a21b5f2d33d0de4]");

			var notificationsTitle = CreateLocalizedText("[S788011833a5a0f22]");
			notificationsTitle.Style = (Style)Application.Current.Resources["SectionTitleTextStyle"];

			// No glyph is set here, so the icon shows only what InlineIconStyle supplies.
			var notificationsIcon = new FontIcon();
			notificationsIcon.Style = (Style)Application.Current.Resources["InlineIconStyle"];

			// The caller receives the elements in this order, with each description placed right
			// after the checkbox it explains. Reordering the array separates each pair.
			return new UIElement[]
			{
				signalChangesDescription,
				monitorSignalChangesCheckBox,
				signalBarChangesOnlyCheckBox,
				signalBarChangesOnlyDescription,
				monitorServiceChangesCheckBox,
				serviceChangesDescription,
				notificationsTitle,
				notificationsIcon,
				CreateBinaryOptionCheckBox("NotifyImportantLoggedEvents"),
				CreateSecondaryLocalizedText("[Scd594af7fd13e4de]"),
				CreateBinaryOptionCheckBox("NotifyUnknownNetworkFirstAppearance"),
				CreateSecondaryLocalizedText("[S461992c40e016fec]"),
				CreateBinaryOptionCheckBox("NotifyUnknownDeviceFirstAppearance"),
				CreateSecondaryLocalizedText("[Sfe791fe57455cd4d]"),
				CreateBinaryOptionCheckBox("NotifyNetworkOnlineCategoryChanged"),
				CreateSecondaryLocalizedText("[Sd48dfc3d1e4e801c]"),
				CreateBinaryOptionCheckBox("NotifyDeviceOnlineCategoryChanged"),
				CreateSecondaryLocalizedText("[Sd766a882a5b0af59]"),
				CreateBinaryOptionCheckBox("NotifyNetworkObservedCategoryChanged"),
				CreateSecondaryLocalizedText("[S50bafd3f7fede6c1]"),
				CreateBinaryOptionCheckBox("NotifyDeviceObservedCategoryChanged"),
				CreateSecondaryLocalizedText("[Sf18667a5d08b771a]"),
				CreateBinaryOptionCheckBox("NotifyOnlineReliableCategoryMemberAdded"),
				CreateSecondaryLocalizedText("[Scf04f86ffd2fcd93]")
			};
		}

		/// <summary>
		/// CheckBox derives from ToggleButton, so this shared IsChecked property applies to every
		/// checkbox built here.
		/// </summary>
		private static DependencyProperty ToggleButtonIsCheckedProperty =>
			Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty;

		/// <summary>
		/// The path is a key on the LocalizedStrings resource object, not a property of the data
		/// context, because the binding sets Source explicitly.
		/// </summary>
		private static TextBlock CreateLocalizedText(string path)
		{
			var textBlock = new TextBlock();
			textBlock.SetBinding(TextBlock.TextProperty, new Binding
			{
				Path = new PropertyPath(path),
				Source = Application.Current.Resources["LocalizedStrings"],
				Mode = BindingMode.OneWay
			});
			return textBlock;
		}

		private static TextBlock CreateSecondaryLocalizedText(string path)
		{
			var textBlock = CreateLocalizedText(path);
			// The foreground is set after the binding, so it only changes the colour and not the
			// bound text.
			textBlock.Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"];
			return textBlock;
		}

		/// <summary>
		/// With no Source set, the path resolves against the inherited DataContext. TwoWay writes
		/// each user toggle back to that property.
		/// </summary>
		private static CheckBox CreateBinaryOptionCheckBox(string path)
		{
			var checkBox = new CheckBox();
			checkBox.Style = (Style)Application.Current.Resources["BinaryOptionCheckBoxStyle"];
			checkBox.SetBinding(ToggleButtonIsCheckedProperty, new Binding
			{
				Path = new PropertyPath(path),
				Mode = BindingMode.TwoWay
			});
			return checkBox;
		}
	}
}
