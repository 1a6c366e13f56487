/*
 * Declares a Xamarin.Forms page whose layout comes from its XAML, with warning 1591 for missing
 * XML documentation suppressed around it.
 */
#pragma warning disable 1591

namespace SpeechPathology.Views {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class FlashcardsSelectSoundView : global::Xamarin.Forms.ContentPage {
        
        public FlashcardsSelectSoundView() {
            // Builds the XAML-defined elements, so any named element is usable only after this
            // call.
            this.InitializeComponent();
        }
    }
}

#pragma warning restore 1591
