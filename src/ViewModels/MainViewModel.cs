namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// Shared by MainView's tiles and MasterView's menu.
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
    }
}
