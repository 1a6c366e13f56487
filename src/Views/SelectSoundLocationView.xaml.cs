/*
 * Popup page built from its compiled XAML that ignores taps on its background.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SpeechPathology.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectSoundLocationView : PopupPage
    {
		public SelectSoundLocationView() : base()
		{
            InitializeComponent();
		}

		protected override bool OnBackgroundClicked()
		{
			// False keeps the popup open instead of dismissing it.
			return false;
		}
	}
}
