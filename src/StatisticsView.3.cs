using Microsoft.UI.Xaml.Controls;

namespace HotspotObserver;

public sealed partial class StatisticsView : UserControl
{
}
