/*
 * Code-behind for a Xamarin.Forms page whose content comes entirely from its compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgeCalcPdfViewerView : ContentPage
    {
        public AgeCalcPdfViewerView()
        {
            // Builds the XAML-declared controls, which cannot be used before this call.
            InitializeComponent();
        }
    }
}
