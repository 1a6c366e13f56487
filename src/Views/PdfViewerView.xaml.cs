/*
 * Code-behind for a Xamarin.Forms page whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PdfViewerView : ContentPage
    {
        public PdfViewerView()
        {
            // Builds the controls declared in XAML, so it must run before they are used.
            InitializeComponent();
        }
    }
}
