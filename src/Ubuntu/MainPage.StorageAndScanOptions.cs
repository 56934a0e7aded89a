/*
 * Builds the storage and scanning option controls of the main page, one method per element, each
 * receiving a control that already exists. Every method stores that control in a numbered field of
 * __that, attaches its resources and bindings, sets the page base URI and ends with
 * CreationComplete. Text labels get their text through one-way bindings whose source is the
 * "LocalizedStrings" resource and whose path is a bracketed key. Check boxes bind IsChecked
 * two-way to option properties reached through the data context, and three of them also bind
 * IsEnabled to a scan option. The methods share no state except those bound properties and the
 * fields they fill, and only three check boxes are registered by name in the page name scope.
 */
namespace HotspotObserver.Ubuntu
{
    public sealed partial class MainPage : global::Microsoft.UI.Xaml.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged
    {
		private sealed partial class NamedElementSetup
		{
			/// <summary>
			/// Sets up the storage section title. Its text comes from the localized string resource
			/// and its look from the SectionTitleTextStyle resource, so this method sets no font,
			/// size or colour itself.
			/// </summary>
			internal void ApplyStorageSectionTitle(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				// The control is kept in _component_71 of __that. This method only writes that
				// field and never reads it back.
				this.__that._component_71 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// The bracketed path is an indexer key. The text is looked up by that key
						// on the LocalizedStrings resource object given as Source, not on the data
						// context. OneWay lets the label pick up changes from that object, but the
						// label never writes back to it.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[S0a70af1a94a9fc18]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				// The style is applied after the Text binding. The binding is a local value, so it
				// would still take precedence even if SectionTitleTextStyle set Text.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"SectionTitleTextStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				// Gives the element the same base URI, taken from the page-level field, that every
				// other method in this file uses.
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				// CreationComplete is the last call in each method here. It runs only after the
				// field, resources and bindings are in place.
				__p1.CreationComplete();
			}
			/// <summary>
			/// Icon beside the first storage note. Only the InlineIconStyle resource is applied,
			/// and no glyph, text or binding is set in this method.
			/// </summary>
			internal void ApplyStorageNote1Icon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_72 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// First storage note text. It is built like the section title, except that a
			/// foreground brush resource replaces the style.
			/// </summary>
			internal void ApplyStorageNote1Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_73 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[S83c1955f403a7a01]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				// The foreground is set as the TextFillColorSecondaryBrush resource after the Text
				// binding. The two calls target different properties, so their order does not
				// affect each other.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Same pattern as the first note icon, but the control is stored in _component_74.
			/// </summary>
			internal void ApplyStorageNote2Icon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_74 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Second storage note. It differs from the first note only in its string key and its
			/// field, _component_75.
			/// </summary>
			internal void ApplyStorageNote2Text(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_75 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[S1a45a420ff0f49ec]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Icon for the keep-activity-log option. Nothing in this method ties it to
			/// KeepActivityLogOnDiskOption.
			/// </summary>
			internal void ApplyKeepActivityLogOnDiskIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_76 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Check box for keeping the activity log on disk. It is not registered in the name
			/// scope and gets no named field, so code can reach it here only through _component_77.
			/// </summary>
			internal void ApplyKeepActivityLogOnDiskCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1) {
				this.__that._component_77 = __p1;
				// For check boxes the style is applied before the IsChecked binding, the reverse
				// of the text blocks. The binding, as a local value, still wins over any IsChecked
				// the style might set.
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"BinaryOptionCheckBoxStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// No Source is given, so the path resolves against the check box's data
						// context. With TwoWay, ticking the box writes the new value to
						// KeepActivityLogOnDiskOption, and changes to that property move the box.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"KeepActivityLogOnDiskOption"),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay
					}
				);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Explains the keep-log option under the check box, using localized text in the
			/// secondary foreground brush, like the storage notes.
			/// </summary>
			internal void ApplyKeepActivityLogOnDiskDescription(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_78 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[S4d77e87b7bdb5cbe]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Icon beside the start-at-logon option. It gets its style only and carries no
			/// binding.
			/// </summary>
			internal void ApplyStartAutomaticallyAtLogonIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_79 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Start-at-logon check box. Like the log box, it is held only in _component_80 and is
			/// not registered by name.
			/// </summary>
			internal void ApplyStartAutomaticallyAtLogonCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1) {
				this.__that._component_80 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"BinaryOptionCheckBoxStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// A two-way binding to StartAutomaticallyAtLogonOption. The status text
						// built by ApplyLogonStartupStatusText reports the result of this setting
						// through LogonStartupStatus, not through this box.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"StartAutomaticallyAtLogonOption"),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay
					}
				);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Explanatory text for the logon option, looked up by its key on LocalizedStrings and
			/// drawn in the secondary brush.
			/// </summary>
			internal void ApplyStartAutomaticallyAtLogonDescription(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_81 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[Sad5f7b147ee96ede]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Shows LogonStartupStatus from the data context, not a fixed localized key. The value
			/// passes through the LocalizedText converter before display, and no Mode is set, so
			/// the framework default binding mode applies.
			/// </summary>
			internal void ApplyLogonStartupStatusText(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_82 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// The converter resource is resolved once, when this binding is built. The
						// explicit cast means a LocalizedText resource of another type throws
						// InvalidCastException while the page is being set up.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"LogonStartupStatus"),
						Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedText",typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_)
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Scanning section title. It is built exactly like the storage title, but with its own
			/// key and the field _component_83.
			/// </summary>
			internal void ApplyScanningSectionTitle(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_83 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[Sd239e9cf6a51335b]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"SectionTitleTextStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Bluetooth scan icon, which gets InlineIconStyle only.
			/// </summary>
			internal void ApplyScanBluetoothIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_84 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Bluetooth scan check box, the first control in this file registered by name. The
			/// same control is found both by looking up ScanBluetoothCheckBox in page's name scope
			/// and through the ScanBluetoothCheckBox field.
			/// </summary>
			internal void ApplyScanBluetoothCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1) {
				this.__that._component_85 = __p1;
				// The name is registered before the style and binding are applied, so it is
				// already in the scope while those steps run.
				page.__nameScope.RegisterName("ScanBluetoothCheckBox", __p1);
				this.__that.ScanBluetoothCheckBox = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"BinaryOptionCheckBoxStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// ScanBluetoothOption is read by two bindings in this file: this two-way
						// IsChecked binding and the IsEnabled binding of the force-real-Bluetooth
						// box. When the property reports a change, ticking this box therefore also
						// enables or disables that box.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"ScanBluetoothOption"),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay
					}
				);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Localized description under the Bluetooth scan box, in the secondary brush.
			/// </summary>
			internal void ApplyScanBluetoothDescription(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_86 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[S019865e5cdda7491]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Icon for the force-real-Bluetooth option. It is styled only and is not gated by
			/// ScanBluetoothOption, unlike its check box.
			/// </summary>
			internal void ApplyForceRealBluetoothScansIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_87 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Check box for forcing real Bluetooth scans. It carries two bindings on one control:
			/// its own option and an enable gate.
			/// </summary>
			internal void ApplyForceRealBluetoothScansCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1) {
				this.__that._component_88 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"BinaryOptionCheckBoxStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// Two-way, like the other option boxes, so toggling the box writes to
						// ForceRealBluetoothScansOption.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"ForceRealBluetoothScansOption"),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay
					}
				);
				// IsEnabled follows ScanBluetoothOption. For example, with ScanBluetoothOption
				// true the box can be toggled, and with it false the box is disabled. Disabling
				// the box does not clear ForceRealBluetoothScansOption, which keeps whatever value
				// it had.
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Control.IsEnabledProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// No Mode is set, so this binding uses the framework default and, unlike
						// IsChecked, is not declared two-way.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"ScanBluetoothOption")
					}
				);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Localized description for the force-real-Bluetooth option. It stays enabled and
			/// visible whatever the scan option holds.
			/// </summary>
			internal void ApplyForceRealBluetoothScansDescription(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_89 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[S6c7c65ae34badc84]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Wi-Fi scan icon, following the same pattern as the Bluetooth scan icon.
			/// </summary>
			internal void ApplyScanWiFiIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_90 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Wi-Fi scan check box, the second named control. It is registered as ScanWiFiCheckBox
			/// and stored both in the field of that name and in _component_91.
			/// </summary>
			internal void ApplyScanWiFiCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1) {
				this.__that._component_91 = __p1;
				page.__nameScope.RegisterName("ScanWiFiCheckBox", __p1);
				this.__that.ScanWiFiCheckBox = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"BinaryOptionCheckBoxStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// ScanWiFiOption drives two other controls in this file: the
						// force-real-Wi-Fi box and the accessible-Wi-Fi-only box. For example,
						// with ScanWiFiOption false both are disabled, while their own bound
						// options keep their values.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"ScanWiFiOption"),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay
					}
				);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Localized description under the Wi-Fi scan box, in the secondary brush.
			/// </summary>
			internal void ApplyScanWiFiDescription(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_92 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[S9ddedeba9c34a99c]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Icon for the force-real-Wi-Fi option, which gets its style only.
			/// </summary>
			internal void ApplyForceRealWiFiScansIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_93 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Mirrors the Bluetooth force box for Wi-Fi: IsChecked is bound two-way to
			/// ForceRealWiFiScansOption, and IsEnabled to ScanWiFiOption.
			/// </summary>
			internal void ApplyForceRealWiFiScansCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1) {
				this.__that._component_94 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"BinaryOptionCheckBoxStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"ForceRealWiFiScansOption"),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay
					}
				);
				// Gated by ScanWiFiOption in the same way as the Bluetooth pair. No Mode is set,
				// so the default applies.
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Control.IsEnabledProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"ScanWiFiOption")
					}
				);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Localized description for the force-real-Wi-Fi option, in the secondary brush.
			/// </summary>
			internal void ApplyForceRealWiFiScansDescription(global::Microsoft.UI.Xaml.Controls.TextBlock __p1) {
				this.__that._component_95 = __p1;
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"[S9ac32e2fcbbd7ce0]"),
						Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings",typeof(object), global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay
					}
				);
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,(object)(string)"TextFillColorSecondaryBrush",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Icon for the accessible-Wi-Fi-only option, styled only.
			/// </summary>
			internal void ApplyAccessibleWiFiOnlyIcon(global::Microsoft.UI.Xaml.Controls.FontIcon __p1) {
				this.__that._component_96 = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"InlineIconStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
			/// <summary>
			/// Accessible-Wi-Fi-only check box, the third and last named control. It is registered
			/// as AccessibleWiFiOnlyCheckBox and also stored in the field of that name.
			/// </summary>
			internal void ApplyAccessibleWiFiOnlyCheckBox(global::Microsoft.UI.Xaml.Controls.CheckBox __p1) {
				this.__that._component_97 = __p1;
				page.__nameScope.RegisterName("AccessibleWiFiOnlyCheckBox", __p1);
				this.__that.AccessibleWiFiOnlyCheckBox = __p1;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource((global::Microsoft.UI.Xaml.DependencyObject)__p1,global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,(object)(string)"BinaryOptionCheckBoxStyle",isThemeResourceExtension:false, isHotReloadSupported:false, context: global::HotspotObserver.Ubuntu.GlobalStaticResources.__ParseContext_);
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						// Unlike the other boxes, this path has no Option suffix. The path is a
						// string resolved at run time, so renaming the ObserveAccessibleWiFiOnly
						// property without updating this string leaves the box unbound, and the
						// compiler raises no error.
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"ObserveAccessibleWiFiOnly"),
						Mode = global::Microsoft.UI.Xaml.Data.BindingMode.TwoWay
					}
				);
				// Shares the ScanWiFiOption gate with the force-real-Wi-Fi box, so that one
				// setting enables or disables both boxes together.
				__p1.SetBinding (
					global::Microsoft.UI.Xaml.Controls.Control.IsEnabledProperty,
					new global::Microsoft.UI.Xaml.Data.Binding 
					{
						Path = (global::Microsoft.UI.Xaml.PropertyPath)(@"ScanWiFiOption")
					}
				);
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad);
				__p1.CreationComplete();
			}
		}
	}
}
