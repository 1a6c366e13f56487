/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using SpeechPathology.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FlashcardsTestView : ContentPage
    {
        public FlashcardsTestView()
        {
            // Builds the controls declared in XAML; skipping it leaves the page empty.
            InitializeComponent();
        }
    }
}
