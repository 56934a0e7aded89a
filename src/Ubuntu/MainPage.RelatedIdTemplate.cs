/*
 * Builds the element tree for one related-id entry of an activity log item and wires up its
 * bindings. The root is a horizontal flow panel with two children. The first is a selectable,
 * underlined text block showing the item's KeyDisplay. The second is a nested flow panel that
 * reads "[ link | link | link ]", where each of the three hyperlink buttons takes its content and
 * tooltip from the LocalizedStrings resource, its Tag from the item and its Click from its own
 * handler object. The four bound elements are kept in holder-backed properties, so the Loading
 * handler can refresh and apply their bindings and the Unloaded handler can suspend them. Build
 * must run first, because it sets the resource owner, the components and the root that those
 * handlers use.
 */
using Uno.UI.Helpers.Xaml;
namespace HotspotObserver.Ubuntu
{
    public sealed partial class MainPage
    {
    private partial class __MainPage_dec071949c7d0832876d5bc1f86d4aad
    {
        public partial class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTem
        {
            /// <summary>
            /// Returns the finished root element. The resource owner must implement
            /// IWeakReferenceProvider. Otherwise the `as` casts that build the three click handlers
            /// yield null, and reading WeakReference on null throws a NullReferenceException.
            /// </summary>
            public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
            {
                // Stored before any child is built, because the click-handler constructors below
                // read the owner.
                this.__ResourceOwner_1 = __ResourceOwner_1;
                    // The lambdas passed to XamlApply use __that to assign the component
                    // properties on this instance.
                    var __that = this;
    // The 4-pixel spacing separates the key text from the bracketed link group.
    var _rootInstance = new global::HotspotObserver.HorizontalFlowPanel{
IsParsing=true,
Spacing = (double)4,
};
// The 0.7 opacity and 12-point size match the separators below. Text selection is enabled so the
// key can be selected and copied.
_rootInstance.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock{
IsParsing=true,
FontSize = (double)12,
FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,
TextDecorations = global::Windows.UI.Text.TextDecorations.Underline,
TextWrapping = global::Microsoft.UI.Xaml.TextWrapping.Wrap,
Opacity = (double)0.7,
IsTextSelectionEnabled= true,
}.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
// The block is kept as _component_0 so __UpdateBindingsAndResources and __StopTracking can reach
// it later.
__that._component_0 = __p1;
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty, new global::Microsoft.UI.Xaml.Data.Binding()
{
// With OneTime the text is taken from the data context once when the binding is applied, and later
// changes to KeyDisplay do not update it.
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime,
}.BindingApply(( ___b)=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, 
(___ctx) => {
// The provider reports failure as (false, default) when the context is not an
// ActivityLogRelatedIdItem, for example null or another type, so the text stays unset. Otherwise
// it returns (true, KeyDisplay) through TryGetInstance_xBind_58.
if (!(___ctx is global::HotspotObserver.ActivityLogRelatedIdItem ___tctx))
{
	return (false, default);
}
if (!TryGetInstance_xBind_58(___tctx, out object ___instance))
{
	return (false, default);
}
return (true, ___instance);
}, null, null)));
// The base URI ties the element to MainPage.xaml for resolving ms-appx references.
// CreationComplete is called only after every property, binding and handler has been set.
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
    var _rootInstance_Children = _rootInstance.Children;
    // The nested panel holds seven children in this order: "[", button, "|", button, "|", button,
    // "]". Handler class names carry positions 1, 3 and 5, which matches where each button sits in
    // that order.
    var _1 = new global::HotspotObserver.HorizontalFlowPanel{
IsParsing=true,
Spacing = (double)4,
};
// This literal bracket has no binding and is not stored in a component, so the Loading and
// Unloaded handlers never touch it.
_1.Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock{
IsParsing=true,
Text =
@"[",
FontSize = (double)12,
Opacity = (double)0.7,
}.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
    var _1_Children = _1.Children;
    // First of three buttons built the same way. They differ only in their resource keys, their
    // x:Bind accessor and their click handler class.
    _1_Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
{
IsParsing=true,
FontSize = (double)12,
}.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
// Stored as _component_1 for the binding refresh and suspend handlers.
__that._component_1 = __p1;
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(
global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, 
new global::Microsoft.UI.Xaml.Data.Binding()
{
// The path is an indexer key into the LocalizedStrings resource object. OneWay lets the content
// follow change notifications from that object.
Path = "[Sd696a35bdd1883da]",
Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), GlobalStaticResources.__ParseContext_),
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
});
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding()
{
// Tag receives the ActivityLogRelatedIdItem itself, through TryGetInstance_xBind_59, rather than
// one of its properties.
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime,
}.BindingApply(( ___b)=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, 
(___ctx) => {
if (!(___ctx is global::HotspotObserver.ActivityLogRelatedIdItem ___tctx))
{
	return (false, default);
}
if (!TryGetInstance_xBind_59(___tctx, out object ___instance))
{
	return (false, default);
}
return (true, ___instance);
}, null, null)));

