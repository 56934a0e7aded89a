using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;

namespace HotspotObserver.Ubuntu;

/// <summary>
/// Builder state of the generated row templates that none of their parts declares: the resource
/// owner and root each Build stores, and for the related-ID template its name scope and
/// component holders (weak, like the other template holders; the realized row keeps the
/// elements and, through AddObjectReference, this builder).
/// </summary>
public sealed partial class MainPage
{
    private partial class __MainPage_dec071949c7d0832876d5bc1f86d4aad
    {
        // Visible Hotspots row (MainPage.xaml.g.cs, MainPage.VisibleHotspotRowBindings.cs).
        public partial class __PagΞ0_GriΞ1_TabVieΞ0_TabVieIteΞ0_GriΞ1_GriΞ0_GriΞ0_LisVie_IteTemΞ0_DatTem
        {
            private object __ResourceOwner_1;
            private UIElement __rootInstance;
        }

        // Activity log entry (MainPage.ActivityLogEntryTemplate.cs, MainPage.ActivityLogEntryBindings.g.cs).
        public partial class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ0_GriΞ1_LisVie_IteTemΞ0_DatTem
        {
            private object __ResourceOwner_1;
            private UIElement __rootInstance;
        }

        // Related ID inside an activity log group card (MainPage.RelatedIdTemplate.cs).
        public partial class __PagΞ0_GriΞ1_TabVieΞ1_TabVieIteΞ0_GriΞ2_GriΞ2_GriΞ0_LisVie_IteTemΞ0_DatTemΞ0_ResColPanΞ0_StaPanΞ7_IteCon_IteTemΞ0_DatTem
        {
            private object __ResourceOwner_1;
            private UIElement __rootInstance;
            private readonly NameScope __nameScope = new();
            private readonly ComponentHolder _component_0_Holder = new(isWeak: true);
            private readonly ComponentHolder _component_1_Holder = new(isWeak: true);
            private readonly ComponentHolder _component_2_Holder = new(isWeak: true);
            private readonly ComponentHolder _component_3_Holder = new(isWeak: true);
        }
    }
}
