/*
 * Code-behind for a Xamarin.Forms page whose layout is compiled from XAML and which adds no logic
 * of its own.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SpeechPathology.Models;

namespace SpeechPathology.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ArticulationTestView : ContentPage
    {
        public ArticulationTestView()
        {
            // Builds the controls declared in the XAML, so code using them must run after this
            // call.
            InitializeComponent();
            
        }

    }
}
