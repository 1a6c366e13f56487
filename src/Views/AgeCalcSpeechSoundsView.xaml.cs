/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
namespace SpeechPathology.Views {
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class AgeCalcSpeechSoundsView : global::Xamarin.Forms.ContentPage {
        public AgeCalcSpeechSoundsView() {
            // Builds the XAML-defined controls; named elements stay null until this runs.
            this.InitializeComponent();
        }
    }
}
