namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage
{
    private partial class __MainPage_dec071949c7d0832876d5bc1f86d4aad
    {
        // Click forwarders the row templates create; like the others they hold the page weakly.
        /// <summary>device (second identity) Profile link of a Visible Hotspots row.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler
        {
            /// <summary>
            /// The page is held through a weak reference, so a forwarder that a row template keeps
            /// alive does not keep the page alive.
            /// </summary>
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ1_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            /// <summary>
            /// Once the page has been collected, Target is null and the click is silently ignored.
            /// The `as` cast also makes a target of any other type a no-op.
            /// </summary>
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnOnlineHotspotDeviceProfileClicked(sender, e); }
        }

        /// <summary>device Log link of a Visible Hotspots row.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler
        {
            /// <summary>
            /// Each forwarder calls exactly one MainPage handler and passes sender and e through
            /// unchanged. Only the handler it calls tells these classes apart.
            /// </summary>
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ3_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnOnlineHotspotDeviceLogClicked(sender, e); }
        }

        /// <summary>device Reobserve link of a Visible Hotspots row.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler
        {
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ1_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnReobserveOnlineHotspotDeviceClicked(sender, e); }
        }

        /// <summary>Statistics button of a Visible Hotspots row.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ0_But_Cli_Click_Handler
        {
            /// <summary>
            /// The Statistics, Connect and Ignore buttons of a row use the same weak pattern as the
            /// row's links.
            /// </summary>
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ0_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnOnlineHotspotStatisticsClicked(sender, e); }
        }

        /// <summary>Connect button of a Visible Hotspots row.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ1_But_Cli_Click_Handler
        {
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ1_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnOnlineHotspotConnectClicked(sender, e); }
        }

        /// <summary>Ignore button of a Visible Hotspots row.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ2_But_Cli_Click_Handler
        {
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ3_HorFloPanΞ2_But_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnOnlineHotspotIgnoreClicked(sender, e); }
        }

        /// <summary>Profile link of a related ID in an activity log group card.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler
        {
            /// <summary>
            /// These three forwarders call the related-ID handlers, not the Visible Hotspots ones,
            /// even though their shape is identical.
            /// </summary>
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ1_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnActivityLogRelatedIdProfileClicked(sender, e); }
        }

        /// <summary>Log link of a related ID.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler
        {
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ3_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnActivityLogRelatedIdLogClicked(sender, e); }
        }

        /// <summary>Reobserve link of a related ID.</summary>
        public class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler
        {
            private global::Uno.UI.DataBinding.ManagedWeakReference _target;
            public __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTemΞ0_HorFloPanΞ1_HorFloPanΞ5_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _target = target; }
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_target.Target as MainPage)?.OnReobserveActivityLogRelatedIdClicked(sender, e); }
        }

        /// <summary>Reobserve link of a Visible Hotspots row (its weak owner field is in MainPage.VisibleHotspotRowBindings.cs).</summary>
        public partial class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler
        {
            /// <summary>
            /// This class stores its target in _owner, which is declared in the other partial file,
            /// not in a _target field like its siblings. Both parts must stay in agreement.
            /// </summary>
            public __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_GriΞ0_StaPanΞ0_HorFloPanΞ1_StaPanΞ5_HypBut_Cli_Click_Handler(global::Uno.UI.DataBinding.ManagedWeakReference target) { _owner = target; }
            /// <summary>
            /// As with the other forwarders, a collected page turns the click into a no-op.
            /// </summary>
            public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) { (_owner.Target as MainPage)?.OnReobserveOnlineHotspotPrimaryClicked(sender, e); }
        }
    }
}
