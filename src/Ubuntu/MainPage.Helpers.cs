/*
 * Holds three static members for the page: a reflection test that a property has both a getter and
 * a setter, a string key built from a profile record, and a task-returning wrapper around the
 * desktop Wi-Fi settings command.
 */
using System.ComponentModel;
using HotspotObserver.Linux;
using System.IO.Compression;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Core;
using Windows.UI.Text;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage : Page, INotifyPropertyChanged
{
  static bool IsReadWriteProperty(System.Reflection.PropertyInfo p)
  {
    #pragma warning disable 436
    return p.CanRead && p.CanWrite;
    #pragma warning restore 436
  }
  
  /// <summary>
  /// Joins the kind's text and the address with a colon, so a kind printing as A with address B
  /// yields "A:B".
  /// </summary>
  static string GetProfileKey(ProfileRecord p) => p.Kind.ToString() + ":" + p.Address;
  
  static Task OpenWiFiSettingsAsync()
  {
    #pragma warning disable 436
    global::HotspotObserver.Linux.LinuxDesktopCommands.OpenWiFiSettings();
    #pragma warning restore 436
    // The command runs synchronously on the caller's thread, so the returned task is already
    // complete when awaited.
    return Task.CompletedTask;
  }
}
