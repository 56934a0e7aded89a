/*
 * Connects a set of XAML elements to the properties of a DeviceListItem, and passes two hyperlink
 * clicks on to MainPage. The nested class keeps 28 elements in strongly held ComponentHolder
 * slots. __UpdateBindingsAndResources first refreshes resource bindings on all 28 and then applies
 * x:Bind to 23 of them, and __StopTracking suspends x:Bind on those same 23. The static
 * TryGetInstance_xBind_N methods each read one property of the item, or return the item itself, as
 * object; only IsTechnicalDetailsExpanded also has a TrySetInstance path that writes a value back.
 * The click handler classes reach the page through a ManagedWeakReference and call into it only
 * while the target is still a MainPage.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.ComponentModel;
namespace HotspotObserver.Ubuntu;
public sealed partial class MainPage : Page, INotifyPropertyChanged
{
    private partial class __MainPage_dec071949c7d0832876d5bc1f86d4aad
    {
        public partial class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTem
        {
            /// <summary>
            /// Does no work of its own. Each component slot starts with a fresh holder from its
            /// field initializer, and elements are put in afterwards through the property setters.
            /// </summary>
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTem()
            {
            }
            /// <summary>
            /// Each instance gets its own NameScope object, created with the instance, so two
            /// instances never share one.
            /// </summary>
            private Microsoft.UI.Xaml.NameScope __nameScope = new();
            /// <summary>
            /// isWeak: false makes the holder keep a strong reference, so the stored element stays
            /// reachable for as long as this instance does. Every holder in this class is built the
            /// same way, and the binding passes below depend on the elements still being there when
            /// they read them.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new(isWeak: false);
            /// <summary>
            /// Typed view over the holder. The setter stores the element, and the getter casts it
            /// back with an explicit cast. If the holder was given an object of another type,
            /// reading it throws InvalidCastException; a null comes back as null. _component_1
            /// through _component_27 repeat this pattern, each with its own element type.
            /// </summary>
            private TextBlock _component_0
            {
                get
                {
                    return (TextBlock)_component_0_Holder.Instance;
                }
                set
                {
                    _component_0_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Refreshes and then reapplies the bindings of this instance's elements. Neither
            /// parameter is used. The (FrameworkElement, object) signature matches
            /// TypedEventHandler&lt;FrameworkElement, object&gt;, the delegate type of
            /// FrameworkElement.Loading, so the method can be attached to that event directly.
            /// </summary>
            private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
            {
                // First pass: resource bindings on all 28 elements, _component_0 through
                // _component_27. It finishes before any x:Bind call, so resource-driven values are
                // already current when the second pass starts. Swapping the two passes would
                // change which of them writes a shared property last.
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_6);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_7);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_8);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_9);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_10);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_11);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_12);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_13);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_14);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_15);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_16);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_17);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_18);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_19);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_20);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_21);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_22);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_23);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_24);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_25);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_26);
                Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_27);
                // Second pass: x:Bind on 23 elements only. _component_16, _component_17,
                // _component_24, _component_26 and _component_27 get the resource refresh above
                // but no x:Bind call here. This list has to match the one in __StopTracking, so
                // that each binding started here is also suspended there.
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_0);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_1);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_2);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_3);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_4);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_5);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_6);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_7);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_8);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_9);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_10);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_11);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_12);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_13);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_14);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_15);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_18);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_19);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_20);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_21);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_22);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_23);
                Uno.UI.Xaml.BindingHelper.ApplyXBind(_component_25);
            }
            /// <summary>
            /// Pauses x:Bind on the same 23 elements, in the same order, that
            /// __UpdateBindingsAndResources applies it to. The parameters are unused, and the
            /// signature fits RoutedEventHandler. Keep both lists in step whenever a bound element
            /// is added or removed.
            /// </summary>
            private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_0);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_1);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_2);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_3);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_4);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_5);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_6);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_7);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_8);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_9);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_10);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_11);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_12);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_13);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_14);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_15);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_18);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_19);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_20);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_21);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_22);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_23);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(_component_25);
            }
            /// <summary>
            /// _component_1 to _component_3 are three HyperlinkButton slots, each in its own strong
            /// holder. Their getters cast to HyperlinkButton, so storing another control type in
            /// these holders fails on read.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new(isWeak: false);
            private HyperlinkButton _component_1
            {
                get
                {
                    return (HyperlinkButton)_component_1_Holder.Instance;
                }
                set
                {
                    _component_1_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new(isWeak: false);
            private HyperlinkButton _component_2
            {
                get
                {
                    return (HyperlinkButton)_component_2_Holder.Instance;
                }
                set
                {
                    _component_2_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new(isWeak: false);
            private HyperlinkButton _component_3
            {
                get
                {
                    return (HyperlinkButton)_component_3_Holder.Instance;
                }
                set
                {
                    _component_3_Holder.Instance = value;
                }
            }
            /// <summary>
            /// _component_4 is one of two StackPanel slots (4 and 18). Both take part in the
            /// resource pass and in both x:Bind lists.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new(isWeak: false);
            private StackPanel _component_4
            {
                get
                {
                    return (StackPanel)_component_4_Holder.Instance;
                }
                set
                {
                    _component_4_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new(isWeak: false);
            private TextBlock _component_5
            {
                get
                {
                    return (TextBlock)_component_5_Holder.Instance;
                }
                set
                {
                    _component_5_Holder.Instance = value;
                }
            }
            /// <summary>
            /// _component_6 to _component_8 are a second run of three HyperlinkButton slots, and
            /// all of them are in the apply and suspend lists.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new(isWeak: false);
            private HyperlinkButton _component_6
            {
                get
                {
                    return (HyperlinkButton)_component_6_Holder.Instance;
                }
                set
                {
                    _component_6_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new(isWeak: false);
            private HyperlinkButton _component_7
            {
                get
                {
                    return (HyperlinkButton)_component_7_Holder.Instance;
                }
                set
                {
                    _component_7_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_8_Holder = new(isWeak: false);
            private HyperlinkButton _component_8
            {
                get
                {
                    return (HyperlinkButton)_component_8_Holder.Instance;
                }
                set
                {
                    _component_8_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_9_Holder = new(isWeak: false);
            private TextBlock _component_9
            {
                get
                {
                    return (TextBlock)_component_9_Holder.Instance;
                }
                set
                {
                    _component_9_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_10_Holder = new(isWeak: false);
            private TextBlock _component_10
            {
                get
                {
                    return (TextBlock)_component_10_Holder.Instance;
                }
                set
                {
                    _component_10_Holder.Instance = value;
                }
            }
            /// <summary>
            /// The HorizontalFlowPanel slot is handled like the other elements: a resource refresh,
            /// then an x:Bind call, then a suspend when tracking stops.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_11_Holder = new(isWeak: false);
            private HorizontalFlowPanel _component_11
            {
                get
                {
                    return (HorizontalFlowPanel)_component_11_Holder.Instance;
                }
                set
                {
                    _component_11_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_12_Holder = new(isWeak: false);
            private TextBlock _component_12
            {
                get
                {
                    return (TextBlock)_component_12_Holder.Instance;
                }
                set
                {
                    _component_12_Holder.Instance = value;
                }
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_13_Holder = new(isWeak: false);
            private TextBlock _component_13
            {
                get
                {
                    return (TextBlock)_component_13_Holder.Instance;
                }
                set
                {
                    _component_13_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Accessor for x:Bind path 1. It returns the item's PrimaryIdentityDisplay as object
            /// and reports success on every call. o is set to null and then overwritten, so the
            /// value handed out is always the property's current value. ___tctx is dereferenced
            /// without a check, so the caller must pass a non-null item.
            /// </summary>
            private static bool TryGetInstance_xBind_1(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.PrimaryIdentityDisplay;
                return true;
            }
            /// <summary>
            /// _component_14 is the only Expander slot in the class, and it is among the 23
            /// elements that x:Bind is applied to.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_14_Holder = new(isWeak: false);
            private Expander _component_14
            {
                get
                {
                    return (Expander)_component_14_Holder.Instance;
                }
                set
                {
                    _component_14_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Returns the DeviceListItem itself rather than one of its properties. Accessors 2, 3,
            /// 4, 7, 8, 9 and 25 all do this, so any binding that uses them receives the whole item
            /// object.
            /// </summary>
            private static bool TryGetInstance_xBind_2(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx;
                return true;
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_15_Holder = new(isWeak: false);
            private TextBlock _component_15
            {
                get
                {
                    return (TextBlock)_component_15_Holder.Instance;
                }
                set
                {
                    _component_15_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Same as TryGetInstance_xBind_2: the item itself, with success on every call.
            /// </summary>
            private static bool TryGetInstance_xBind_3(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx;
                return true;
            }
            /// <summary>
            /// _component_16 is one of four FontIcon slots (16, 24, 26 and 27). None of the four
            /// appears in the x:Bind or suspend lists; they take part only in the resource pass.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_16_Holder = new(isWeak: false);
            private FontIcon _component_16
            {
                get
                {
                    return (FontIcon)_component_16_Holder.Instance;
                }
                set
                {
                    _component_16_Holder.Instance = value;
                }
            }
            private static bool TryGetInstance_xBind_4(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx;
                return true;
            }
            /// <summary>
            /// Like the FontIcon slots, this TextBlock is refreshed for resources only and gets no
            /// x:Bind call.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_17_Holder = new(isWeak: false);
            private TextBlock _component_17
            {
                get
                {
                    return (TextBlock)_component_17_Holder.Instance;
                }
                set
                {
                    _component_17_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Reads PrimaryIdentityLinkVisibility. As with every getter here, the value goes out
            /// as object, and any conversion to the target property's type is left to the caller.
            /// </summary>
            private static bool TryGetInstance_xBind_5(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.PrimaryIdentityLinkVisibility;
                return true;
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_18_Holder = new(isWeak: false);
            private StackPanel _component_18
            {
                get
                {
                    return (StackPanel)_component_18_Holder.Instance;
                }
                set
                {
                    _component_18_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Reads DeviceIDDisplay and always reports success.
            /// </summary>
            private static bool TryGetInstance_xBind_6(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.DeviceIDDisplay;
                return true;
            }
            /// <summary>
            /// _component_19 to _component_22 are four Rectangle slots, and all four are included
            /// in both the apply and the suspend list.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_19_Holder = new(isWeak: false);
            private Rectangle _component_19
            {
                get
                {
                    return (Rectangle)_component_19_Holder.Instance;
                }
                set
                {
                    _component_19_Holder.Instance = value;
                }
            }
            private static bool TryGetInstance_xBind_7(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx;
                return true;
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_20_Holder = new(isWeak: false);
            private Rectangle _component_20
            {
                get
                {
                    return (Rectangle)_component_20_Holder.Instance;
                }
                set
                {
                    _component_20_Holder.Instance = value;
                }
            }
            private static bool TryGetInstance_xBind_8(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx;
                return true;
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_21_Holder = new(isWeak: false);
            private Rectangle _component_21
            {
                get
                {
                    return (Rectangle)_component_21_Holder.Instance;
                }
                set
                {
                    _component_21_Holder.Instance = value;
                }
            }
            private static bool TryGetInstance_xBind_9(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx;
                return true;
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_22_Holder = new(isWeak: false);
            private Rectangle _component_22
            {
                get
                {
                    return (Rectangle)_component_22_Holder.Instance;
                }
                set
                {
                    _component_22_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Accessors 10, 11, 13 and 14 return the brush-named properties for network and
            /// device, each in an online and an observed form. They only read; none of them has a
            /// setter counterpart.
            /// </summary>
            private static bool TryGetInstance_xBind_10(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.NetworkOnlineCategoryBrush;
                return true;
            }
            /// <summary>
            /// _component_23 is the only ProgressBar slot, and it is bound and suspended together
            /// with the others.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_23_Holder = new(isWeak: false);
            private ProgressBar _component_23
            {
                get
                {
                    return (ProgressBar)_component_23_Holder.Instance;
                }
                set
                {
                    _component_23_Holder.Instance = value;
                }
            }
            private static bool TryGetInstance_xBind_11(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.NetworkObservedCategoryBrush;
                return true;
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_24_Holder = new(isWeak: false);
            private FontIcon _component_24
            {
                get
                {
                    return (FontIcon)_component_24_Holder.Instance;
                }
                set
                {
                    _component_24_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Reads NetworkCategoryVisibility and always reports success.
            /// </summary>
            private static bool TryGetInstance_xBind_12(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.NetworkCategoryVisibility;
                return true;
            }
            /// <summary>
            /// _component_25, a Button, is the last element in the apply and suspend lists;
            /// _component_26 and _component_27 after it take the resource pass only.
            /// </summary>
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_25_Holder = new(isWeak: false);
            private Button _component_25
            {
                get
                {
                    return (Button)_component_25_Holder.Instance;
                }
                set
                {
                    _component_25_Holder.Instance = value;
                }
            }
            private static bool TryGetInstance_xBind_13(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.DeviceOnlineCategoryBrush;
                return true;
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_26_Holder = new(isWeak: false);
            private FontIcon _component_26
            {
                get
                {
                    return (FontIcon)_component_26_Holder.Instance;
                }
                set
                {
                    _component_26_Holder.Instance = value;
                }
            }
            private static bool TryGetInstance_xBind_14(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.DeviceObservedCategoryBrush;
                return true;
            }
            private Microsoft.UI.Xaml.Markup.ComponentHolder _component_27_Holder = new(isWeak: false);
            private FontIcon _component_27
            {
                get
                {
                    return (FontIcon)_component_27_Holder.Instance;
                }
                set
                {
                    _component_27_Holder.Instance = value;
                }
            }
            /// <summary>
            /// Read half of the only two-way pair in the class; TrySetInstance_xBind_15 below
            /// writes the same property.
            /// </summary>
            private static bool TryGetInstance_xBind_15(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.IsTechnicalDetailsExpanded;
                return true;
            }
            /// <summary>
            /// Write-back path. The incoming value is converted with XamlBindingHelper.ConvertValue
            /// to Boolean and then unboxed, so a boxed true is stored as true. If the conversion
            /// yields null or a non-Boolean, the cast throws, so true is only returned after the
            /// property has actually been assigned.
            /// </summary>
            private static bool TrySetInstance_xBind_15(DeviceListItem ___tctx, object __value)
            {
                ___tctx.IsTechnicalDetailsExpanded = (global::System.Boolean)global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(global::System.Boolean), __value);
                return true;
            }
            /// <summary>
            /// Accessors 16 to 18 read ServicesVisibility, NetworkPresenceVisibility and
            /// RecommendationVisibility, one property per method.
            /// </summary>
            private static bool TryGetInstance_xBind_16(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.ServicesVisibility;
                return true;
            }
            private static bool TryGetInstance_xBind_17(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.NetworkPresenceVisibility;
                return true;
            }
            private static bool TryGetInstance_xBind_18(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.RecommendationVisibility;
                return true;
            }
            /// <summary>
            /// Accessors 19 to 22 read SignalBar1Opacity to SignalBar4Opacity, one bar per method,
            /// numbered in the same order as the bars.
            /// </summary>
            private static bool TryGetInstance_xBind_19(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.SignalBar1Opacity;
                return true;
            }
            private static bool TryGetInstance_xBind_20(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.SignalBar2Opacity;
                return true;
            }
            private static bool TryGetInstance_xBind_21(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.SignalBar3Opacity;
                return true;
            }
            private static bool TryGetInstance_xBind_22(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.SignalBar4Opacity;
                return true;
            }
            /// <summary>
            /// Reads SignalMeterValue as object; its type is not converted here.
            /// </summary>
            private static bool TryGetInstance_xBind_23(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.SignalMeterValue;
                return true;
            }
            /// <summary>
            /// Reads SignalMeterVisibility and always reports success.
            /// </summary>
            private static bool TryGetInstance_xBind_24(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx.SignalMeterVisibility;
                return true;
            }
            /// <summary>
            /// The last of the seven accessors that return the item itself instead of a property.
            /// </summary>
            private static bool TryGetInstance_xBind_25(DeviceListItem ___tctx, out object o)
            {
                o = null;
                o = ___tctx;
                return true;
            }
        }
        /// <summary>
        /// Click target that passes clicks on to MainPage.OnOnlineHotspotPrimaryProfileClicked. It
        /// keeps only a ManagedWeakReference to the page, so this object does not hold the page
        /// strongly.
        /// </summary>
        public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler
        {
            /// <summary>
            /// The only state of the handler. It is set once in the constructor and read on every
            /// Invoke.
            /// </summary>
            private global::Uno.UI.DataBinding.ManagedWeakReference _owner;
            /// <summary>
            /// Stores the given weak reference as is. Invoke reads _owner.Target, so target must
            /// not be null.
            /// </summary>
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
            {
                _owner = target;
            }
            /// <summary>
            /// Casts Target with as. When that yields a MainPage, the call goes through with sender
            /// and e passed on unchanged. When it yields null or another type, the ?. operator
            /// skips the call and the click does nothing.
            /// </summary>
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                (_owner.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnOnlineHotspotPrimaryProfileClicked((System.Object)sender,(Microsoft.UI.Xaml.RoutedEventArgs)e);
            }
        }
        /// <summary>
        /// Same pattern as the class above, but the click is passed on to
        /// OnOnlineHotspotPrimaryLogClicked instead.
        /// </summary>
        public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler
        {
            private global::Uno.UI.DataBinding.ManagedWeakReference _owner;
            /// <summary>
            /// Stores the weak reference; as above, target must not be null, because Invoke reads
            /// its Target.
            /// </summary>
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
            {
                _owner = target;
            }
            /// <summary>
            /// Passes the click on only while Target is still a MainPage; otherwise the ?. operator
            /// makes it a no-op.
            /// </summary>
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
                (_owner.Target as global::HotspotObserver.Ubuntu.MainPage)?.OnOnlineHotspotPrimaryLogClicked((System.Object)sender,(Microsoft.UI.Xaml.RoutedEventArgs)e);
            }
        }
        public partial class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler
        {
            /// <summary>
            /// A weak owner reference of the same kind that the two handler classes above keep.
            /// </summary>
            private global::Uno.UI.DataBinding.ManagedWeakReference _owner;
        }
    }
}
