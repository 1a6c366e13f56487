/*
 * Code-behind for a compiled-XAML Xamarin.Forms page with no logic of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace SpeechPathology.Views
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class WebViewerView : ContentPage
    {
        public WebViewerView () {
            // Builds the controls declared in the page's XAML.
            InitializeComponent ();
        }
    }
}
