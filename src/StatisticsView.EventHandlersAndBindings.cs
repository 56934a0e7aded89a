/*
 * Connects events raised by controls in the statistics view's layout to the view's own handler
 * methods, and refreshes resource-based bindings on the view's numbered components. Each nested
 * handler class stores a ManagedWeakReference to a StatisticsView and exposes an Invoke method
 * whose signature matches one event. Invoke resolves that reference and, when it yields a
 * StatisticsView, passes sender and arguments unchanged to one view method.
 * StatisticsView_Bindings is built with its owning view and implements the view's bindings
 * interface. Of its members, only UpdateResources does any work: it walks the owner's _component_0
 * through _component_26 in order.
 */
#pragma warning disable 105 // Using alias directive handling was enabled in the project without defining the 'UNO_DUPLICATE_USING_PRAGMA_WARNING' MSBuild property. This warning will be raised by the compiler if duplicate using directives are present within this file. Set the warning level of 105 to disabled in order to unblock building the project when no duplicate usings are present.
#pragma warning restore 105 // Using alias directive handling was enabled in the project without defining the 'UNO_DUPLICATE_USING_PRAGMA_WARNING' MSBuild property. This warning will be raised by the compiler if duplicate using directives are present within this file. Set the warning level of 105 to disabled in order to unblock building the project when no duplicate usings are present.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Uno;
using Uno.Disposables;
using Uno.Extensions;
using Uno.Foundation.Extensibility;
using Uno.Foundation.Logging;
using Uno.UI;
using Uno.UI.DataBinding;
using Uno.UI.Helpers;
using Uno.UI.Helpers.Xaml;
using Uno.UI.Xaml;