// The style is looked up by key as a static resource, not a theme resource, and hot reload is off
// for it.
Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(
__p1,
global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,
"InlineHyperlinkButtonStyle",
isThemeResourceExtension: false,
isHotReloadSupported: false, 
context: GlobalStaticResources.__ParseContext_);
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(
global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, 
new global::Microsoft.UI.Xaml.Data.Binding()
{
// The tooltip uses a second localized key from the same LocalizedStrings source, also OneWay.
Path = "[S090ae7dcdc115eda]",
Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), GlobalStaticResources.__ParseContext_),
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
});
// Each button gets its own handler instance. The handler is given a weak reference to the resource
// owner, not the owner itself.
var __clickHandler = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler((__ResourceOwner_1 as Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
// Only the handler's Invoke method is subscribed, so the button keeps the handler object alive
// through that delegate.
__p1.Click += __clickHandler.Invoke;
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
// Separator between the first and second buttons.
_1_Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock{
IsParsing=true,
Text =
@"|",
FontSize = (double)12,
Opacity = (double)0.7,
}.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
    // Second button, at position 3 in the nested panel.
    _1_Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
{
IsParsing=true,
FontSize = (double)12,
}.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
__that._component_2 = __p1;
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(
global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, 
new global::Microsoft.UI.Xaml.Data.Binding()
{
Path = "[S21e49eb2b299c9f7]",
Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), GlobalStaticResources.__ParseContext_),
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
});
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding()
{
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime,
}.BindingApply(( ___b)=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, 
(___ctx) => {
if (!(___ctx is global::HotspotObserver.ActivityLogRelatedIdItem ___tctx))
{
	return (false, default);
}
// Same type guard as the other bindings. On success Tag gets the item itself.
if (!TryGetInstance_xBind_60(___tctx, out object ___instance))
{
	return (false, default);
}
return (true, ___instance);
}, null, null)));

Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(
__p1,
global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,
"InlineHyperlinkButtonStyle",
isThemeResourceExtension: false,
isHotReloadSupported: false, 
context: GlobalStaticResources.__ParseContext_);
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(
global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, 
new global::Microsoft.UI.Xaml.Data.Binding()
{
Path = "[S568e9643bfabd114]",
Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), GlobalStaticResources.__ParseContext_),
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
});
// Position 3 handler, built with the same weak owner reference as the others.
var __clickHandler = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler((__ResourceOwner_1 as Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
__p1.Click += __clickHandler.Invoke;
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
// Separator between the second and third buttons.
_1_Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock{
IsParsing=true,
Text =
@"|",
FontSize = (double)12,
Opacity = (double)0.7,
}.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
    // Third button, at position 5 in the nested panel.
    _1_Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.HyperlinkButton
{
IsParsing=true,
FontSize = (double)12,
}.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
__that._component_3 = __p1;
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(
global::Microsoft.UI.Xaml.Controls.ContentControl.ContentProperty, 
new global::Microsoft.UI.Xaml.Data.Binding()
{
Path = "[S8ce46267c8c80672]",
Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), GlobalStaticResources.__ParseContext_),
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
});
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.TagProperty, new global::Microsoft.UI.Xaml.Data.Binding()
{
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneTime,
}.BindingApply(( ___b)=> global::Uno.UI.Xaml.BindingHelper.SetBindingXBindProvider(___b, null, 
(___ctx) => {
if (!(___ctx is global::HotspotObserver.ActivityLogRelatedIdItem ___tctx))
{
	return (false, default);
}
// On success Tag again gets the item itself, here through TryGetInstance_xBind_61.
if (!TryGetInstance_xBind_61(___tctx, out object ___instance))
{
	return (false, default);
}
return (true, ___instance);
}, null, null)));

Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(
__p1,
global::Microsoft.UI.Xaml.FrameworkElement.StyleProperty,
"InlineHyperlinkButtonStyle",
isThemeResourceExtension: false,
isHotReloadSupported: false, 
context: GlobalStaticResources.__ParseContext_);
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).SetBinding(
global::Microsoft.UI.Xaml.Controls.ToolTipService.ToolTipProperty, 
new global::Microsoft.UI.Xaml.Data.Binding()
{
Path = "[S01562217d793c792]",
Source = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("LocalizedStrings", typeof(object), GlobalStaticResources.__ParseContext_),
Mode = global::Microsoft.UI.Xaml.Data.BindingMode.OneWay,
});
// Position 5 handler.
var __clickHandler = new global::HotspotObserver.Ubuntu.MainPage.__MainPage_dec071949c7d0832876d5bc1f86d4aad.__PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler((__ResourceOwner_1 as Uno.UI.DataBinding.IWeakReferenceProvider).WeakReference);
__p1.Click += __clickHandler.Invoke;
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
// Closing bracket, the seventh and last child of the nested panel.
_1_Children.Add(GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.TextBlock{
IsParsing=true,
Text =
@"]",
FontSize = (double)12,
Opacity = (double)0.7,
}.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
    // The nested panel is completed only after all seven of its children, and is added as the
    // root's second child.
    _rootInstance_Children.Add(GlobalStaticResources.__PreserveProperties(_1.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
})));
// The root is completed last and kept in __rootInstance, which Build returns and the name-scope
// step uses.
__that.__rootInstance = GlobalStaticResources.__PreserveProperties(_rootInstance.MainPage_dec071949c7d0832876d5bc1f86d4aad_XamlApply(__p1 => {
Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, global::System.String.Intern("ms-appx:///MainPage.xaml"));
((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();
}));
// The `as` cast and null check guard the event wiring below.
var element=(__rootInstance as global::Microsoft.UI.Xaml.FrameworkElement);
if(element!=null){
// Loading refreshes and applies bindings on all four components. Unloaded suspends them, so
// binding tracking is paused while the element is out of the tree.
element.Loading += __UpdateBindingsAndResources;
element.Unloaded += __StopTracking;
}
global::Microsoft.UI.Xaml.DependencyObject dependencyObject = __rootInstance;
if (dependencyObject != null)
{
// An existing name scope on the root is kept. A new scope is attached, and its owner set, only
// when none is present.
if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(dependencyObject) == null)
{
global::Microsoft.UI.Xaml.NameScope.SetNameScope(dependencyObject, __nameScope);
__nameScope.Owner = dependencyObject;
}
// The root element holds a reference to this builder object, which owns the event handlers
// subscribed above.
Uno.UI.FrameworkElementHelper.AddObjectReference(dependencyObject, this);
}
return __rootInstance;
            }
            /// <summary>
            /// Backed by a holder object. The getter casts the holder's instance back to TextBlock,
            /// so a value of another type would throw an InvalidCastException on read.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0
            {
                get
                {
                    return (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance;
                }
                set
                {
                    _component_0_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Same holder pattern for the first hyperlink button.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.HyperlinkButton _component_1
            {
                get
                {
                    return (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)_component_1_Holder.Instance;
                }
                set
                {
                    _component_1_Holder.Instance = value;
                }
            }
            private global::Microsoft.UI.Xaml.Controls.HyperlinkButton _component_2
            {
                get
                {
                    return (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)_component_2_Holder.Instance;
                }
                set
                {
                    _component_2_Holder.Instance = value;
                }
            }
            private global::Microsoft.UI.Xaml.Controls.HyperlinkButton _component_3
            {
                get
                {
                    return (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)_component_3_Holder.Instance;
                }
                set
                {
                    _component_3_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Resource bindings are refreshed on all four components before any x:Bind is applied,
            /// so resource-backed values are current first. It runs on each Loading, which lets
            /// suspended bindings resume after an Unloaded.
            /// </summary>
            void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
            {
                  global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                  global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                  global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                  global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
                  global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_0);
                  global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_1);
                  global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_2);
                  global::Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_3);
            }
            /// <summary>
            /// Pauses x:Bind on the same four components that __UpdateBindingsAndResources applies.
            /// The literal bracket and separator blocks have no bindings to pause.
            /// </summary>
            void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_0);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_1);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_2);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_3);
            }
            /// <summary>
            /// Always returns true with KeyDisplay boxed as object. The caller's `is` pattern
            /// already excludes null and other types, so ___tctx is never null here.
            /// </summary>
            private static bool TryGetInstance_xBind_58(global::HotspotObserver.ActivityLogRelatedIdItem ___tctx, out object o)
            {
                o = default!;
                o = (object)(___tctx.KeyDisplay);
                return true;
            }
        
            /// <summary>
            /// Returns the item itself as the Tag value. Accessors 59, 60 and 61 have identical
            /// bodies, one for each button.
            /// </summary>
            private static bool TryGetInstance_xBind_59(global::HotspotObserver.ActivityLogRelatedIdItem ___tctx, out object o)
            {
                o = default!;
                o = (object)(___tctx);
                return true;
            }
        
            private static bool TryGetInstance_xBind_60(global::HotspotObserver.ActivityLogRelatedIdItem ___tctx, out object o)
            {
                o = default!;
                o = (object)(___tctx);
                return true;
            }
        
            private static bool TryGetInstance_xBind_61(global::HotspotObserver.ActivityLogRelatedIdItem ___tctx, out object o)
            {
                o = default!;
                o = (object)(___tctx);
                return true;
            }
        }
    }
    }
}
