/*
 * Configures the controls of the Wi-Fi automation options section of MainPage once each one has
 * been built from markup. Each Apply method receives one element and stores it on __that. Named
 * elements are also registered in page.__nameScope and assigned to a page field, so code can reach
 * them by name. Check boxes get two-way IsChecked bindings to properties of their inherited
 * DataContext, while descriptions and notes get one-time Text bindings into the LocalizedStrings
 * resource. Every method sets the page's base URI and calls CreationComplete last, so that call
 * sees the element with its style and bindings already in place.
 */
using System;
using System.Runtime.CompilerServices;
using Uno.Extensions;
using Uno.UI;
using Uno.UI.Xaml;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using global::System.ComponentModel;

namespace HotspotObserver.Ubuntu
{
	public sealed partial class MainPage : Page, INotifyPropertyChanged
	{
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Uno.UI.XamlCodeGenerator", "5.0.0.0")]
		private sealed partial class NamedElementSetup
		{
			/// <summary>
			/// Sets up the icon beside the keep-connected option. The icon is stored in
			/// __that._component_47 and gets InlineIconStyle as its Style. It has no name, so it is
			/// not registered in page.__nameScope and no named page field points to it.
			/// </summary>
			internal void ApplyKeepWiFiConnectedIcon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_47 = __p1;