namespace HotspotObserver
{
	public sealed partial class StatisticsView : UserControl
	{
		// Using a private class avoids the source generator to reference the type in this file.
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		private partial class __StatisticsView_cea7d0d5a0c1644e33643b11bebe5c47
		{
		/// <summary>
		/// Routes a combo box's SelectionChanged to OnFilterChanged. The next handler routes a
		/// second combo box to the same method, so OnFilterChanged receives changes from both
		/// filters and can tell them apart only through sender.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ0_ComBox_SelCha_SelectionChanged_Handler
		{
			/// <summary>
			/// The view is reached only through this reference, with no direct StatisticsView
			/// field, and Invoke reads Target again on every call.
			/// </summary>
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ0_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			/// <summary>
			/// When Target is null or is not a StatisticsView, the null-conditional call skips
			/// OnFilterChanged and the event is dropped without an exception.
			/// </summary>
			public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e) => (_target.Target as StatisticsView)?.OnFilterChanged(sender, e);
		}
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ1_ComBox_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ1_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			/// <summary>
			/// Same forwarding as the first filter handler; the sender passed on is the second
			/// combo box.
			/// </summary>
			public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e) => (_target.Target as StatisticsView)?.OnFilterChanged(sender, e);
		}
		/// <summary>
		/// The selection change is declared with plain EventArgs, so OnItemChanged gets no
		/// selection details in e; anything it needs about the picker has to come from sender.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			public void Invoke(object sender, global::System.EventArgs e) => (_target.Target as StatisticsView)?.OnItemChanged(sender, e);
		}
		/// <summary>
		/// Routes the item picker's DropDownOpened to OnItemPickerOpened. Together with the
		/// DropDownClosed handler below, this gives the view one call on each open and one on each
		/// close of the drop-down.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_DroDowOpe_DropDownOpened_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_DroDowOpe_DropDownOpened_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			public void Invoke(object sender, global::System.EventArgs e) => (_target.Target as StatisticsView)?.OnItemPickerOpened(sender, e);
		}
		/// <summary>
		/// Routes DropDownClosed of the same item picker to OnItemPickerClosed, the counterpart of
		/// the opened handler above.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_DroDowClo_DropDownClosed_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ2_StaItePic_DroDowClo_DropDownClosed_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			public void Invoke(object sender, global::System.EventArgs e) => (_target.Target as StatisticsView)?.OnItemPickerClosed(sender, e);
		}
		/// <summary>
		/// Routes a button's Click to OnRefreshClicked. RoutedEventArgs arrives unchanged, so the
		/// view sees the original source of the routed event.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ3_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ2_HorFloPanΞ3_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (_target.Target as StatisticsView)?.OnRefreshClicked(sender, e);
		}
		/// <summary>
		/// Routes the first calendar date picker's DateChanged to OnDateChanged. The next handler
		/// sends the second picker to the same method, which must use sender to know which date
		/// moved.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ3_HorFloPanΞ0_CalDatPic_DatCha_DateChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ3_HorFloPanΞ0_CalDatPic_DatCha_DateChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			/// <summary>
			/// Unlike the object-typed handlers, sender is typed as CalendarDatePicker here, and
			/// args carries the date-change data through to the view.
			/// </summary>
			public void Invoke(global::Microsoft.UI.Xaml.Controls.CalendarDatePicker sender, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs args) => (_target.Target as StatisticsView)?.OnDateChanged(sender, args);
		}
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ3_HorFloPanΞ1_CalDatPic_DatCha_DateChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ3_HorFloPanΞ1_CalDatPic_DatCha_DateChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			/// <summary>
			/// Same as the previous date handler, for the second calendar date picker.
			/// </summary>
			public void Invoke(global::Microsoft.UI.Xaml.Controls.CalendarDatePicker sender, global::Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs args) => (_target.Target as StatisticsView)?.OnDateChanged(sender, args);
		}
		/// <summary>
		/// Routes a SelectorBar's selection change to OnStatisticsTabChanged, with a typed sender
		/// and SelectorBarSelectionChangedEventArgs.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ8_SelBar_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ8_SelBar_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			public void Invoke(global::Microsoft.UI.Xaml.Controls.SelectorBar sender, global::Microsoft.UI.Xaml.Controls.SelectorBarSelectionChangedEventArgs args) => (_target.Target as StatisticsView)?.OnStatisticsTabChanged(sender, args);
		}
		/// <summary>
		/// Routes Click from a button nested three panels deep to OnAddComparisonClicked.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ9_StaPanΞ9_StaPanΞ2_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPanΞ9_StaPanΞ9_StaPanΞ2_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (_target.Target as StatisticsView)?.OnAddComparisonClicked(sender, e);
		}
		/// <summary>
		/// Routes SizeChanged of a stack panel to OnChartSizeChanged, so the view is called each
		/// time that panel's laid-out size changes.
		/// </summary>
		public class __UseConΞ0_GriΞ0_ScrVieΞ0_StaPan_SizCha_SizeChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference _target;
			public __UseConΞ0_GriΞ0_ScrVieΞ0_StaPan_SizCha_SizeChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) => _target = target;
			public void Invoke(object sender, global::Microsoft.UI.Xaml.SizeChangedEventArgs args) => (_target.Target as StatisticsView)?.OnChartSizeChanged(sender, args);
		}
		}
		#pragma warning disable 114 // new keyword hiding

		#pragma warning restore 114

		#pragma warning disable 108 // new keyword hiding
		#region BindingsTracking class
		/// <summary>
		/// Implements the view's bindings interface for a single owner. Most of its members are
		/// empty or only read Owner; UpdateResources is the one that changes anything.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		private class StatisticsView_Bindings : global::HotspotObserver.StatisticsView.IStatisticsView_Bindings
		{
			/// <summary>
			/// Set once by the constructor and read by every interface method that touches the
			/// view.
			/// </summary>
			private StatisticsView Owner { get; set; }

			/// <summary>
			/// The owner given here is the only view these bindings act on.
			/// </summary>
			public StatisticsView_Bindings(StatisticsView owner)
			{
				Owner = owner;
			}

			/// <summary>
			/// Has an empty body, so a call with any name, including null, does nothing.
			/// </summary>
			void global::HotspotObserver.StatisticsView.IStatisticsView_Bindings.NotifyXLoad(string name)
			{
			}

			/// <summary>
			/// Has an empty body; nothing needs preparing before the other members run.
			/// </summary>
			void global::HotspotObserver.StatisticsView.IStatisticsView_Bindings.Initialize()
			{
			}

			/// <summary>
			/// Copies Owner into a local and does nothing more, so a call has no effect on the
			/// view.
			/// </summary>
			void global::HotspotObserver.StatisticsView.IStatisticsView_Bindings.Update()
			{
				var owner = Owner;
			}

			/// <summary>
			/// Calls BindingHelper.UpdateResourceBindings on 27 fields, from _component_0 to
			/// _component_26, one after another in index order. For example, once _component_12 has
			/// been handled, _component_13 comes next, and so on until _component_26.
			/// </summary>
			void global::HotspotObserver.StatisticsView.IStatisticsView_Bindings.UpdateResources()
			{
				var owner = Owner;
				// Any component of the owner that is not in this list is left alone by this
				// method.
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_0);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_1);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_2);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_3);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_4);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_5);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_6);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_7);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_8);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_9);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_10);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_11);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_12);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_13);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_14);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_15);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_16);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_17);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_18);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_19);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_20);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_21);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_22);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_23);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_24);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_25);
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(owner._component_26);
			}

			/// <summary>
			/// Like Update, this only reads Owner into a local; no tracking state is released.
			/// </summary>
			void global::HotspotObserver.StatisticsView.IStatisticsView_Bindings.StopTracking()
			{
				var owner = Owner;
			}
		}
		#endregion
	}
}
