/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time.
 */
using SpeechPathology.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgeCalculatorView : ContentPage
    {
        public AgeCalculatorView()
        {
            // Builds the page's controls from its XAML.
            InitializeComponent();
        }
    }
}
