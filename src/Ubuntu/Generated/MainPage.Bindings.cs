namespace HotspotObserver.Ubuntu;

public sealed partial class MainPage
{
    /// <summary>
    /// The x:Bind hooks of the page (MainPage_Bindings implements it).
    /// </summary>
    private interface IMainPage_Bindings
    {
        void Initialize();
        void Update();
        void NotifyXLoad(string name);
    }
}
