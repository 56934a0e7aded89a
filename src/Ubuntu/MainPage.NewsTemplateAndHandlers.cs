/*
 * Builds the visual tree for one templated list item and defines the event forwarders that the
 * page's markup wires to its controls. Build creates a Border with a top divider that wraps a
 * StackPanel of three TextBlocks. Their Text is bound one way to the item's MetaText, Title and
 * Text, each through the converter resource keyed LocalizedText. The builder keeps the Border so
 * that its resource bindings are updated whenever the root fires Loading. Each handler class
 * stores a ManagedWeakReference to the page, and on Invoke it calls one MainPage method only if
 * that reference still yields a MainPage.
 */
namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage
{
	private partial class __MainPage_dec071949c7d0832876d5bc1f86d4aad
	{
		/// <summary>
		/// Materializes one instance of the item template. Build stores the returned root, the
		/// Border and a name scope in instance fields. Calling Build twice on one instance would
		/// therefore overwrite the first root's Border reference, so one builder per materialized
		/// root keeps them apart.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
		public class __PagΞ0_GriΞ1_TabVieΞ9_TabVieIteΞ0_ResColPanΞ1_ScrVieΞ0_BorΞ0_GriΞ0_StaPanΞ1_GriΞ0_IteCon_IteTemΞ0_DatTem
		{
			/// <summary>
			/// Package URI scheme used for resources inside the app package.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const global::System.String __baseUri_prefix_MainPage_dec071949c7d0832876d5bc1f86d4aad = "ms-appx:///";
			/// <summary>
			/// Location of the markup this tree comes from. Build sets every element's base URI to
			/// this same value as a literal, so relative resource references on those elements
			/// resolve against it.
			/// </summary>
			[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
			private const global::System.String __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad = "ms-appx:///MainPage.xaml";

			/// <summary>
			/// A new name scope is created for each builder. Build attaches it to the root only
			/// when the root has none, which keeps names inside this item separate from names
			/// elsewhere.
			/// </summary>
			private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();

			private global::System.Object __ResourceOwner_1;
			private global::Microsoft.UI.Xaml.UIElement __rootInstance;

			/// <summary>
			/// Returns the root Border of one item. Each element is created with IsParsing set and
			/// then passed, together with a handler, to the XamlApply extension. Each handler sets
			/// bindings and the base URI and ends with CreationComplete, so property setup is done
			/// before the element is marked complete. By C# evaluation order, the Child expression
			/// runs inside the Border's object initializer. The StackPanel and its TextBlocks,
			/// including their own XamlApply calls, are therefore fully built before the Border
			/// reaches its XamlApply call.
			/// </summary>
			public Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
			{
				// Captured so that the Border's handler lambda can reach this instance. That
				// lambda is the only handler not marked static, because it writes _component_0.
				var __that = this;
				this.__ResourceOwner_1 = __ResourceOwner_1;


				// Thickness(0,14) gives 0 left and right and 14 top and bottom.
				// BorderThickness(0,1,0,0) draws only a 1-unit top edge, painted with the brush
				// applied by key below. The three TextBlocks step from an 11-size semibold line at
				// 0.62 opacity, to a 16-size semibold title, to body text at 0.78 opacity. The
				// last two use WrapWholeWords so words are not split across lines. The converter
				// is resolved from the LocalizedText key once per TextBlock, at build time, and
				// the object is stored in the Binding, so replacing that resource later does not
				// change bindings that already exist.
				__rootInstance = global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.Border() {IsParsing = true, Padding = new global::Microsoft.UI.Xaml.Thickness(0d,14d), BorderThickness = new global::Microsoft.UI.Xaml.Thickness(0d,1d,0d,0d), Child = (global::Microsoft.UI.Xaml.UIElement)global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel() {IsParsing = true, Spacing = 6d, Children = { (global::Microsoft.UI.Xaml.UIElement)global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing = true, FontSize = 11d, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold, Opacity = 0.62d},
					new global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.XamlApplyHandler6( static (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() {Path = (global::Microsoft.UI.Xaml.PropertyPath)"MetaText", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)});global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");__p1.CreationComplete();}
				))) ,(global::Microsoft.UI.Xaml.UIElement)global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing = true, FontSize = 16d, FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold, TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.WrapWholeWords},
					new global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.XamlApplyHandler6( static (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() {Path = (global::Microsoft.UI.Xaml.PropertyPath)"Title", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)});global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");__p1.CreationComplete();}
				))) ,(global::Microsoft.UI.Xaml.UIElement)global::HotspotObserver.Ubuntu.GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.TextBlock>(global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(new global::Microsoft.UI.Xaml.Controls.TextBlock() {IsParsing = true, Opacity = 0.78d, TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.WrapWholeWords},
					new global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.XamlApplyHandler6( static (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) => {__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding() {Path = (global::Microsoft.UI.Xaml.PropertyPath)"Text", Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay, Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)(object)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(@"LocalizedText", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)});global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");__p1.CreationComplete();}
				))) }}, new global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.XamlApplyHandler7( static (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) => {global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");__p1.CreationComplete();}
				)))}, new global::HotspotObserver.Ubuntu.MainPage_dec071949c7d0832876d5bc1f86d4aadXamlApplyExtensions.XamlApplyHandler19( (global::Microsoft.UI.Xaml.Controls.Border __p1) => {
					// Saves the Border through the holder-backed property so that
					// __UpdateBindingsAndResources can reach it when the root loads.
					__that._component_0 = __p1;
					// The border brush is applied through the resource resolver by the key
					// DividerStrokeColorDefaultBrush rather than as a fixed color. After that come
					// the base URI and CreationComplete, in the same order as for the other
					// elements.
					global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, @"DividerStrokeColorDefaultBrush", true, false, global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///MainPage.xaml");__p1.CreationComplete();}
				)));
				// The root is always the Border built above, so both type tests succeed. They only
				// gate the event subscriptions and the name scope setup by type.
				if(__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement fe)
				{
					// Each time the root starts loading, the stored Border is passed to
					// BindingHelper.UpdateResourceBindings.
					fe.Loading += __UpdateBindingsAndResources;
					fe.Unloaded += __StopTracking;
				}
				if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootInstanceDO)
				{
					// A scope already present on the root is left in place. Only a root without a
					// scope receives this builder's scope and becomes its owner.
					if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstanceDO) == null)
					{
						global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstanceDO, __nameScope);
						__nameScope.Owner = __rootInstanceDO;
					}
					// Links this builder object to the root through the helper. The root's Loading
					// and Unloaded subscriptions already point at this instance's methods.
					global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceDO, this);
				}
				return __rootInstance;
			}

			/// <summary>
			/// Holder that stores the captured Border. The property below casts its Instance back
			/// to Border on every read.
			/// </summary>
			private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
			private global::Microsoft.UI.Xaml.Controls.Border _component_0 { 
				get => (global::Microsoft.UI.Xaml.Controls.Border)_component_0_Holder.Instance; 
				set => _component_0_Holder.Instance = value;
			}
			/// <summary>
			/// The Loading subscription is added only after the Border's handler has stored
			/// _component_0, so the field is already set by the time this runs.
			/// </summary>
			private void __UpdateBindingsAndResources(Microsoft.UI.Xaml.FrameworkElement s, object e)
			{
				global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
			}
			private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{ }

		}
		/// <summary>
		/// Forwards a keyboard accelerator's Invoked event to the page. It stores only a weak
		/// reference, so the subscription itself does not keep the page alive. Invoke passes sender
		/// and args through unchanged.
		/// </summary>
		public class __PagΞ0_Gri_KeyAccΞ0_KeyAcc_Inv_Invoked_Handler
		{
			/// <summary>
			/// Set once, in the constructor. If Target yields null or anything that isn't a
			/// MainPage, the as-cast gives null, the conditional call is skipped, and the event is
			/// dropped.
			/// </summary>
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			/// <summary>
			/// Takes the reference ready-made; this class never creates or replaces it.
			/// </summary>
			public __PagΞ0_Gri_KeyAccΞ0_KeyAcc_Inv_Invoked_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			/// <summary>
			/// Its parameters match the Invoked event's signature, so a delegate to this method can
			/// be attached to that event directly.
			/// </summary>
			public void Invoke(
				global::Microsoft.UI.Xaml.Input.KeyboardAccelerator sender,
				global::Microsoft.UI.Xaml.Input.KeyboardAcceleratorInvokedEventArgs args)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnMainTabKeyboardNavigationInvoked(sender, args);
			}
		}
		/// <summary>
		/// A second accelerator forwarder that calls the same page method as the one above. If the
		/// two accelerators need different behavior, OnMainTabKeyboardNavigationInvoked has to tell
		/// them apart by sender or args.
		/// </summary>
		public class __PagΞ0_Gri_KeyAccΞ1_KeyAcc_Inv_Invoked_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_Gri_KeyAccΞ1_KeyAcc_Inv_Invoked_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				global::Microsoft.UI.Xaml.Input.KeyboardAccelerator sender,
				global::Microsoft.UI.Xaml.Input.KeyboardAcceleratorInvokedEventArgs args)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnMainTabKeyboardNavigationInvoked(sender, args);
			}
		}
		/// <summary>
		/// A third accelerator forwarder; unlike the first two, it calls
		/// OnRefreshCurrentTabInvoked.
		/// </summary>
		public class __PagΞ0_Gri_KeyAccΞ2_KeyAcc_Inv_Invoked_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_Gri_KeyAccΞ2_KeyAcc_Inv_Invoked_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				global::Microsoft.UI.Xaml.Input.KeyboardAccelerator sender,
				global::Microsoft.UI.Xaml.Input.KeyboardAcceleratorInvokedEventArgs args)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnRefreshCurrentTabInvoked(sender, args);
			}
		}
		/// <summary>
		/// Forwards a combo box SelectionChanged event to OnOnlineSignalFilterChanged. The added
		/// and removed items in the args reach the page unchanged.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ0_ComBox_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ0_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnOnlineSignalFilterChanged(sender, e);
			}
		}
		/// <summary>
		/// Forwards SelectionChanged to OnOnlineSortChanged, using the same weak, null-tolerant
		/// lookup as every class here.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ1_ComBox_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ1_ComBox_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnOnlineSortChanged(sender, e);
			}
		}
		/// <summary>
		/// Forwards TextChanged to OnOnlineHotspotSearchTextChanged. The event fires on each text
		/// change, so any throttling would have to live in the page method.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ2_GriΞ0_TexBox_TexCha_TextChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ2_GriΞ0_TexBox_TexCha_TextChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Controls.TextChangedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnOnlineHotspotSearchTextChanged(sender, e);
			}
		}
		/// <summary>
		/// Forwards a click to OnClearOnlineHotspotSearchClicked.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ2_GriΞ1_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ0_HorFloPanΞ2_GriΞ1_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnClearOnlineHotspotSearchClicked(sender, e);
			}
		}
		/// <summary>
		/// Forwards a click to OnScanNowClicked.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnScanNowClicked(sender, e);
			}
		}
		/// <summary>
		/// Forwards a list view SelectionChanged event to OnVisibleHotspotSelectionChanged.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnVisibleHotspotSelectionChanged(sender, e);
			}
		}
		/// <summary>
		/// Forwards SizeChanged to OnVisibleHotspotsPanesSizeChanged. The args carry both the
		/// previous and the new size, so a width change from 800 to 600 arrives as one call that
		/// holds both values.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_Gri_SizCha_SizeChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_Gri_SizCha_SizeChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.SizeChangedEventArgs args)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnVisibleHotspotsPanesSizeChanged(sender, args);
			}
		}
		/// <summary>
		/// Forwards ExportRequested to OnExportTableClicked. The event uses plain RoutedEventArgs,
		/// which matches a click handler's signature.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ2_DatTraAct_ExpReq_ExportRequested_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ2_DatTraAct_ExpReq_ExportRequested_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnExportTableClicked(sender, e);
			}
		}
		/// <summary>
		/// Forwards CopyRequested to OnCopyTableClicked.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ2_DatTraAct_CopReq_CopyRequested_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ2_DatTraAct_CopReq_CopyRequested_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnCopyTableClicked(sender, e);
			}
		}
		/// <summary>
		/// Forwards TextChanged to OnActivityLogSearchTextChanged.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ0_GriΞ0_TexBox_TexCha_TextChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ0_GriΞ0_TexBox_TexCha_TextChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Controls.TextChangedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnActivityLogSearchTextChanged(sender, e);
			}
		}
		/// <summary>
		/// Forwards a click to OnClearActivityLogSearchClicked.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ0_GriΞ1_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnClearActivityLogSearchClicked(sender, e);
			}
		}
		/// <summary>
		/// A second ExportRequested source, also routed to OnExportTableClicked. Because two
		/// sources share that method, sender identifies which one raised the event.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ0_DatTraAct_ExpReq_ExportRequested_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ0_DatTraAct_ExpReq_ExportRequested_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnExportTableClicked(sender, e);
			}
		}
		/// <summary>
		/// A second CopyRequested source, routed to OnCopyTableClicked just like the earlier one.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ0_DatTraAct_CopReq_CopyRequested_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ0_DatTraAct_CopReq_CopyRequested_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnCopyTableClicked(sender, e);
			}
		}
		/// <summary>
		/// Forwards a click to OnClearDisplayedActivityLogClicked.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ1_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ1_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnClearDisplayedActivityLogClicked(sender, e);
			}
		}
		/// <summary>
		/// Forwards a click to OnScrollActivityLogToLatestClicked.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ3_But_Cli_Click_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ2_HorFloPanΞ3_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.RoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnScrollActivityLogToLatestClicked(sender, e);
			}
		}
		/// <summary>
		/// Forwards PointerEntered to OnActivityLogSplitterPointerEntered. Like the exited,
		/// pressed, moved, released and canceled forwarders below, it passes PointerRoutedEventArgs
		/// through untouched.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiEnt_PointerEntered_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiEnt_PointerEntered_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnActivityLogSplitterPointerEntered(sender, e);
			}
		}
		/// <summary>
		/// Forwards PointerExited to OnActivityLogSplitterPointerExited.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiExi_PointerExited_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiExi_PointerExited_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnActivityLogSplitterPointerExited(sender, e);
			}
		}
		/// <summary>
		/// Forwards PointerPressed to OnActivityLogSplitterPointerPressed.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiPre_PointerPressed_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiPre_PointerPressed_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnActivityLogSplitterPointerPressed(sender, e);
			}
		}
		/// <summary>
		/// Forwards PointerMoved. The event also fires for moves while no button is pressed, so the
		/// page method receives those calls as well.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiMov_PointerMoved_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiMov_PointerMoved_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnActivityLogSplitterPointerMoved(sender, e);
			}
		}
		/// <summary>
		/// Forwards PointerReleased to OnActivityLogSplitterPointerReleased.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiRel_PointerReleased_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiRel_PointerReleased_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnActivityLogSplitterPointerReleased(sender, e);
			}
		}
		/// <summary>
		/// Forwards PointerCanceled to the same OnActivityLogSplitterPointerReleased method, so a
		/// canceled pointer takes the same path as a normal release.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiCan_PointerCanceled_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ1_ResGriGri_PoiCan_PointerCanceled_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Input.PointerRoutedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnActivityLogSplitterPointerReleased(sender, e);
			}
		}
		/// <summary>
		/// Forwards a tab view SelectionChanged event to OnActivityLogGroupingTabSelectionChanged.
		/// </summary>
		public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ0_TabVie_SelCha_SelectionChanged_Handler
		{
			private global::Uno.UI.DataBinding.ManagedWeakReference @__TargetWeakRef;
			public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ0_TabVie_SelCha_SelectionChanged_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) : base()
			{
				@__TargetWeakRef = target;
			}
			public void Invoke(
				object sender,
				global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
			{
				(@__TargetWeakRef.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnActivityLogGroupingTabSelectionChanged(sender, e);
			}
		}
	}
}
