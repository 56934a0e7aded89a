#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace HotspotObserver.Ubuntu
{
    public sealed partial class MainPage : global::Microsoft.UI.Xaml.Controls.Page, global::System.ComponentModel.INotifyPropertyChanged
    {
        private partial class __MainPage_dec071949c7d0832876d5bc1f86d4aad
        {
            public partial class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTem
            {
                private global::Microsoft.UI.Xaml.ElementStub _component_11
                {
                    get
                    {
                        return (global::Microsoft.UI.Xaml.ElementStub)_component_11_Holder.Instance;
                    }
                    set
                    {
                        _component_11_Holder.Instance = value;
                    }
                }
                private HorizontalFlowPanel ActivityLogDeviceLinks
                {
                    get
                    {
                        return (HorizontalFlowPanel)_ActivityLogDeviceLinksSubject.ElementInstance;
                    }
                    set
                    {
                        _ActivityLogDeviceLinksSubject.ElementInstance = value;
                    }
                }
                private HorizontalFlowPanel ActivityLogNetworkLinks
                {
                    get
                    {
                        return (HorizontalFlowPanel)_ActivityLogNetworkLinksSubject.ElementInstance;
                    }
                    set
                    {
                        _ActivityLogNetworkLinksSubject.ElementInstance = value;
                    }
                }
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
                private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1
                {
                    get
                    {
                        return (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_1_Holder.Instance;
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
                private global::Microsoft.UI.Xaml.Controls.HyperlinkButton _component_4
                {
                    get
                    {
                        return (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)_component_4_Holder.Instance;
                    }
                    set
                    {
                        _component_4_Holder.Instance = value;
                    }
                }
                private HorizontalFlowPanel _component_5
                {
                    get
                    {
                        return (HorizontalFlowPanel)_component_5_Holder.Instance;
                    }
                    set
                    {
                        _component_5_Holder.Instance = value;
                    }
                }
                private global::Microsoft.UI.Xaml.ElementStub _component_6
                {
                    get
                    {
                        return (global::Microsoft.UI.Xaml.ElementStub)_component_6_Holder.Instance;
                    }
                    set
                    {
                        _component_6_Holder.Instance = value;
                    }
                }
                private global::Microsoft.UI.Xaml.Controls.HyperlinkButton _component_7
                {
                    get
                    {
                        return (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)_component_7_Holder.Instance;
                    }
                    set
                    {
                        _component_7_Holder.Instance = value;
                    }
                }
                private global::Microsoft.UI.Xaml.Controls.HyperlinkButton _component_8
                {
                    get
                    {
                        return (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)_component_8_Holder.Instance;
                    }
                    set
                    {
                        _component_8_Holder.Instance = value;
                    }
                }
                private global::Microsoft.UI.Xaml.Controls.HyperlinkButton _component_9
                {
                    get
                    {
                        return (global::Microsoft.UI.Xaml.Controls.HyperlinkButton)_component_9_Holder.Instance;
                    }
                    set
                    {
                        _component_9_Holder.Instance = value;
                    }
                }
                private HorizontalFlowPanel _component_10
                {
                    get
                    {
                        return (HorizontalFlowPanel)_component_10_Holder.Instance;
                    }
                    set
                    {
                        _component_10_Holder.Instance = value;
                    }
                }
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();

                private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _ActivityLogDeviceLinksSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
                private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _ActivityLogNetworkLinksSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_6_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(false);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_7_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_8_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_9_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_10_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
                private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_11_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(false);

                private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
                {
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_0);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_1);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_2);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_3);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_4);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_5);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_6);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_7);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_8);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_9);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_10);
                    global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(this._component_11);
                    global::Uno.UI.Xaml.BindingHelper.ApplyXBind(this._component_0);
                    global::Uno.UI.Xaml.BindingHelper.ApplyXBind(this._component_1);
                    global::Uno.UI.Xaml.BindingHelper.ApplyXBind(this._component_5);
                    global::Uno.UI.Xaml.BindingHelper.ApplyXBind(this._component_6);
                    global::Uno.UI.Xaml.BindingHelper.ApplyXBind(this._component_10);
                    global::Uno.UI.Xaml.BindingHelper.ApplyXBind(this._component_11);
                }

                private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                    global::Uno.UI.Xaml.BindingHelper.SuspendXBind(this._component_0);
                    global::Uno.UI.Xaml.BindingHelper.SuspendXBind(this._component_1);
                    global::Uno.UI.Xaml.BindingHelper.SuspendXBind(this._component_5);
                    global::Uno.UI.Xaml.BindingHelper.SuspendXBind(this._component_6);
                    global::Uno.UI.Xaml.BindingHelper.SuspendXBind(this._component_10);
                    global::Uno.UI.Xaml.BindingHelper.SuspendXBind(this._component_11);
                }

                private static bool TryGetInstance_xBind_26(global::HotspotObserver.ActivityLogDisplayItem ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.ForegroundBrush;
                    return true;
                }

                private static bool TryGetInstance_xBind_27(global::HotspotObserver.ActivityLogDisplayItem ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.NetworkKey;
                    return true;
                }

                private static bool TryGetInstance_xBind_28(global::HotspotObserver.ActivityLogDisplayItem ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.HasNetworkLink;
                    return true;
                }

                private static bool TryGetInstance_xBind_29(global::HotspotObserver.ActivityLogDisplayItem ___tctx, out object o)
                {
                    o = null;
                    o = ___tctx.HasDeviceLink;
                    return true;
                }
            }

            public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler
            {
                private global::Uno.UI.DataBinding.ManagedWeakReference _owner;

                public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    _owner = target;
                }

                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                    (_owner.Target as MainPage)?.OnActivityLogEntryNetworkProfileClicked(sender, e);
                }
            }

            public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler
            {
                private global::Uno.UI.DataBinding.ManagedWeakReference _owner;

                public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    _owner = target;
                }

                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                    (_owner.Target as MainPage)?.OnActivityLogEntryNetworkLogClicked(sender, e);
                }
            }

            public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler
            {
                private global::Uno.UI.DataBinding.ManagedWeakReference _owner;

                public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    _owner = target;
                }

                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                    (_owner.Target as MainPage)?.OnReobserveActivityLogEntryNetworkClicked(sender, e);
                }
            }

            public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler
            {
                private global::Uno.UI.DataBinding.ManagedWeakReference _owner;

                public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    _owner = target;
                }

                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                    (_owner.Target as MainPage)?.OnActivityLogEntryDeviceProfileClicked(sender, e);
                }
            }

            public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler
            {
                private global::Uno.UI.DataBinding.ManagedWeakReference _owner;

                public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    _owner = target;
                }

                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                    (_owner.Target as MainPage)?.OnActivityLogEntryDeviceLogClicked(sender, e);
                }
            }

            public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler
            {
                private global::Uno.UI.DataBinding.ManagedWeakReference _owner;

                public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ2_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    _owner = target;
                }

                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e)
                {
                    (_owner.Target as MainPage)?.OnReobserveActivityLogEntryDeviceClicked(sender, e);
                }
            }

            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            public partial class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTem
            {
                [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_MainPage_dec071949c7d0832876d5bc1f86d4aad = "ms-appx:///MainPage.xaml";
                [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_prefix_MainPage_dec071949c7d0832876d5bc1f86d4aad = "ms-appx:///";
                private global::Microsoft.UI.Xaml.UIElement __rootInstance = null;
                
                private object __ResourceOwner_1 = default;
            }
        }
    }
}