				// Looks up the InlineIconStyle key through ResourceResolverSingleton, using the
				// shared GlobalStaticResources parse context. Passing isThemeResourceExtension
				// false marks this as a StaticResource-style lookup, not a ThemeResource one. The
				// same call pattern styles every icon in this section.
				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 // Gives the element the page's base URI, against which relative URIs used by this element are
 // resolved. Every Apply method here makes this call just before CreationComplete.
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the keep-connected check box. It is stored in _component_48, registered
			/// under a name, assigned to the KeepWiFiConnectedCheckBox page field, bound two-way to
			/// KeepWiFiConnected and given BinaryOptionCheckBoxStyle.
			/// </summary>
			internal void ApplyKeepWiFiConnectedCheckBox( global::Microsoft.UI.Xaml.Controls.CheckBox __p1 )
			{

__that._component_48 = __p1;
// The string is the key that lookups through the page's name scope use to find this box. It must
// stay in step with the page field assigned just below, or lookups by name and the field would
// refer to different things.
page.__nameScope.RegisterName("KeepWiFiConnectedCheckBox", __p1);

				__that. KeepWiFiConnectedCheckBox = __p1 ;

				// TwoWay lets a click write the new IsChecked value back to KeepWiFiConnected. A
				// change to that property, if announced through PropertyChanged, updates the box
				// in turn. No Source is given, so the path is resolved against whatever
				// DataContext the check box inherits.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"KeepWiFiConnected", Mode = Microsoft.UI.Xaml.Data.BindingMode.TwoWay } );

				// All four option check boxes share BinaryOptionCheckBoxStyle, applied by key
				// through the same static lookup used for the icons.
				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "BinaryOptionCheckBoxStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the grey explanatory line under the keep-connected option. It is stored in
			/// _component_49 and gets no name, so code reaches it only through that field.
			/// </summary>
			internal void ApplyKeepWiFiConnectedDescription( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_49 = __p1;

				// The path in brackets indexes into the LocalizedStrings resource, which is
				// resolved once here and set as the binding Source. OneTime means the text is read
				// when the binding is first evaluated. A later change to that resource's value
				// does not update this text.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[S619fe625cdc00dde]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				// isThemeResourceExtension true marks TextFillColorSecondaryBrush as a
				// ThemeResource-style reference. This lets the secondary text colour follow the
				// active theme, unlike the static style lookups.
				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Icon for the automatic-switch option. It is stored in _component_50 and styled with
			/// InlineIconStyle, the same way as the other icons in this section.
			/// </summary>
			internal void ApplyAutomaticallySwitchWiFiIcon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_50 = __p1;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the automatic-switch check box. It is stored in _component_51, registered
			/// under its name and assigned to the AutomaticallySwitchWiFiCheckBox page field.
			/// </summary>
			internal void ApplyAutomaticallySwitchWiFiCheckBox( global::Microsoft.UI.Xaml.Controls.CheckBox __p1 )
			{

__that._component_51 = __p1;
page.__nameScope.RegisterName("AutomaticallySwitchWiFiCheckBox", __p1);

				__that. AutomaticallySwitchWiFiCheckBox = __p1 ;

				// The AutomaticallySwitchWiFi value written by this box is also read by the
				// IsEnabled binding of the idle-only check box below. Ticking this box therefore
				// turns that one on, and clearing it greys that one out.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"AutomaticallySwitchWiFi", Mode = Microsoft.UI.Xaml.Data.BindingMode.TwoWay } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "BinaryOptionCheckBoxStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the idle-only check box. It is stored in _component_52, named, and bound
			/// both to its own setting and to the automatic-switch setting. Its label comes from
			/// LocalizedStrings.
			/// </summary>
			internal void ApplySwitchWiFiOnlyWhenIdleCheckBox( global::Microsoft.UI.Xaml.Controls.CheckBox __p1 )
			{

__that._component_52 = __p1;
page.__nameScope.RegisterName("SwitchWiFiOnlyWhenIdleCheckBox", __p1);

				__that. SwitchWiFiOnlyWhenIdleCheckBox = __p1 ;

				// Two-way like the other options. The user can change SwitchWiFiOnlyWhenIdle only
				// while the box is enabled by the binding below.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"SwitchWiFiOnlyWhenIdle", Mode = Microsoft.UI.Xaml.Data.BindingMode.TwoWay } );

				// No Mode is given, so this uses the Binding default of OneWay. The box follows
				// AutomaticallySwitchWiFi and never writes to it. Example: with
				// AutomaticallySwitchWiFi false the box is disabled. Nothing in this binding
				// clears SwitchWiFiOnlyWhenIdle, so its value is kept while greyed out.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.Control.IsEnabledProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"AutomaticallySwitchWiFi" } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "BinaryOptionCheckBoxStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;

				// Among the four check boxes, only this one sets its Content in this method, from
				// a one-time LocalizedStrings lookup. The binding is set after the style is
				// applied.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[S2ac0c77f296245c4]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Explanatory text for the automatic-switch option. It is stored in _component_53,
			/// with one-time localized text and the theme-dependent secondary brush, like the other
			/// descriptions.
			/// </summary>
			internal void ApplyAutomaticallySwitchWiFiDescription( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_53 = __p1;

				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[S7016e452761ee96c]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Icon for the open-networks option. It is stored in _component_54 and styled with
			/// InlineIconStyle.
			/// </summary>
			internal void ApplyAllowOpenWiFiNetworksIcon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_54 = __p1;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the open-networks check box. It is stored in _component_55, registered under
			/// its name and assigned to the AllowOpenWiFiNetworksCheckBox page field.
			/// </summary>
			internal void ApplyAllowOpenWiFiNetworksCheckBox( global::Microsoft.UI.Xaml.Controls.CheckBox __p1 )
			{

__that._component_55 = __p1;
page.__nameScope.RegisterName("AllowOpenWiFiNetworksCheckBox", __p1);

				__that. AllowOpenWiFiNetworksCheckBox = __p1 ;

				// Two-way binding to AllowOpenWiFiNetworks on the inherited DataContext. This box
				// does not depend on the automatic-switch setting; it stays enabled whatever that
				// value is.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"AllowOpenWiFiNetworks", Mode = Microsoft.UI.Xaml.Data.BindingMode.TwoWay } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "BinaryOptionCheckBoxStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Explanatory text for the open-networks option. It is stored in _component_56, with
			/// its Text read once from LocalizedStrings and its Foreground set from the theme
			/// brush.
			/// </summary>
			internal void ApplyAllowOpenWiFiNetworksDescription( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_56 = __p1;

				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[S690ac7ae717f4f33]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Icon for the known-internet-networks option. It is stored in _component_57 and
			/// styled with InlineIconStyle.
			/// </summary>
			internal void ApplyOnlyKnownInternetWiFiNetworksIcon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_57 = __p1;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the known-internet-networks check box. It is stored in _component_58,
			/// registered under its name and assigned to the OnlyKnownInternetWiFiNetworksCheckBox
			/// page field.
			/// </summary>
			internal void ApplyOnlyKnownInternetWiFiNetworksCheckBox( global::Microsoft.UI.Xaml.Controls.CheckBox __p1 )
			{

__that._component_58 = __p1;
page.__nameScope.RegisterName("OnlyKnownInternetWiFiNetworksCheckBox", __p1);

				__that. OnlyKnownInternetWiFiNetworksCheckBox = __p1 ;

				// Two-way binding to OnlyKnownInternetWiFiNetworks. Like the open-networks box,
				// its IsEnabled has no binding here, so it is not tied to the automatic-switch
				// option.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"OnlyKnownInternetWiFiNetworks", Mode = Microsoft.UI.Xaml.Data.BindingMode.TwoWay } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "BinaryOptionCheckBoxStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Explanatory text for the known-internet-networks option. It is stored in
			/// _component_59 and gets one-time localized text in the secondary theme colour.
			/// </summary>
			internal void ApplyOnlyKnownInternetWiFiNetworksDescription( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_59 = __p1;

				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[Sa41d84cb391bd23c]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Registers the ResponsiveColumnsPanel that holds the option rows and assigns it to
			/// the WiFiAutomationOptionsPanel page field. No _component_ field, style or binding is
			/// set for it in this method.
			/// </summary>
			internal void ApplyWiFiAutomationOptionsPanel( global::HotspotObserver.ResponsiveColumnsPanel __p1 )
			{
page.__nameScope.RegisterName("WiFiAutomationOptionsPanel", __p1);

				__that. WiFiAutomationOptionsPanel = __p1 ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Icon for the hotkey row. It is stored in _component_60 and styled with
			/// InlineIconStyle.
			/// </summary>
			internal void ApplyWiFiHotkeyIcon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_60 = __p1;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the hotkey combo box. It is registered and assigned to WiFiHotkeyCombo, but
			/// gets no _component_ field, style, ItemsSource or SelectedValue binding here.
			/// Selection changes reach the page only through the event wired below.
			/// </summary>
			internal void ApplyWiFiHotkeyCombo( global::Microsoft.UI.Xaml.Controls.ComboBox __p1 )
			{
page.__nameScope.RegisterName("WiFiHotkeyCombo", __p1);

				__that. WiFiHotkeyCombo = __p1 ;

				// The handler object is built from the page's weak reference obtained through
				// IWeakReferenceProvider, not from the page itself. This argument therefore gives
				// the handler no strong reference to the page.
				var selectionChangedHandler = new MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ7_TabVieIteΞ0_ScrVieΞ0_StaPanΞ0_ResColPanΞ0_StaPanΞ1_StaPanΞ1_StaPanΞ1_ResColPanΞ0_StaPanΞ0_ComBox_SelCha_SelectionChanged_Handler(((global::Uno.UI.DataBinding.IWeakReferenceProvider)page).WeakReference);
// Subscribes the handler's Invoke method to SelectionChanged. This method never removes the
// subscription, so it lasts as long as the combo box raises the event.
__p1.SelectionChanged += new global::Microsoft.UI.Xaml.Controls.SelectionChangedEventHandler(selectionChangedHandler.Invoke);
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the hotkey status line. It is stored in _component_61 and named, and its
			/// Foreground is the secondary theme brush. It has no Text binding, so whatever it
			/// shows must be written through the WiFiHotkeyStatus field.
			/// </summary>
			internal void ApplyWiFiHotkeyStatus( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_61 = __p1;
page.__nameScope.RegisterName("WiFiHotkeyStatus", __p1);

				__that. WiFiHotkeyStatus = __p1 ;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Icon for the rating-weight row. It is stored in _component_62 and styled with
			/// InlineIconStyle.
			/// </summary>
			internal void ApplyWiFiRatingWeightIcon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_62 = __p1;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Sets up the rating-weight combo box. It is registered and assigned to
			/// WiFiRatingWeightCombo, with no _component_ field and no style applied here. Its
			/// items and selection both come from bindings.
			/// </summary>
			internal void ApplyWiFiRatingWeightCombo( global::Microsoft.UI.Xaml.Controls.ComboBox __p1 )
			{
page.__nameScope.RegisterName("WiFiRatingWeightCombo", __p1);

				__that. WiFiRatingWeightCombo = __p1 ;

				// ItemsSource uses the default OneWay binding to WiFiRatingWeightOptions on the
				// inherited DataContext, so a replaced options collection, if announced, refills
				// the list.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"WiFiRatingWeightOptions" } );

				// SelectedValue is bound two-way to WiFiRatingWeightMode, so choosing an item
				// writes that item's value back. No SelectedValuePath is set in this method, so
				// each item itself serves as the value. Example: if WiFiRatingWeightMode equals
				// none of the options, the combo shows no selection.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"WiFiRatingWeightMode", Mode = Microsoft.UI.Xaml.Data.BindingMode.TwoWay } );

				global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Explanatory text for the rating weight. It is stored in _component_63, with one-time
			/// localized text in the secondary theme colour.
			/// </summary>
			internal void ApplyWiFiRatingWeightDescription( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_63 = __p1;

				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[S57000e3e4ed43223]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Note 1 has a text block only. Notes 2 to 4 below each pair an InlineIconStyle icon
			/// with their text. This block is stored in _component_64.
			/// </summary>
			internal void ApplyWiFiAutomationNote1Text( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_64 = __p1;

				// Reads the note text once from LocalizedStrings through an indexer path. It is
				// not refreshed afterwards.
				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[S723a2d2661366b6d]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Icon for note 2. It is stored in _component_65 and styled with InlineIconStyle.
			/// </summary>
			internal void ApplyWiFiAutomationNote2Icon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_65 = __p1;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Text for note 2. It is stored in _component_66, with one-time localized text and the
			/// secondary theme brush.
			/// </summary>
			internal void ApplyWiFiAutomationNote2Text( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_66 = __p1;

				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[Safa181fc0182e4c2]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Icon for note 3. It is stored in _component_67 and styled with InlineIconStyle.
			/// </summary>
			internal void ApplyWiFiAutomationNote3Icon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_67 = __p1;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Text for note 3. It is stored in _component_68 and set up the same way as the other
			/// note texts.
			/// </summary>
			internal void ApplyWiFiAutomationNote3Text( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_68 = __p1;

				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[Sb3d50f29a5d86e34]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Icon for note 4. It is stored in _component_69 and styled with InlineIconStyle.
			/// </summary>
			internal void ApplyWiFiAutomationNote4Icon( global::Microsoft.UI.Xaml.Controls.FontIcon __p1 )
			{

__that._component_69 = __p1;

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty , "InlineIconStyle"  , isThemeResourceExtension: false , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}

			/// <summary>
			/// Text for note 4, the last element in this section. It is stored in _component_70,
			/// with one-time localized text and the secondary theme brush.
			/// </summary>
			internal void ApplyWiFiAutomationNote4Text( global::Microsoft.UI.Xaml.Controls.TextBlock __p1 )
			{

__that._component_70 = __p1;

				__p1.SetBinding( global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new Microsoft.UI.Xaml.Data.Binding{ Path = @"[Sc9aaea1216ee13b9]", Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof( global::System.Object ), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_), Mode = Microsoft.UI.Xaml.Data.BindingMode.OneTime } );

				global::Uno.UI.ResourceResolverSingleton . Instance.ApplyResource ( __p1 , global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty , "TextFillColorSecondaryBrush"  , isThemeResourceExtension: true , isHotReloadSupported: false , context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_ ) ;
 global::Uno.UI.FrameworkElementHelper.SetBaseUri( __p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad );


((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
			}
		}
	}
}
