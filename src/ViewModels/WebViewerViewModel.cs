using System;
using System.Windows.Input;
using Xamarin.Forms;

namespace SpeechPathology.ViewModels
{
    /// <summary>
    /// The page that the logo under the main tiles stands for.
    /// </summary>
    public class WebViewerViewModel : ViewModelBase
    {
        public WebViewerViewModel()
        {
            OpenInBrowserCommand = new Command(() => Device.OpenUri(new Uri(Url)));
        }

        public string Title { get; } = (string)Application.Current.Resources["LogoPageTitle"];

        public string Url { get; } = (string)Application.Current.Resources["LogoPageUrl"];

        public ICommand OpenInBrowserCommand { get; }
    }
}
