/*
 * Code-behind of a XAML page whose constructor only loads its compiled layout, with no logic.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SoundTestResultsView : ContentPage
    {
        public SoundTestResultsView()
        {
            InitializeComponent();
        }
    }
}
